/*
 * Wraps one SQL Server, Oracle or OLE DB connection behind the IDbConnection interface and picks
 * the provider at run time from a DatabaseType value. Initialize records the type and creates the
 * matching provider connection; every other member switches on that type and forwards to that one
 * connection. Until Initialize has run with a supported type, the switching members throw the
 * unknown-type exception. The typed connection properties let companion classes, such as the data
 * adapter wrapper, hand the underlying provider connection to provider-specific ADO.NET objects.
 */
using System;
using System.Data;
using Nornenia;

namespace Nornenia.Data
{
    /// <summary>
    /// Meant to decouple from the noted DBMSs in ADO.NET
    /// </summary>
    public class NorneniaDBConnection : System.MarshalByRefObject, System.Data.IDbConnection
    {
        /// <summary>
        /// Message for every switch's default branch, raised whenever _dbtype is not MSSQL, ORACLE
        /// or OLEDB, including NONE.
        /// </summary>
        internal const string ErrorUnknownDatabaseType = "Unknown database type.";
        internal const string ErrorUnknownDataType = "Unknown data type.";

        /// <summary>
        /// Decides which of the three provider fields is live; Initialize creates only the field
        /// that matches this value.
        /// </summary>
        private DatabaseType _dbtype;

        // The public methods should care about switching
        private System.Data.OracleClient.OracleConnection _oracleconn;
        private System.Data.SqlClient.SqlConnection _sqlconn;
        private System.Data.OleDb.OleDbConnection _oledbconn;


        #region Public Properties
        /// <summary>
        /// Read-only; the adapter wrapper reads it to decide which provider adapter to build and
        /// which typed connection property to pass in.
        /// </summary>
        public DatabaseType DBType
        {
            get
            {
                return this._dbtype;
            }
        }
        #endregion

        #region System.Data.IDbConnection Public Properties
        #region StandardProperties
        /// <summary>
        /// Both accessors forward to the live provider connection, so the setter only works after
        /// Initialize; on a NONE connection it throws instead of storing the string.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                string returnVal;
                switch (this._dbtype)
                {
                    case DatabaseType.MSSQL:
                        returnVal = this._sqlconn.ConnectionString;
                        break;
                    case DatabaseType.ORACLE:
                        returnVal = this._oracleconn.ConnectionString;
                        break;
                    case DatabaseType.OLEDB:
                        returnVal = this._oledbconn.ConnectionString;
                        break;
                    default:
                        throw new Exception(ErrorUnknownDatabaseType);
                }
                return returnVal;
            }
            set
            {
                switch (this._dbtype)
                {
                    case DatabaseType.MSSQL:
                        this._sqlconn.ConnectionString = value;
                        break;
                    case DatabaseType.ORACLE:
                        this._oracleconn.ConnectionString = value;
                        break;
                    case DatabaseType.OLEDB:
                        this._oledbconn.ConnectionString = value;
                        break;
                    default:
                        throw new Exception(ErrorUnknownDatabaseType);
                }
            }
        }
        /// <summary>
        /// The Oracle branch reports 0 without asking the provider connection, while SQL Server and
        /// OLE DB return their provider's own timeout.
        /// </summary>
        public int ConnectionTimeout
        {
            get
            {
                int returnVal;
                switch (this._dbtype)
                {
                    case DatabaseType.MSSQL:
                        returnVal = this._sqlconn.ConnectionTimeout;
                        break;
                    case DatabaseType.ORACLE:
                        returnVal = 0;
                        break;
                    case DatabaseType.OLEDB:
                        returnVal = this._oledbconn.ConnectionTimeout;
                        break;
                    default:
                        throw new Exception(ErrorUnknownDatabaseType);
                }
                return returnVal;
            }
        }
        /// <summary>
        /// The Oracle branch returns an empty string rather than a database name from the provider.
        /// </summary>
        public string Database
        {
            get
            {
                string returnVal;
                switch (this._dbtype)
                {
                    case DatabaseType.MSSQL:
                        returnVal = this._sqlconn.Database;
                        break;
                    case DatabaseType.ORACLE:
                        returnVal = "";
                        break;
                    case DatabaseType.OLEDB:
                        returnVal = this._oledbconn.Database;
                        break;
                    default:
                        throw new Exception(ErrorUnknownDatabaseType);
                }
                return returnVal;
            }
        }
        /// <summary>
        /// Forwards the provider connection's state, so callers can test for Open before creating
        /// commands or transactions.
        /// </summary>
        public ConnectionState State
        {
            get
            {
                ConnectionState returnVal;
                switch (this._dbtype)
                {
                    case DatabaseType.MSSQL:
                        returnVal = this._sqlconn.State;
                        break;
                    case DatabaseType.ORACLE:
                        returnVal = this._oracleconn.State;
                        break;
                    case DatabaseType.OLEDB:
                        returnVal = this._oledbconn.State;
                        break;
                    default:
                        throw new Exception(ErrorUnknownDatabaseType);
                }
                return returnVal;
            }
        }
        #endregion
        #region MSSql Specific
        /// <summary>
        /// Null unless the type is MSSQL; the adapter wrapper passes it straight into
        /// SqlDataAdapter.
        /// </summary>
        public System.Data.SqlClient.SqlConnection MSSqlConnection
        {
            get
            {
                return this._sqlconn;
            }
        }
        #endregion
        #region Oracle Specific
        /// <summary>
        /// Null unless the type is ORACLE; NorneniaDBDataAdapter passes this straight into
        /// OracleDataAdapter.
        /// </summary>
        public System.Data.OracleClient.OracleConnection OracleConnection
        {
            get
            {
                return this._oracleconn;
            }
        }
        #endregion
        #region OLEDB Specific
        /// <summary>
        /// Null unless the type is OLEDB; the adapter wrapper passes it into OleDbDataAdapter.
        /// </summary>
        public System.Data.OleDb.OleDbConnection OleDbConnection
        {
            get
            {
                return this._oledbconn;
            }
        }
        #endregion
        #endregion

        #region Public Methods
        /// <summary>
        /// Leaves the type at NONE and creates no provider connection, so Initialize must be called
        /// before any other member or they throw.
        /// </summary>
        public NorneniaDBConnection()
        {
            this._dbtype = DatabaseType.NONE;
        }

        /// <summary>
        /// Same as the parameterless constructor followed by Initialize, so an unsupported type
        /// throws during construction.
        /// </summary>
        public NorneniaDBConnection(DatabaseType type)
        {
            this.Initialize(type);
        }
        #endregion

        #region System.Data.IDbConnection Public Methods
        #region Transactions
        /// <summary>
        /// The provider connection must already be open; the returned transaction is the provider's
        /// own object typed as IDbTransaction.
        /// </summary>
        public IDbTransaction BeginTransaction(IsolationLevel IsolationLevel)
        {
            IDbTransaction returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqlconn.BeginTransaction(IsolationLevel);
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracleconn.BeginTransaction(IsolationLevel);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbconn.BeginTransaction(IsolationLevel);
                    break;
                default:
                    throw new Exception(ErrorUnknownDatabaseType);
            }
            return returnVal;
        }
        public IDbTransaction BeginTransaction()
        {
            IDbTransaction returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqlconn.BeginTransaction();
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracleconn.BeginTransaction();
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbconn.BeginTransaction();
                    break;
                default:
                    throw new Exception(ErrorUnknownDatabaseType);
            }
            return returnVal;
        }
        #endregion
        /// <summary>
        /// Closes only the live provider connection; the object stays allocated, so Open can be
        /// called again later.
        /// </summary>
        public void Close()
        {
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    this._sqlconn.Close();
                    break;
                case DatabaseType.ORACLE:
                    this._oracleconn.Close();
                    break;
                case DatabaseType.OLEDB:
                    this._oledbconn.Close();
                    break;
                default:
                    throw new Exception(ErrorUnknownDatabaseType);
            }
        }
        /// <summary>
        /// The provider creates the command already bound to this connection, so callers need only
        /// set its text and parameters.
        /// </summary>
        public IDbCommand CreateCommand()
        {
            IDbCommand returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    returnVal = this._sqlconn.CreateCommand();
                    break;
                case DatabaseType.ORACLE:
                    returnVal = this._oracleconn.CreateCommand();
                    break;
                case DatabaseType.OLEDB:
                    returnVal = this._oledbconn.CreateCommand();
                    break;
                default:
                    throw new Exception(ErrorUnknownDatabaseType);
            }
            return returnVal;
        }
        /// <summary>
        /// Opens with whatever ConnectionString was set on the provider connection beforehand.
        /// </summary>
        public void Open()
        {
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    this._sqlconn.Open();
                    break;
                case DatabaseType.ORACLE:
                    this._oracleconn.Open();
                    break;
                case DatabaseType.OLEDB:
                    this._oledbconn.Open();
                    break;
                default:
                    throw new Exception(ErrorUnknownDatabaseType);
            }
        }
        /// <summary>
        /// For Oracle this does nothing and raises no error, so the connection keeps the database
        /// given in its connection string.
        /// </summary>
        public void ChangeDatabase(string databaseName)
        {
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    this._sqlconn.ChangeDatabase(databaseName);
                    break;
                case DatabaseType.ORACLE:
                    break;
                case DatabaseType.OLEDB:
                    this._oledbconn.ChangeDatabase(databaseName);
                    break;
                default:
                    throw new Exception(ErrorUnknownDatabaseType);
            }
        }
        #region IDisposable Members
        /// <summary>
        /// Disposing through IDisposable releases whichever provider connection has been
        /// created.
        /// </summary>
        void IDisposable.Dispose()
        {
            // Each field is checked on its own rather than switching on _dbtype, so disposing a
            // NONE connection, where no field exists, does nothing.
            if (this._sqlconn != null)
            {
                this._sqlconn.Dispose();
            }
            if (this._oracleconn != null)
            {
                this._oracleconn.Dispose();
            }
            if (this._oledbconn != null)
            {
                this._oledbconn.Dispose();
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// _dbtype is assigned before the switch, so an unsupported value such as NONE is still
        /// stored when the exception is thrown and later calls fail the same way.
        /// </summary>
        public void Initialize(DatabaseType type)
        {
            this._dbtype = type;
            switch (this._dbtype)
            {
                case DatabaseType.ORACLE:
                    this._oracleconn = new System.Data.OracleClient.OracleConnection();
                    break;
                case DatabaseType.MSSQL:
                    this._sqlconn = new System.Data.SqlClient.SqlConnection();
                    break;
                case DatabaseType.OLEDB:
                    this._oledbconn = new System.Data.OleDb.OleDbConnection();
                    break;
                default:
                    throw new Exception(ErrorUnknownDatabaseType);
            }
        }
    }
}
