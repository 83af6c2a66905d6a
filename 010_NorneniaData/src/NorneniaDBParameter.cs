/*
 * Presents one Oracle, SQL Server or OLE DB provider parameter through the engine-neutral
 * IDataParameter interface. Each constructor records which engine the wrapped parameter belongs
 * to, and every property switches on that tag to read or write the matching provider object,
 * throwing a plain Exception for any other tag. The wrapper keeps no parameter state of its own,
 * only a reference to the provider parameter, so changes made through it land on the object that
 * the owning provider collection and command hold. Plain forwarding is extended only in the Value
 * setter, which turns empty values on an AnsiString parameter into DBNull for Oracle.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace Nornenia.Data
{
	/// <summary>
	/// Deriving from MarshalByRefObject means callers in another application domain reach an
	/// instance through a proxy, so their property reads and writes run against this object and its
	/// provider parameter rather than against a serialized copy.
	/// </summary>
	public class NorneniaDBParameter : MarshalByRefObject,  IDataParameter
    {
        /// <summary>
        /// Set once by the constructor and never changed; it decides which of the three provider
        /// fields the members use.
        /// </summary>
        private DatabaseType _dbtype;
        /// <summary>
        /// Only the field matching _dbtype is ever assigned; the other two stay null for the life
        /// of the object.
        /// </summary>
        private OracleParameter _oracleparam;
        private SqlParameter _sqlparam;
        private OleDbParameter _oledbparam;

        /// <summary>
        /// Unwrapping accessors used by NorneniaDBParameterCollection's Add and indexer setters; on
        /// a wrapper built for another engine the accessor returns null, so a wrapper should only
        /// be handed to a collection of its own engine.
        /// </summary>
        internal OracleParameter OracleParameter { get { return _oracleparam; } }
        internal SqlParameter MSSqlParameter { get { return _sqlparam; } }
        internal OleDbParameter OleDbParameter { get { return _oledbparam; } }

        #region IDataParameter

        public DbType DbType
        {
            get
            {
                // Every member repeats this switch: the three known tags forward to the live
                // provider parameter, and any other tag falls through to the throw after it.
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        return _oracleparam.DbType;
                    case DatabaseType.MSSQL:
                        return _sqlparam.DbType;
                    case DatabaseType.OLEDB:
                        return _oledbparam.DbType;
                }
                throw new Exception("Unknown database type.");
            }
            set
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        _oracleparam.DbType = value;
                        break;
                    case DatabaseType.MSSQL:
                        _sqlparam.DbType = value;
                        break;
                    case DatabaseType.OLEDB:
                        _oledbparam.DbType = value;
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
            }
        }

        public ParameterDirection Direction
        {
            get
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        return _oracleparam.Direction;
                    case DatabaseType.MSSQL:
                        return _sqlparam.Direction;
                    case DatabaseType.OLEDB:
                        return _oledbparam.Direction;
                }
                throw new Exception("Unknown database type.");
            }
            set
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        _oracleparam.Direction = value;
                        break;
                    case DatabaseType.MSSQL:
                        _sqlparam.Direction = value;
                        break;
                    case DatabaseType.OLEDB:
                        _oledbparam.Direction = value;
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
            }
        }

        public bool IsNullable
        {
            get
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        return _oracleparam.IsNullable;
                    case DatabaseType.MSSQL:
                        return _sqlparam.IsNullable;
                    case DatabaseType.OLEDB:
                        return _oledbparam.IsNullable;
                }
                throw new Exception("Unknown database type.");
            }
            set
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        _oracleparam.IsNullable = value;
                        break;
                    case DatabaseType.MSSQL:
                        _sqlparam.IsNullable = value;
                        break;
                    case DatabaseType.OLEDB:
                        _oledbparam.IsNullable = value;
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
            }
        }

        /// <summary>
        /// Reads and writes the name as the provider parameter stores it; a parameter created
        /// through the collection's Add holds the name after NorneniaDBCommand's conversion, so the
        /// getter returns that converted form, and a name set here skips the conversion entirely.
        /// </summary>
        public string ParameterName
        {
            get
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        return _oracleparam.ParameterName;
                    case DatabaseType.MSSQL:
                        return _sqlparam.ParameterName;
                    case DatabaseType.OLEDB:
                        return _oledbparam.ParameterName;
                }
                throw new Exception("Unknown database type.");
            }
            set
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        _oracleparam.ParameterName = value;
                        break;
                    case DatabaseType.MSSQL:
                        _sqlparam.ParameterName = value;
                        break;
                    case DatabaseType.OLEDB:
                        _oledbparam.ParameterName = value;
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
            }
        }

        public string SourceColumn
        {
            get
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        return _oracleparam.SourceColumn;
                    case DatabaseType.MSSQL:
                        return _sqlparam.SourceColumn;
                    case DatabaseType.OLEDB:
                        return _oledbparam.SourceColumn;
                }
                throw new Exception("Unknown database type.");
            }
            set
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        _oracleparam.SourceColumn = value;
                        break;
                    case DatabaseType.MSSQL:
                        _sqlparam.SourceColumn = value;
                        break;
                    case DatabaseType.OLEDB:
                        _oledbparam.SourceColumn = value;
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
            }
        }

        public DataRowVersion SourceVersion
        {
            get
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        return _oracleparam.SourceVersion;
                    case DatabaseType.MSSQL:
                        return _sqlparam.SourceVersion;
                    case DatabaseType.OLEDB:
                        return _oledbparam.SourceVersion;
                }
                throw new Exception("Unknown database type.");
            }
            set
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        _oracleparam.SourceVersion = value;
                        break;
                    case DatabaseType.MSSQL:
                        _sqlparam.SourceVersion = value;
                        break;
                    case DatabaseType.OLEDB:
                        _oledbparam.SourceVersion = value;
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
            }
        }

        /// <summary>
        /// Setting Value for Oracle depends on the DbType at the moment of assignment, so set
        /// DbType first when the empty-to-DBNull rule below should apply.
        /// </summary>
        public object Value
        {
            get
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        return _oracleparam.Value;
                    case DatabaseType.MSSQL:
                        return _sqlparam.Value;
                    case DatabaseType.OLEDB:
                        return _oledbparam.Value;
                }
                throw new Exception("Unknown database type.");
            }
            set
            {
                switch (_dbtype)
                {
                    case DatabaseType.ORACLE:
                        // DbType here is this wrapper's own property, so it reads the Oracle
                        // parameter's current type. Example: with DbType AnsiString, assigning ""
                        // or null stores DBNull.Value; with DbType String, "" is stored unchanged.
                        // Any object whose ToString() returns an empty string is also replaced.
                        // Changing DbType to AnsiString after Value was set does not revisit the
                        // stored value.
                        if ((DbType == DbType.AnsiString) && ((value == null) || value.ToString() == string.Empty))
                            _oracleparam.Value = DBNull.Value;
                        else
                            _oracleparam.Value = value;
                        break;
                    // SQL Server and OLE DB receive the value unchanged, including null and empty
                    // strings.
                    case DatabaseType.MSSQL:
                        _sqlparam.Value = value;
                        break;
                    case DatabaseType.OLEDB:
                        _oledbparam.Value = value;
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
            }
        }

        #endregion

        /// <summary>
        /// Stores the provider parameter by reference and tags it; no property is copied or altered
        /// here. A null argument is accepted and only fails, with NullReferenceException, on the
        /// first property access.
        /// </summary>
        public NorneniaDBParameter(OracleParameter param)
        {
            this._dbtype = DatabaseType.ORACLE;
            this._oracleparam = param;
        }

        /// <summary>
        /// Same as the Oracle constructor, tagging the parameter as SQL Server.
        /// </summary>
        public NorneniaDBParameter(SqlParameter param)
        {
            this._dbtype = DatabaseType.MSSQL;
            this._sqlparam = param;
        }

        /// <summary>
        /// Same again for OLE DB.
        /// </summary>
        public NorneniaDBParameter(OleDbParameter param)
        {
            this._dbtype = DatabaseType.OLEDB;
            this._oledbparam = param;
        }
    }
}
