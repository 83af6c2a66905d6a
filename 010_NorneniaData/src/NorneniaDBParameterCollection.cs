/*
 * Exposes one provider's parameter collection through IDataParameterCollection, plus typed Add
 * overloads and indexers that hand back NorneniaDBParameter wrappers. Each constructor fixes the
 * engine and a stored-procedure flag, and every member switches on the engine to call the matching
 * provider collection. Members that take a caller's name go through NorneniaDBCommand's name
 * conversion for that engine, and typed Add overloads map FieldType through its type methods,
 * while index-based and raw object members reach the provider untouched. Wrappers are created per
 * call around the provider's own parameter objects, so the provider collection remains the single
 * place where parameters live.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Data.OleDb;

namespace Nornenia.Data
{
	/// <summary>
	/// Wraps one provider parameter collection and translates Nornenia names and field types into
	/// that engine's form before every name-based lookup, add or remove.
	/// </summary>
	public class NorneniaDBParameterCollection : MarshalByRefObject, IDataParameterCollection
	{
        /// <summary>
        /// Read only by the Oracle name conversion; the SQL Server and OLE DB conversions are never
        /// given it.
        /// </summary>
        private bool _isstoredprocedure;
        /// <summary>
        /// Set once by the constructor; only the provider collection field matching it is assigned,
        /// the other two stay null.
        /// </summary>
        private DatabaseType _dbtype;
        private SqlParameterCollection _sqlparamcoll;
        private OracleParameterCollection _oracleparamcoll;
        private OleDbParameterCollection _oledbparamcoll;

        /// <summary>
        /// Changing the flag affects only Oracle name translations made afterwards; parameters
        /// already added keep the names they got when added, so a lookup after a change can
        /// translate the same caller name differently than the add did.
        /// </summary>
        internal bool IsStoredProcedure { get { return _isstoredprocedure; } set { _isstoredprocedure = value; } }

        #region IDataParameterCollection

        /// <summary>
        /// Looks up the translated name, so callers pass the same Nornenia-style name they gave to
        /// Add; a name already in provider form is run through the conversion a second time.
        /// </summary>
        public bool Contains(string parameterName)
        {
            switch (_dbtype)
            {
                case DatabaseType.ORACLE:
                    string _orclparam = NorneniaDBCommand.ConvertToOracleParamName(parameterName, _isstoredprocedure);
                    return _oracleparamcoll.Contains(_orclparam);
                case DatabaseType.MSSQL:
                    string _mssqlparam = NorneniaDBCommand.ConvertToMSSQLParamName(parameterName);
                    return _sqlparamcoll.Contains(_mssqlparam);
                case DatabaseType.OLEDB:
                    string _oledbparam = NorneniaDBCommand.ConvertToOLEDBParamName(parameterName);
                    return _oledbparamcoll.Contains(_oledbparam);
            }
            throw new Exception("Unknown database type.");
        }

        /// <summary>
        /// Returns the provider's index for the translated name, passing the provider's own
        /// not-found result through unchanged.
        /// </summary>
        public int IndexOf(string parameterName)
        {
            switch (_dbtype)
            {
                case DatabaseType.ORACLE:
                    string _orclparam = NorneniaDBCommand.ConvertToOracleParamName(parameterName, _isstoredprocedure);
                    return _oracleparamcoll.IndexOf(_orclparam);
                case DatabaseType.MSSQL:
                    string _mssqlparam = NorneniaDBCommand.ConvertToMSSQLParamName(parameterName);
                    return _sqlparamcoll.IndexOf(_mssqlparam);
                case DatabaseType.OLEDB:
                    string _oledbparam = NorneniaDBCommand.ConvertToOLEDBParamName(parameterName);
                    return _oledbparamcoll.IndexOf(_oledbparam);
            }
            throw new Exception("Unknown database type.");
        }

        /// <summary>
        /// Positional removal needs no name translation; as with any IList, later parameters move
        /// down one index.
        /// </summary>
        public void RemoveAt(int index)
        {
            switch (_dbtype)
            {
                case DatabaseType.ORACLE:
                    _oracleparamcoll.RemoveAt(index);
                    break;
                case DatabaseType.MSSQL:
                    _sqlparamcoll.RemoveAt(index);
                    break;
                case DatabaseType.OLEDB:
                    _oledbparamcoll.RemoveAt(index);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
        }

        /// <summary>
        /// Removes by the translated name, so the argument must be the caller-side name used with
        /// Add, not the stored provider name.
        /// </summary>
        public void RemoveAt(string parameterName)
        {
            switch (_dbtype)
            {
                case DatabaseType.ORACLE:
                    _oracleparamcoll.RemoveAt(NorneniaDBCommand.ConvertToOracleParamName(parameterName, _isstoredprocedure));
                    break;
                case DatabaseType.MSSQL:
                    _sqlparamcoll.RemoveAt(NorneniaDBCommand.ConvertToMSSQLParamName(parameterName));
                    break;
                case DatabaseType.OLEDB:
                    _oledbparamcoll.RemoveAt(NorneniaDBCommand.ConvertToOLEDBParamName(parameterName));
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
        }
        #endregion

        /// <summary>
        /// Keeps a reference to the provider collection itself, so every add, remove or clear
        /// through this wrapper changes that collection directly; sp is stored for the Oracle name
        /// conversion.
        /// </summary>
        public NorneniaDBParameterCollection(OracleParameterCollection coll, bool sp)
        {
            _isstoredprocedure = sp;
            this._dbtype = DatabaseType.ORACLE;
            this._oracleparamcoll = coll;
        }
        
        /// <summary>
        /// Same as the Oracle constructor; sp is stored but the SQL Server name conversion never
        /// reads it.
        /// </summary>
        public NorneniaDBParameterCollection(SqlParameterCollection coll, bool sp)
        {
            _isstoredprocedure = sp;
            this._dbtype = DatabaseType.MSSQL;
            this._sqlparamcoll = coll;
        }

        /// <summary>
        /// Same again for OLE DB, where sp is likewise unused by the name conversion.
        /// </summary>
        public NorneniaDBParameterCollection(OleDbParameterCollection coll, bool sp)
        {
            _isstoredprocedure = sp;
            this._dbtype = DatabaseType.OLEDB;
            this._oledbparamcoll = coll;
        }

        #region wrapper methods

        /// <summary>
        /// Translates the name, maps the FieldType to the provider's type enum, lets the provider
        /// create and add the parameter, then wraps what the provider returns. The wrapper is new,
        /// but the parameter inside it is the one now in the collection, so setting Value on the
        /// result feeds the command directly.
        /// </summary>
        public NorneniaDBParameter Add(string parameterName, FieldType DbType)
        {
            switch (_dbtype)
            {
                case DatabaseType.ORACLE:
                    string _orclparam = NorneniaDBCommand.ConvertToOracleParamName(parameterName, _isstoredprocedure);
                    return new NorneniaDBParameter(_oracleparamcoll.Add(_orclparam, NorneniaDBCommand.GetOracleType(DbType)));
                case DatabaseType.MSSQL:
                    string _mssqlparam = NorneniaDBCommand.ConvertToMSSQLParamName(parameterName);
                    return new NorneniaDBParameter(_sqlparamcoll.Add(_mssqlparam, NorneniaDBCommand.GetMSSQLDbType( DbType)));
                case DatabaseType.OLEDB:
                    string _oldbparam = NorneniaDBCommand.ConvertToOLEDBParamName(parameterName);
                    return new NorneniaDBParameter(_oledbparamcoll.Add(_oldbparam, NorneniaDBCommand.GetOLEDBType(DbType)));
            }
            throw new Exception("Unknown database type.");
        }

        /// <summary>
        /// Same path as the two-argument Add, with size handed to the provider's Add unchanged.
        /// </summary>
        public NorneniaDBParameter Add(string parameterName, FieldType DbType, int size)
        {
            switch (_dbtype)
            {
                case DatabaseType.ORACLE:
                    string _orclparam = NorneniaDBCommand.ConvertToOracleParamName(parameterName, _isstoredprocedure);
                    return new NorneniaDBParameter(_oracleparamcoll.Add(_orclparam, NorneniaDBCommand.GetOracleType(DbType), size));
                case DatabaseType.MSSQL:
                    string _mssqlparam = NorneniaDBCommand.ConvertToMSSQLParamName(parameterName);
                    return new NorneniaDBParameter(_sqlparamcoll.Add(_mssqlparam, NorneniaDBCommand.GetMSSQLDbType(DbType), size));
                case DatabaseType.OLEDB:
                    string _oldbparam = NorneniaDBCommand.ConvertToOLEDBParamName(parameterName);
                    return new NorneniaDBParameter(_oledbparamcoll.Add(_oldbparam, NorneniaDBCommand.GetOLEDBType(DbType), size));
            }
            throw new Exception("Unknown database type.");
        }

        /// <summary>
        /// Same path again, with srcColumn passed to the provider's Add as given; only
        /// parameterName is translated, never srcColumn.
        /// </summary>
        public NorneniaDBParameter Add(string parameterName, FieldType DbType, int size, string srcColumn)
        {
            switch (_dbtype)
            {
                case DatabaseType.ORACLE:
                    string _orclparam = NorneniaDBCommand.ConvertToOracleParamName(parameterName, _isstoredprocedure);
                    return new NorneniaDBParameter(_oracleparamcoll.Add(_orclparam, NorneniaDBCommand.GetOracleType(DbType), size, srcColumn));
                case DatabaseType.MSSQL:
                    string _mssqlparam = NorneniaDBCommand.ConvertToMSSQLParamName(parameterName);
                    return new NorneniaDBParameter(_sqlparamcoll.Add(_mssqlparam, NorneniaDBCommand.GetMSSQLDbType(DbType), size, srcColumn));
                case DatabaseType.OLEDB:
                    string _oldbparam = NorneniaDBCommand.ConvertToOLEDBParamName(parameterName);
                    return new NorneniaDBParameter(_oledbparamcoll.Add(_oldbparam, NorneniaDBCommand.GetOLEDBType(DbType), size, srcColumn));
            }
            throw new Exception("Unknown database type.");
        }

        /// <summary>
        /// Unwraps through the internal accessor for this collection's engine and adds that
        /// provider parameter as it is, with no name or type conversion, so its ParameterName must
        /// already be in provider form, as it is for wrappers made by the other Add overloads. The
        /// result is a new wrapper around the same provider parameter, not the instance passed in;
        /// a wrapper from another engine unwraps to null.
        /// </summary>
        public NorneniaDBParameter Add(NorneniaDBParameter parameter)
        {
            switch (_dbtype)
            {
                case DatabaseType.ORACLE:
                    return new NorneniaDBParameter(_oracleparamcoll.Add(parameter.OracleParameter));
                case DatabaseType.MSSQL:
                    return new NorneniaDBParameter(_sqlparamcoll.Add(parameter.MSSqlParameter));
                case DatabaseType.OLEDB:
                    return new NorneniaDBParameter(_oledbparamcoll.Add(parameter.OleDbParameter));
            }
            throw new Exception("Unknown database type.");
        }

        /// <summary>
        /// Uses AddWithValue, so the provider infers the type from the value; the Oracle
        /// empty-string rule in NorneniaDBParameter.Value does not apply here.
        /// </summary>
        public NorneniaDBParameter Add(string parameterName, object value)
        {
            switch (_dbtype)
            {
                case DatabaseType.ORACLE:
                    string _orclparam = NorneniaDBCommand.ConvertToOracleParamName(parameterName, _isstoredprocedure);
                    return new NorneniaDBParameter(_oracleparamcoll.AddWithValue(_orclparam, value));
                case DatabaseType.MSSQL:
                    string _mssqlparam = NorneniaDBCommand.ConvertToMSSQLParamName(parameterName);
                    return new NorneniaDBParameter(_sqlparamcoll.AddWithValue(_mssqlparam, value));
                case DatabaseType.OLEDB:
                    string _oldbparam = NorneniaDBCommand.ConvertToOLEDBParamName(parameterName);
                    return new NorneniaDBParameter(_oledbparamcoll.AddWithValue(_oldbparam, value));
            }
            throw new Exception("Unknown database type.");
        }

        /// <summary>
        /// These object-based members forward raw objects unchanged, so callers must pass the
        /// provider's own parameter type, not a NorneniaDBParameter.
        /// </summary>
        public int Add(object obj)
        {
            switch (_dbtype)
            {
                case DatabaseType.ORACLE:
                    return _oracleparamcoll.Add(obj);
                case DatabaseType.MSSQL:
                    return _sqlparamcoll.Add(obj);
                case DatabaseType.OLEDB:
                    return _oledbparamcoll.Add(obj);
            }
            throw new Exception("Unknown database type.");
        }

        /// <summary>
        /// Tests for the exact object given; a NorneniaDBParameter is never itself one of the
        /// stored objects, and callers outside this assembly cannot unwrap it because the accessors
        /// are internal.
        /// </summary>
        public bool Contains(object obj)
        {
            switch (_dbtype)
            {
                case DatabaseType.ORACLE:
                    return _oracleparamcoll.Contains(obj);
                case DatabaseType.MSSQL:
                    return _sqlparamcoll.Contains(obj);
                case DatabaseType.OLEDB:
                    return _oledbparamcoll.Contains(obj);
            }
            throw new Exception("Unknown database type.");
        }

        /// <summary>
        /// Empties the provider collection itself, so the change is seen by every other holder of
        /// that collection.
        /// </summary>
        public void Clear()
        {
            switch (_dbtype)
            {
                case DatabaseType.ORACLE:
                    _oracleparamcoll.Clear();
                    break;
                case DatabaseType.MSSQL:
                    _sqlparamcoll.Clear();
                    break;
                case DatabaseType.OLEDB:
                    _oledbparamcoll.Clear();
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
        }

        /// <summary>
        /// Same rule as Contains(object): the position is looked up for the object exactly as
        /// passed.
        /// </summary>
        public int IndexOf(object obj)
        {
            switch (_dbtype)
            {
                case DatabaseType.ORACLE:
                    return _oracleparamcoll.IndexOf(obj);
                case DatabaseType.MSSQL:
                    return _sqlparamcoll.IndexOf(obj);
                case DatabaseType.OLEDB:
                    return _oledbparamcoll.IndexOf(obj);
            }
            throw new Exception("Unknown database type.");
        }

        /// <summary>
        /// Places a raw provider parameter at index without translating its name, so for the
        /// name-based members here to find it later, its ParameterName must already equal what the
        /// conversion produces.
        /// </summary>
        public void Insert(int index, object obj)
        {
            switch (_dbtype)
            {
                case DatabaseType.ORACLE:
                    _oracleparamcoll.Insert(index, obj);
                    break;
                case DatabaseType.MSSQL:
                    _sqlparamcoll.Insert(index, obj);
                    break;
                case DatabaseType.OLEDB:
                    _oledbparamcoll.Insert(index, obj);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
        }

        /// <summary>
        /// Forwards the object unchanged, so the same raw-object rule as Contains(object) applies.
        /// </summary>
        public void Remove(object obj)
        {
            switch (_dbtype)
            {
                case DatabaseType.ORACLE:
                    _oracleparamcoll.Remove(obj);
                    break;
                case DatabaseType.MSSQL:
                    _sqlparamcoll.Remove(obj);
                    break;
                case DatabaseType.OLEDB:
                    _oledbparamcoll.Remove(obj);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
        }

        /// <summary>
        /// These explicit IList members and the ICollection members below report the provider
        /// collection's own settings and state.
        /// </summary>
        bool System.Collections.IList.IsReadOnly
        {
            get
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        return _oracleparamcoll.IsReadOnly;
                    case DatabaseType.MSSQL:
                        return _sqlparamcoll.IsReadOnly;
                    case DatabaseType.OLEDB:
                        return _oledbparamcoll.IsReadOnly;
                }

                throw new Exception("Unknown database type.");
            }
        }

        bool System.Collections.IList.IsFixedSize
        {
            get
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        return _oracleparamcoll.IsFixedSize;
                    case DatabaseType.MSSQL:
                        return _sqlparamcoll.IsFixedSize;
                    case DatabaseType.OLEDB:
                        return _oledbparamcoll.IsFixedSize;
                }

                throw new Exception("Unknown database type.");
            }
        }

        /// <summary>
        /// Locking on this object locks the provider collection's root, so it coordinates with any
        /// other code that locks that same provider collection.
        /// </summary>
        public object SyncRoot
        {
            get
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        return _oracleparamcoll.SyncRoot;
                    case DatabaseType.MSSQL:
                        return _sqlparamcoll.SyncRoot;
                    case DatabaseType.OLEDB:
                        return _oledbparamcoll.SyncRoot;
                }

                throw new Exception("Unknown database type.");
            }
        }

        public bool IsSynchronized
        {
            get
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        return _oracleparamcoll.IsSynchronized;
                    case DatabaseType.MSSQL:
                        return _sqlparamcoll.IsSynchronized;
                    case DatabaseType.OLEDB:
                        return _oledbparamcoll.IsSynchronized;
                }

                throw new Exception("Unknown database type.");
            }
        }

        /// <summary>
        /// Copies raw provider parameters, not wrappers, so the target array's element type must
        /// accept the provider's parameter type.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            switch (_dbtype)
            {
                case DatabaseType.ORACLE:
                    _oracleparamcoll.CopyTo(array, index);
                    break;
                case DatabaseType.MSSQL:
                    _sqlparamcoll.CopyTo(array, index);
                    break;
                case DatabaseType.OLEDB:
                    _oledbparamcoll.CopyTo(array, index);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
        }

        public int Count
        {
            get
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        return _oracleparamcoll.Count;
                    case DatabaseType.MSSQL:
                        return _sqlparamcoll.Count;
                    case DatabaseType.OLEDB:
                        return _oledbparamcoll.Count;
                }

                throw new Exception("Unknown database type.");
            }
        }

        /// <summary>
        /// Enumerates the provider's parameter objects, not NorneniaDBParameter wrappers; use the
        /// int indexer to get wrapped parameters.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            switch (_dbtype)
            {
                case DatabaseType.ORACLE:
                    return _oracleparamcoll.GetEnumerator();
                case DatabaseType.MSSQL:
                    return _sqlparamcoll.GetEnumerator();
                case DatabaseType.OLEDB:
                    return _oledbparamcoll.GetEnumerator();
            }

            throw new Exception("Unknown database type.");
        }

        #endregion

        #region indexer

        /// <summary>
        /// Each read builds a fresh wrapper, so two reads of the same name give two different
        /// wrapper objects over one provider parameter; compare them by ParameterName or Value, not
        /// by reference.
        /// </summary>
        public NorneniaDBParameter this[string parameterName]
        {
            get
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        return new NorneniaDBParameter(this._oracleparamcoll[NorneniaDBCommand.ConvertToOracleParamName(parameterName, this._isstoredprocedure)]);
                    case DatabaseType.MSSQL:
                        return new NorneniaDBParameter(this._sqlparamcoll[NorneniaDBCommand.ConvertToMSSQLParamName(parameterName)]);
                    case DatabaseType.OLEDB:
                        return new NorneniaDBParameter(this._oledbparamcoll[NorneniaDBCommand.ConvertToOLEDBParamName(parameterName)]);
                }
                throw new Exception("Unknown database type.");
            }
            // Unwraps value for this engine and stores it under the translated name; a null value
            // throws NullReferenceException at the unwrap, and a wrapper from another engine
            // unwraps to null.
            set
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        this._oracleparamcoll[NorneniaDBCommand.ConvertToOracleParamName(parameterName, this._isstoredprocedure)] = value.OracleParameter;
                        break;
                    case DatabaseType.MSSQL:
                        this._sqlparamcoll[NorneniaDBCommand.ConvertToMSSQLParamName(parameterName)] = value.MSSqlParameter;
                        break;
                    case DatabaseType.OLEDB:
                        this._oledbparamcoll[NorneniaDBCommand.ConvertToOLEDBParamName(parameterName)] = value.OleDbParameter;
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
            }
        }

        /// <summary>
        /// Same wrapping as the name indexer, without name translation, so each read again yields a
        /// new wrapper.
        /// </summary>
        public NorneniaDBParameter this[int index]
        {
            get
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        return new NorneniaDBParameter(this._oracleparamcoll[index]);
                    case DatabaseType.MSSQL:
                        return new NorneniaDBParameter(this._sqlparamcoll[index]);
                    case DatabaseType.OLEDB:
                        return new NorneniaDBParameter(this._oledbparamcoll[index]);
                }
                throw new Exception("Unknown database type.");
            }
            // Unwraps the same way as the name setter, with the same null and other-engine
            // results.
            set
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        this._oracleparamcoll[index] = value.OracleParameter;
                        break;
                    case DatabaseType.MSSQL:
                        this._sqlparamcoll[index] = value.MSSqlParameter;
                        break;
                    case DatabaseType.OLEDB:
                        this._oledbparamcoll[index] = value.OleDbParameter;
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
            }
        }

        /// <summary>
        /// The explicit interface indexers return and accept raw provider parameters, unlike the
        /// public indexers, which use NorneniaDBParameter wrappers.
        /// </summary>
        object System.Data.IDataParameterCollection.this[string ParameterName]
        {
            get
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        // Uses the same translation as the public name indexer, so both indexers
                        // reach the same entry for a given caller name.
                        string _orclparam = NorneniaDBCommand.ConvertToOracleParamName(ParameterName, _isstoredprocedure);
                        return _oracleparamcoll[_orclparam];
                    case DatabaseType.MSSQL:
                        string _mssqlparam = NorneniaDBCommand.ConvertToMSSQLParamName(ParameterName);
                        return _sqlparamcoll[_mssqlparam];
                    case DatabaseType.OLEDB:
                        string _oledbparam = NorneniaDBCommand.ConvertToOLEDBParamName(ParameterName);
                        return _oledbparamcoll[_oledbparam];
                }
                throw new Exception("Unknown database type.");
            }
            set
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        string _orclparam = NorneniaDBCommand.ConvertToOracleParamName(ParameterName, _isstoredprocedure);
                        // The cast throws InvalidCastException when given a NorneniaDBParameter or
                        // another engine's parameter type.
                        _oracleparamcoll[_orclparam] = (OracleParameter)value;
                        break;
                    case DatabaseType.MSSQL:
                        string _mssqlparam = NorneniaDBCommand.ConvertToMSSQLParamName(ParameterName);
                        _sqlparamcoll[_mssqlparam] = (SqlParameter)value;
                        break;
                    case DatabaseType.OLEDB:
                        string _oledbparam = NorneniaDBCommand.ConvertToOLEDBParamName(ParameterName);
                        _oledbparamcoll[_oledbparam] = (OleDbParameter)value;
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
            }
        }

        /// <summary>
        /// Positional counterpart of the explicit name indexer, used when the collection is handled
        /// as a plain IList; values go in and come out as provider parameters.
        /// </summary>
        object System.Collections.IList.this[int index]
        {
            get
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        return _oracleparamcoll[index];
                    case DatabaseType.MSSQL:
                        return _sqlparamcoll[index];
                    case DatabaseType.OLEDB:
                        return _oledbparamcoll[index];
                }
                throw new Exception("Unknown database type.");
            }
            set
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        // A null value passes this cast and is handed to the provider as is.
                        _oracleparamcoll[index] = (OracleParameter)value;
                        break;
                    case DatabaseType.MSSQL:
                        _sqlparamcoll[index] = (SqlParameter)value;
                        break;
                    case DatabaseType.OLEDB:
                        _oledbparamcoll[index] = (OleDbParameter)value;
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
            }
        }

        #endregion
    }
}
