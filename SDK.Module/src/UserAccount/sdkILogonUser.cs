namespace SDK.Module.UserAccount
{
	//
	// The user logged on to the host
	//
	public interface sdkILogonUser
	{
	}
}
