// Stand-in for ADO's Record (RecordClass is its coclass name), Fields and Field: one item or folder of the store
// stand-in (Store.cs) with its properties; Fields.Update saves it, which calls the folder's OnSave sinks.
using System;
using System.Collections.Generic;

namespace ADODB
{
	public class Record
	{
		private StoreItem _item;
		private Dictionary<string, object> _props;
		private bool _existed;

		public Fields Fields { get; private set; }

		/// <summary>
		/// Mode and credentials are ignored, so a record opened read-only can still be saved,
		/// unlike in ADO.
		/// </summary>
		public void Open(object Source, object ActiveConnection, ConnectModeEnum Mode, RecordCreateOptionsEnum CreateOptions, RecordOpenOptionsEnum Options, string UserName, string Password)
		{
			StoreItem item = Store.Resolve((string)Source);
			Store.CheckMailbox(item);
			_existed = item.Exists;
			if (!_existed && CreateOptions == RecordCreateOptionsEnum.adFailIfNotExists) throw new ArgumentException("No such item in the store: " + Source);
			_props = CreateOptions == RecordCreateOptionsEnum.adCreateOverwrite ? new Dictionary<string, object>() : Store.Load(item);
			_item = item;
			Fields = new Fields(name => Store.Property(_item, _props, name), (name, value) => _props[name] = value, Update);
		}

		private void Update()
		{
			Store.Save(_item, _props, _existed);
			_existed = true;
		}

		public void DeleteRecord(string Source, bool Async)
		{
			Store.Delete(string.IsNullOrEmpty(Source) ? _item : Store.Resolve(Source));
		}

		public void Close()
		{
			_item = null;
			_props = null;
			Fields = null;
		}
	}

	public class RecordClass : Record
	{
	}

	public class Fields
	{
		private readonly Func<string, object> _get;
		private readonly Action<string, object> _set;
		private readonly Action _update;

		internal Fields(Func<string, object> get, Action<string, object> set, Action update)
		{
			_get = get;
			_set = set;
			_update = update;
		}

		public Field this[object Index]
		{
			// Only a name works as an index; ADO also takes an ordinal.
			get { return new Field(this, (string)Index); }
		}

		internal object Get(string name)
		{
			return _get(name);
		}

		internal void Set(string name, object value)
		{
			if (_set == null) throw new NotSupportedException("The fields are read-only");
			_set(name, value);
		}

		public void Append(string Name, DataTypeEnum Type, int DefinedSize, FieldAttributeEnum Attrib, object FieldValue)
		{
			Set(Name, FieldValue);
		}

		public void Update()
		{
			if (_update == null) throw new NotSupportedException("The fields are read-only");
			_update();
		}
	}

	public class Field
	{
		private readonly Fields _fields;

		internal Field(Fields fields, string name)
		{
			_fields = fields;
			Name = name;
		}

		public string Name { get; private set; }

		public object Value
		{
			get { return _fields.Get(Name); }
			set { _fields.Set(Name, value); }
		}
	}
}
