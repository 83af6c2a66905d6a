// Stand-in for the ADO enumerations (ADODB interop) that the store callers pass; only the members they use.
namespace ADODB
{
	public enum ConnectModeEnum { adModeRead, adModeReadWrite }

	public enum RecordCreateOptionsEnum { adFailIfNotExists, adCreateOverwrite }

	public enum RecordOpenOptionsEnum { adOpenSource }

	public enum DataTypeEnum { adVarChar, adInteger }

	public enum FieldAttributeEnum { adFldUnspecified }

	public enum CursorTypeEnum { adOpenForwardOnly, adOpenStatic }

	public enum LockTypeEnum { adLockUnspecified }

	public enum ObjectStateEnum { adStateClosed, adStateOpen }
}
