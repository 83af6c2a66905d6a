// Stand-in for ADO's Connection (ConnectionClass is its coclass name) opened on the ExOLEDB provider: binds to a
// mailbox of the store stand-in (Store.cs).
namespace ADODB
{
	public class Connection
	{
		public string Provider { get; set; }

		public int State { get; private set; }

		public void Open(string ConnectionString, string UserID, string Password, int Options)
		{
			Store.CheckMailbox(Store.Resolve(ConnectionString));
			State = (int)ObjectStateEnum.adStateOpen;
		}

		/// <summary>The store commits each save at once; the transaction calls do nothing.</summary>
		public void BeginTrans()
		{
		}

		public void CommitTrans()
		{
		}

		public void Close()
		{
			State = (int)ObjectStateEnum.adStateClosed;
		}
	}

	public class ConnectionClass : Connection
	{
	}
}
