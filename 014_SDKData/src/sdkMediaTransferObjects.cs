namespace SDK.Data
{
}
