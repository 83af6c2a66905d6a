// Stand-in for ADO's Recordset on the ExOLEDB provider: the rows a folder query of the store stand-in (Store.cs)
// finds, read-only.
using System.Collections.Generic;

namespace ADODB
{
	public class Recordset
	{
		private List<StoreItem> _rows;
		private int _position;

		public Fields Fields { get; private set; }

		public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options)
		{
			_rows = Store.Query((string)Source);
			_position = 0;
			Fields = new Fields(name => Store.Property(_rows[_position], Store.Load(_rows[_position]), name), null, null);
		}

		public int RecordCount
		{
			get { return _rows.Count; }
		}

		public bool EOF
		{
			get { return _position >= _rows.Count; }
		}

		public bool BOF
		{
			get { return _position < 0 || _rows.Count == 0; }
		}

		public void MoveFirst()
		{
			_position = 0;
		}

		public void MoveNext()
		{
			_position++;
		}

		public void Close()
		{
			_rows = null;
			Fields = null;
		}
	}
}
