/*
 * Wraps one SQL Server, Oracle or OLE DB data reader behind the IDataReader interface so calling
 * code can read results without knowing the provider. Each constructor takes a provider reader and
 * records its DatabaseType; no other member changes that type or the reader. Every property and
 * method switches on the type and forwards to the one stored reader, so the usual reader order
 * holds: call Read and get true before reading fields, use NextResult to move to the next result
 * set, and Close or dispose when done. The only places where a result is not a plain pass-through
 * are the Oracle branches of GetBoolean and GetInt16, which read the column as Int32 and convert
 * the value here.
 */
using System;
using System.Data;
using System.Text;
using Nornenia;

namespace Nornenia.Data
{
    /// <summary>
    /// Trying hard to decouple from MSSql, Oracle, and OLEDB {Don't necessarily want OLEDB}
    /// </summary>
    public class NorneniaDBDataReader : System.MarshalByRefObject, System.Data.IDataReader, System.IDisposable
    {
        #region Members
        /// <summary>
        /// Fixed by the constructor that was used; since each constructor sets it to one of the
        /// three providers, the default branches below are not reached through these constructors.
        /// </summary>
        private DatabaseType _dbtype;

        // The public methods should care about switching
        private System.Data.OleDb.OleDbDataReader _oledbdr;
        /// <summary>
        /// Only the reader matching _dbtype is assigned; the other two stay null for the object's
        /// whole life.
        /// </summary>
        private System.Data.OracleClient.OracleDataReader _oracledr;
        private System.Data.SqlClient.SqlDataReader _sqldr;
        #endregion

        #region IDBDataReader Members
        #region Properties
        /// <summary>
        /// Forwards the provider's nesting depth of the current row.
        /// </summary>
        public int Depth
        {
            get
            {
                int returnVal;
                switch (this._dbtype)
                {
                    case DatabaseType.MSSQL:
                        returnVal = this._sqldr.Depth;
                        break;
                    case DatabaseType.ORACLE:
                        returnVal = this._oracledr.Depth;
                        break;
                    case DatabaseType.OLEDB:
                        returnVal = this._oledbdr.Depth;
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
                return returnVal;
            }
        }
        /// <summary>
        /// Reports whether the wrapped reader has been closed, either by Close here or through the
        /// provider object directly.
        /// </summary>
        public bool IsClosed
        {
            get
            {
                bool returnVal;
                switch (this._dbtype)
                {
                    case DatabaseType.MSSQL:
                        returnVal = this._sqldr.IsClosed;
                        break;
                    case DatabaseType.ORACLE:
                        returnVal = this._oracledr.IsClosed;
                        break;
                    case DatabaseType.OLEDB:
                        returnVal = this._oledbdr.IsClosed;
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
                return returnVal;
            }
        }
        /// <summary>
        /// Number of columns in the current result set; valid index values for the typed getters
        /// run from 0 to FieldCount minus 1.
        /// </summary>
        public int FieldCount
        {
            get
            {
                int returnVal;
                switch (this._dbtype)
                {
                    case DatabaseType.MSSQL:
                        returnVal = this._sqldr.FieldCount;
                        break;
                    case DatabaseType.ORACLE:
                        returnVal = this._oracledr.FieldCount;
                        break;
                    case DatabaseType.OLEDB:
                        returnVal = this._oledbdr.FieldCount;
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
                return returnVal;
            }
        }
        /// <summary>
        /// Looks up a column by name on the current row and returns its value as object, with
        /// database nulls given as DBNull.Value.
        /// </summary>
        public object this[string f]
        {
            get
            {
                object returnVal;
                switch (this._dbtype)
                {
                    case DatabaseType.MSSQL:
                        returnVal = this._sqldr[f];
                        break;
                    case DatabaseType.ORACLE:
                        returnVal = this._oracledr[f];
                        break;
                    case DatabaseType.OLEDB:
                        returnVal = this._oledbdr[f];
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
                return returnVal;
            }
        }
        /// <summary>
        /// Same as the name indexer but by zero-based column position, which avoids a name lookup
        /// on each call.
        /// </summary>
        public object this[int f]
        {
            get
            {
                object returnVal;
                switch (this._dbtype)
                {
                    case DatabaseType.MSSQL:
                        returnVal = this._sqldr[f];
                        break;
                    case DatabaseType.ORACLE:
                        returnVal = this._oracledr[f];
                        break;
                    case DatabaseType.OLEDB:
                        returnVal = this._oledbdr[f];
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
                return returnVal;
            }
        }
        /// <summary>
        /// For a plain SELECT the providers report -1; for statements that change data it is the
        /// number of rows changed.
        /// </summary>
        public int RecordsAffected
        {
            get
            {
                int returnVal;
                switch (this._dbtype)
                {
                    case DatabaseType.MSSQL:
                        returnVal = this._sqldr.RecordsAffected;
                        break;
                    case DatabaseType.ORACLE:
                        returnVal = this._oracledr.RecordsAffected;
                        break;
                    case DatabaseType.OLEDB:
                        returnVal = this._oledbdr.RecordsAffected;
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
                return returnVal;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Closing the reader frees its connection for the next command; Dispose does the same,
        /// so a using block also frees it.
        /// </summary>
        public void Close()
        {
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    this._sqldr.Close();
                    break;
                case DatabaseType.ORACLE:
                    this._oracledr.Close();
                    break;
                case DatabaseType.OLEDB:
                    this._oledbdr.Close();
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
        }
        /// <summary>
        /// Returns one row per column of the current result set, describing name, type and size.
        /// </summary>
        public System.Data.DataTable GetSchemaTable()
        {
            DataTable returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetSchemaTable();
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetSchemaTable();
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetSchemaTable();
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Moves to the next result set of a batch and returns false when there are none left;
        /// after true, Read must be called again before reading fields.
        /// </summary>
        public bool NextResult()
        {
            bool returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.NextResult();
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.NextResult();
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.NextResult();
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Advances to the next row and returns false after the last one; the reader starts before
        /// the first row, so Read must return true before any getter is used.
        /// </summary>
        public bool Read()
        {
            bool returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.Read();
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.Read();
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.Read();
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        #endregion
        #region Data Members
        /// <summary>
        /// Returns the column as a bool; only the Oracle branch computes the value here rather than
        /// calling the provider's GetBoolean.
        /// </summary>
        public bool GetBoolean(int i)
        {
            bool returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetBoolean(i);
                    break;
                case DatabaseType.ORACLE:
                    // Oracle values are read as Int32 and tested against zero: 0 gives false, and
                    // any other value, for example 1 or -1, gives true.
                    if (this._oracledr.GetInt32(i) == 0)
                    {
                        returnVal = false;
                    }
                    else
                    {
                        returnVal = true;
                    }
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetBoolean(i);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Returns the column as a single byte.
        /// </summary>
        public byte GetByte(int i)
        {
            byte returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetByte(i);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetByte(i);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetByte(i);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Copies up to length bytes of column i, starting at fieldOffset, into buffer at
        /// bufferoffset and returns how many were copied; a null buffer makes the providers return
        /// the column's total length instead.
        /// </summary>
        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            long returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetBytes(i, fieldOffset, buffer, bufferoffset, length);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetBytes(i, fieldOffset, buffer, bufferoffset, length);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetBytes(i, fieldOffset, buffer, bufferoffset, length);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Returns the column as a single character.
        /// </summary>
        public char GetChar(int i)
        {
            char returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetChar(i);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetChar(i);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetChar(i);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Works like GetBytes but on characters; calling it in a loop while advancing fieldoffset
        /// by the returned count reads a long text column in pieces.
        /// </summary>
        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
        {
            long returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetChars(i, fieldoffset, buffer, bufferoffset, length);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetChars(i, fieldoffset, buffer, bufferoffset, length);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetChars(i, fieldoffset, buffer, bufferoffset, length);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }

            return returnVal;
        }
        /// <summary>
        /// Returns the provider's nested reader for column i, unwrapped, so its members are called
        /// on the provider reader directly.
        /// </summary>
        public System.Data.IDataReader GetData(int i)
        {
            IDataReader returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetData(i);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetData(i);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetData(i);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Returns the provider's own name for the column's database type, which differs between
        /// the three providers.
        /// </summary>
        public string GetDataTypeName(int i)
        {
            string returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetDataTypeName(i);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetDataTypeName(i);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetDataTypeName(i);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Returns the column as a DateTime.
        /// </summary>
        public System.DateTime GetDateTime(int i)
        {
            DateTime returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetDateTime(i);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetDateTime(i);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetDateTime(i);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Returns the column as a decimal.
        /// </summary>
        public decimal GetDecimal(int i)
        {
            decimal returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetDecimal(i);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetDecimal(i);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetDecimal(i);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Returns the column as a double.
        /// </summary>
        public double GetDouble(int i)
        {
            double returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetDouble(i);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetDouble(i);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetDouble(i);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }

            return returnVal;
        }
        /// <summary>
        /// Returns the .NET type the provider uses for the column's values, matching what GetValue
        /// returns.
        /// </summary>
        public System.Type GetFieldType(int i)
        {
            Type returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetFieldType(i);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetFieldType(i);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetFieldType(i);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Returns the column as a float.
        /// </summary>
        public float GetFloat(int i)
        {
            float returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetFloat(i);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetFloat(i);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetFloat(i);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Returns the column as a Guid.
        /// </summary>
        public System.Guid GetGuid(int i)
        {
            Guid returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetGuid(i);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetGuid(i);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetGuid(i);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Returns the column as a short; Oracle gets no provider call of that width here and is
        /// read as Int32 instead.
        /// </summary>
        public Int16 GetInt16(int i)
        {
            Int16 returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetInt16(i);
                    break;
                case DatabaseType.ORACLE:
                    // The explicit cast, in the default unchecked context, keeps the low 16 bits:
                    // 1200 stays 1200, while 70000 becomes 4464.
                    returnVal = (short)this._oracledr.GetInt32(i);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetInt16(i);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Returns the column as an int, read with the same width by all three providers.
        /// </summary>
        public Int32 GetInt32(int i)
        {
            Int32 returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetInt32(i);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetInt32(i);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetInt32(i);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Returns the column as a long.
        /// </summary>
        public Int64 GetInt64(int i)
        {
            Int64 returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetInt64(i);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetInt64(i);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetInt64(i);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Column name at position i; GetOrdinal maps the other way.
        /// </summary>
        public string GetName(int i)
        {
            string returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetName(i);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetName(i);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetName(i);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Looking up the position once before a loop and then using the index getters avoids a
        /// name lookup on every row.
        /// </summary>
        public int GetOrdinal(string name)
        {
            int returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetOrdinal(name);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetOrdinal(name);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetOrdinal(name);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Returns the column as a string.
        /// </summary>
        public string GetString(int i)
        {
            string returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetString(i);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetString(i);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetString(i);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Returns the column value as object in the provider's own .NET type, with database nulls
        /// given as DBNull.Value.
        /// </summary>
        public object GetValue(int i)
        {
            object returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetValue(i);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetValue(i);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetValue(i);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Fills values with the current row's columns from index 0 and returns how many were
        /// copied; with a 3-slot array and 5 columns it copies 3 and returns 3.
        /// </summary>
        public int GetValues(object[] values)
        {
            int returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.GetValues(values);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.GetValues(values);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.GetValues(values);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Typed getters such as GetInt32 throw on a database null, so this check must come first
        /// when a column can be null.
        /// </summary>
        public bool IsDBNull(int i)
        {
            bool returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqldr.IsDBNull(i);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracledr.IsDBNull(i);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbdr.IsDBNull(i);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        #endregion
        #region IDisposable Members
        /// <summary>
        /// Closes the wrapped reader, so a using block frees its connection.
        /// </summary>
        void IDisposable.Dispose()
        {
            // Goes through Close, so disposing does exactly what Close does and shares its switch
            // on the provider.
            this.Close();
        }
        #endregion
        #endregion

        #region Constructors etc
        /// <summary>
        /// Takes ownership of the given OLE DB reader and marks this wrapper as OLEDB; the reader
        /// is stored as passed.
        /// </summary>
        public NorneniaDBDataReader(System.Data.OleDb.OleDbDataReader reader)
        {
            this._dbtype = DatabaseType.OLEDB;
            this._oledbdr = reader;
        }
        /// <summary>
        /// Takes ownership of the given SQL Server reader and marks this wrapper as MSSQL.
        /// </summary>
        public NorneniaDBDataReader(System.Data.SqlClient.SqlDataReader reader)
        {
            this._dbtype = DatabaseType.MSSQL;
            this._sqldr = reader;
        }
        /// <summary>
        /// Takes ownership of the given Oracle reader and marks this wrapper as ORACLE, which turns
        /// on the Int32-based conversions in GetBoolean and GetInt16.
        /// </summary>
        public NorneniaDBDataReader(System.Data.OracleClient.OracleDataReader reader)
        {
            this._dbtype = DatabaseType.ORACLE;
            this._oracledr = reader;
        }
        #endregion
    }
}
