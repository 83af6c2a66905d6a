/*
 * Collects one audit entry (category, calling method, user, name/value data and an optional error)
 * and sends it through Log.Write on Commit. Create returns null when logging is disabled, and
 * every public static helper accepts that null and does nothing, so callers can use one code path
 * whether auditing is on or off. Data is turned into an AuditingInfo XML element only at commit
 * time. A set error switches the entry from Info to Error level.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Security.Principal;
using System.Threading;
using System.Xml;
using System.IO;

using Brabefen.Auditing;

namespace exchangeNORNENIA.Auditing
{
	public class LogRecord
	{
		#region Private Fields

		private string _category;
		private string _method;
		private List<KeyValuePair<string, object>> _data;
		private Exception _error;
		private string _user;

		#endregion

		#region Constructors

		private LogRecord(string user, LogCategory category, MethodBase method)
		{
			// Underscores in the category name become dots, e.g. a category Archive_Start gives
			// "<product>.Archive.Start".
			_category = Log.Product + '.' + category.ToString().Replace('_', '.');
			_method = method.DeclaringType.Name + '.' + method.Name;
			_data = new List<KeyValuePair<string, object>>();
			if (string.IsNullOrEmpty(user))
			{
				// With no user given, the name of the thread's Windows identity is used; any other
				// kind of principal gives "Unknown user".
				WindowsIdentity identity = Thread.CurrentPrincipal.Identity as WindowsIdentity;
				_user = (identity != null) ? identity.Name : "Unknown user";
			}
			else
				_user = user;
		}

		#endregion

		#region Public Methods

		public static LogRecord Create(string user, LogCategory category, MethodBase method)
		{
			if (!Log.Enabled)
				return null;
			return new LogRecord(user, category, method);
		}

		public static void AddData(LogRecord record, string name, object value)
		{
			if (record != null)
				record.InternalAddData(name, value);
		}

		public static void AddData(LogRecord record, object obj)
		{
			if (record != null)
				record.InternalAddData(obj);
		}

		public static void AddData(LogRecord record, IEnumerable coll)
		{
			if (record != null && coll != null)
			{
				// Each element is flattened by the reflection overload, so its public properties
				// become separate entries.
				foreach (var obj in coll)
					record.InternalAddData(obj);
			}
		}

		public static void SetError(LogRecord record, Exception error)
		{
			if (record != null)
				record.InternalSetError(error);
		}

		public static void SetError(LogRecord record, string message, Exception error)
		{
			if (record != null)
				record.InternalSetError(new Exception(message, error));
		}

		public static void SetError(LogRecord record, string message)
		{
			if (record != null)
				record.InternalSetError(new Exception(message));
		}

		public static void Commit(LogRecord record, string message)
		{
			if (record != null)
				record.InternalCommit(message);
		}

		/// <summary>
		/// Removes the gathered data but keeps any error already set.
		/// </summary>
		public static void ClearData(LogRecord record)
		{
			if (record != null)
				record.InternalClearData();
		}

		public static bool IsValid(LogRecord record)
		{
			return record != null;
		}

		public static bool HasErrors(LogRecord record)
		{
			if (record == null)
				return false;
			return record.InternalHasErrors;
		}

		#endregion

		#region Private Methods

		private void InternalAddData(string name, object value)
		{
			// Duplicate names are kept, and each becomes its own XML element in the order it was
			// added.
			_data.Add(new KeyValuePair<string, object>(name, value));
		}

		private void InternalAddData(object obj)
		{
			// Reads every public property. A property marked with a TypeConverterAttribute is
			// turned into a string by that converter now; other properties are stored as raw
			// values and converted in GetXmlData.
			PropertyInfo[] props = obj.GetType().GetProperties();
			foreach (var prop in props)
			{
				object value = prop.GetValue(obj, null);
				object[] attrs = prop.GetCustomAttributes(typeof(TypeConverterAttribute), false);
				if (attrs != null && attrs.Length > 0)
				{
					TypeConverterAttribute attr = attrs[0] as TypeConverterAttribute;
					if (attr != null)
					{
						TypeConverter converter = (TypeConverter)Activator.CreateInstance(Type.GetType(attr.ConverterTypeName));
						if (converter != null)
							value = converter.ConvertToString(value);
					}
				}
				InternalAddData(prop.Name, value);
			}
		}

		private void InternalSetError(Exception error)
		{
			_error = error;
		}

		private void InternalClearData()
		{
			_data.Clear();
		}

		private string GetXmlData()
		{
			StringBuilder data = new StringBuilder();
			using (StringWriter sw = new StringWriter(data))
			{
				using (XmlTextWriter xml = new XmlTextWriter(sw))
				{
					xml.WriteStartElement("AuditingInfo");
					string value;
					foreach (var entry in _data)
					{
			        if( entry.Value != null )
			        {
						// Values are turned into strings by the default TypeDescriptor converter
						// for their runtime type; a null value writes an empty element.
						value = TypeDescriptor.GetConverter(entry.Value.GetType()).ConvertToString(entry.Value);
	                }
	                else
	                {
	                    value = null;
	                }
						
						// Need to replace spaces with underscores...some external systems don't like spaces in XML element names...
						string elementName = entry.Key.Replace(' ', '_');
						xml.WriteElementString(elementName, value);
					}
					xml.WriteEndElement();
				}
			}
			return data.ToString();
		}

		private void InternalCommit(string message)
		{
			if (_error != null)
			{
				StringBuilder sb = new StringBuilder();
				// The error message and its inner message are joined by one space, e.g. "Export
				// failed" with inner "Access denied" gives "Export failed Access denied"; the
				// message argument is not used here.
				sb.Append(_error.Message);
				if (_error.InnerException != null)
				{
					sb.Append(' ');
					sb.Append(_error.InnerException.Message);
				}
				Log.Write(LogLevel.Error, _category, _user, sb.ToString(), _method, GetXmlData());
			}
			else
				Log.Write(LogLevel.Info, _category, _user, message, _method, GetXmlData());
		}

		private bool InternalHasErrors
		{
			get { return _error != null; }
		}

		#endregion
	}
}
