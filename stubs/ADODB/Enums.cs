// Stand-in for the ADO enumerations (ADODB interop) that the store callers pass; only the members they use.
namespace ADODB
{
	public enum ConnectModeEnum { adModeUnknown, adModeRead, adModeWrite, adModeReadWrite }

	public enum RecordCreateOptionsEnum { adFailIfNotExists, adCreateOverwrite }

	public enum RecordOpenOptionsEnum { adOpenRecordUnspecified, adOpenSource }

	public enum DataTypeEnum { adVarChar, adInteger }

	public enum FieldAttributeEnum { adFldUnspecified }

	public enum CursorTypeEnum { adOpenForwardOnly, adOpenStatic }

	public enum LockTypeEnum { adLockUnspecified }

	public enum ObjectStateEnum { adStateClosed, adStateOpen }
}
