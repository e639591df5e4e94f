/*
 * Interfaces for storing and retrieving resettable module state objects, keyed by Guid.
 */
namespace SDK.Data
{
	public interface sdkIModulePersistenceStorage
	{
		void Set_Persistence (System.Guid uid, sdkIModulePersistence state);

		sdkIModulePersistence Get_Persistence (System.Guid uid);
	}
	
	public interface sdkIModulePersistence
	{
		void Reset ();
	}
}
