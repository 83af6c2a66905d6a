// Stand-in for Interop.Exoledb, the Exchange store's event interfaces: the store stand-in (Store.cs) calls
// IExStoreAsyncEvents.OnSave of the sink registered for a folder when an item is saved there.
namespace Interop.Exoledb
{
	/// <summary>Information on the store event; the callers read none of its members.</summary>
	public interface IExStoreEventInfo
	{
	}

	public interface IExStoreAsyncEvents
	{
		void OnSave(IExStoreEventInfo pEventInfo, string bstrURLItem, int lFlags);
	}
}
