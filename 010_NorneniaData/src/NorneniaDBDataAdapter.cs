/*
 * Wraps a SQL Server, Oracle or OLE DB data adapter behind IDataAdapter and chooses the provider
 * once, in a constructor, from an explicit DatabaseType, from the type of a wrapped connection, or
 * from a provider adapter passed in. Every member then switches on that type and forwards to the
 * single provider adapter. Fill uses state kept in this object: QueryString is written into the
 * provider's select command just before each fill, and TableName and TypedDataSet choose where the
 * rows go. The command properties keep the wrapper commands and pass their inner provider commands
 * to the adapter, which Update then runs for added, changed and deleted rows.
 */
using System;
using System.Data;
using Nornenia;

namespace Nornenia.Data
{
    /// <summary>
    /// Encapsulates some of the more common properties methods and events of the db .NET data adapters.
    /// </summary>
    public class NorneniaDBDataAdapter : System.MarshalByRefObject, System.Data.IDataAdapter
    {
        #region Members
        /// <summary>
        /// Target of the parameterless Fill; only TypedDataSet assigns it.
        /// </summary>
        private System.Data.DataSet _DS;
        /// <summary>
        /// Name of the DataTable that Fill loads; when null, Fill(DataSet) falls back to the
        /// provider's default table name.
        /// </summary>
        private string tableName;
        /// <summary>
        /// Copied into the provider select command's text on every Fill, so it replaces whatever
        /// text that command held before.
        /// </summary>
        private string _queryString;

        /// <summary>
        /// Set by each constructor; every member switches on it to pick one of the three provider
        /// adapters below.
        /// </summary>
        private DatabaseType _dbtype;
        private System.Data.OleDb.OleDbDataAdapter _oledbda;
        private System.Data.OracleClient.OracleDataAdapter _oracleda;
        private System.Data.SqlClient.SqlDataAdapter _sqlda;
        /// <summary>
        /// The command wrappers are kept so their getters return what was set; the provider
        /// adapter holds only the inner provider command.
        /// </summary>
        private NorneniaDBCommand _selectCommand;
        private NorneniaDBCommand _insertCommand;
        private NorneniaDBCommand _updateCommand;
        private NorneniaDBCommand _deleteCommand;
        #endregion

        #region Constructors, etc
        /// <summary>
        /// Sets no database type and creates no provider adapter, so all three adapter fields stay
        /// null.
        /// </summary>
        public NorneniaDBDataAdapter()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// The getter throws while no DataSet has been assigned; the setter accepts null, which
        /// makes the getter throw again.
        /// </summary>
        public System.Data.DataSet TypedDataSet
        {
            get
            {
                if (this._DS == null)
                {
                    throw new Exception("DataSet is empty");
                }
                return this._DS;
            }
            set
            {
                this._DS = value;
            }
        }
        public string TableName
        {
            get
            {
                return this.tableName;
            }
            set
            {
                this.tableName = value;
            }
        }
        public string QueryString
        {
            get
            {
                return this._queryString;
            }
            set
            {
                this._queryString = value;
            }
        }
        #region IDBDataAdapter Methods
        /// <summary>
        /// Fills the DataSet held in TypedDataSet using QueryString and TableName, and returns the
        /// provider's count of rows added or refreshed.
        /// </summary>
        public int Fill()
        {
            int returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    // SelectCommand exists once the adapter was built from a connection, wrapped
                    // with one already set, or given one through SelectCommand.
                    this._sqlda.SelectCommand.CommandText = this._queryString;
                    // Reads _DS directly, not through TypedDataSet, so the "DataSet is empty"
                    // check of that getter is not applied here.
                    returnVal = this._sqlda.Fill(this._DS, this.tableName);
                    break;
                case DatabaseType.ORACLE:
                    this._oracleda.SelectCommand.CommandText = this._queryString;
                    returnVal = this._oracleda.Fill(this._DS, this.tableName);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = 0;
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        /// <summary>
        /// Same as the parameterless Fill but loads the DataSet given by the caller instead of
        /// TypedDataSet.
        /// </summary>
        public int Fill(System.Data.DataSet dataSet)
        {
            int returnVal;
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    this._sqlda.SelectCommand.CommandText = this._queryString;
                    // With TableName null the provider uses its default table name, so for example
                    // a single result set lands in the table named "Table".
                    returnVal = this.tableName == null ? this._sqlda.Fill(dataSet) : this._sqlda.Fill(dataSet, this.tableName);
                    break;
                case DatabaseType.ORACLE:
                    this._oracleda.SelectCommand.CommandText = this._queryString;
                    returnVal = this.tableName == null ? this._oracleda.Fill(dataSet) : this._oracleda.Fill(dataSet, this.tableName);
                    break;
                case DatabaseType.OLEDB:
                    returnVal = 0;
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
            return returnVal;
        }
        #endregion
        #endregion

        #region Constructors etc
        /// <summary>
        /// Builds an adapter without connection or select command, so SelectCommand has to be set
        /// before Fill can work.
        /// </summary>
        public NorneniaDBDataAdapter(DatabaseType dbType)
        {
            // _dbtype is set only inside a supported case, so an unsupported value throws before
            // any adapter field or type is stored.
            switch (dbType)
            {
                case DatabaseType.MSSQL:
                    this._dbtype = dbType;
                    this._sqlda = new System.Data.SqlClient.SqlDataAdapter();
                    break;
                case DatabaseType.ORACLE:
                    this._dbtype = dbType;
                    this._oracleda = new System.Data.OracleClient.OracleDataAdapter();
                    break;
                case DatabaseType.OLEDB:
                    this._dbtype = dbType;
                    this._oledbda = new System.Data.OleDb.OleDbDataAdapter();
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
        }
        public NorneniaDBDataAdapter(string commandText, NorneniaDBConnection connection)
        {
            if (connection == null)
            {
                throw new Exception("Wrong connection!!!");
            }
            // Takes the provider from the connection, so the adapter and connection always use the
            // same provider.
            DatabaseType tmpdbtype = connection.DBType;
            // Stored so Fill can copy it back into the select command built by the provider
            // adapter below.
            this._queryString = commandText;
            switch (tmpdbtype)
            {
                case DatabaseType.MSSQL:
                    this._dbtype = tmpdbtype;
                    this._sqlda = new System.Data.SqlClient.SqlDataAdapter(commandText, connection.MSSqlConnection);
                    break;
                case DatabaseType.ORACLE:
                    this._dbtype = tmpdbtype;
                    this._oracleda = new System.Data.OracleClient.OracleDataAdapter(commandText, connection.OracleConnection);
                    break;
                case DatabaseType.OLEDB:
                    this._dbtype = tmpdbtype;
                    this._oledbda = new System.Data.OleDb.OleDbDataAdapter(commandText, connection.OleDbConnection);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
        }
        /// <summary>
        /// Builds a provider select command with empty text; QueryString has to be set before Fill,
        /// which copies it into that command.
        /// </summary>
        public NorneniaDBDataAdapter(NorneniaDBConnection connection)
        {
            if (connection == null)
            {
                throw new Exception("Wrong connection!!!");
            }
            DatabaseType tmpdbtype = connection.DBType;
            switch (tmpdbtype)
            {
                case DatabaseType.MSSQL:
                    this._dbtype = tmpdbtype;
                    // The empty string stands in as select text until Fill writes QueryString over
                    // it.
                    this._sqlda = new System.Data.SqlClient.SqlDataAdapter("", connection.MSSqlConnection);
                    break;
                case DatabaseType.ORACLE:
                    this._dbtype = tmpdbtype;
                    this._oracleda = new System.Data.OracleClient.OracleDataAdapter("", connection.OracleConnection);
                    break;
                case DatabaseType.OLEDB:
                    this._dbtype = tmpdbtype;
                    this._oledbda = new System.Data.OleDb.OleDbDataAdapter("", connection.OleDbConnection);
                    break;
                default:
                    throw new Exception("Unknown database type.");
            }
        }
        /// <summary>
        /// Takes the caller's adapter as is and leaves QueryString null, so QueryString should be
        /// set before Fill.
        /// </summary>
        public NorneniaDBDataAdapter(System.Data.OleDb.OleDbDataAdapter _da)
        {
            this._dbtype = DatabaseType.OLEDB;
            this._oledbda = _da;
        }
        public NorneniaDBDataAdapter(System.Data.SqlClient.SqlDataAdapter _da)
        {
            this._dbtype = DatabaseType.MSSQL;
            this._sqlda = _da;
        }
        public NorneniaDBDataAdapter(System.Data.OracleClient.OracleDataAdapter _da)
        {
            this._dbtype = DatabaseType.ORACLE;
            this._oracleda = _da;
        }
        #endregion

        #region Properties
        #region Db Commands
        /// <summary>
        /// Like the (commandText, connection) constructor, keeps the command's text as QueryString,
        /// which Fill copies into the command.
        /// </summary>
        public NorneniaDBCommand SelectCommand
        {
            get
            {
                return this._selectCommand;
            }
            // The wrapper is stored so the getter returns it, and its inner provider command
            // becomes the adapter's select command; value must not be null, or reading its
            // properties throws.
            set
            {
                switch (this._dbtype)
                {
                    case DatabaseType.MSSQL:
                        this._selectCommand = value;
                        this._sqlda.SelectCommand = value.MSSqlCommand;
                        break;
                    case DatabaseType.ORACLE:
                        this._selectCommand = value;
                        this._oracleda.SelectCommand = value.OracleCommand;
                        break;
                    case DatabaseType.OLEDB:
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
                // Runs after the switch, so QueryString follows the new command's text for every
                // provider, and the next Fill writes that same text back.
                this._queryString = value.CommandText;
            }
        }
        public NorneniaDBCommand InsertCommand
        {
            get
            {
                return this._insertCommand;
            }
            // The provider adapter runs this command for rows in the Added state during Update.
            set
            {
                switch (this._dbtype)
                {
                    case DatabaseType.MSSQL:
                        this._insertCommand = value;
                        this._sqlda.InsertCommand = value.MSSqlCommand;
                        break;
                    case DatabaseType.ORACLE:
                        this._insertCommand = value;
                        this._oracleda.InsertCommand = value.OracleCommand;
                        break;
                    case DatabaseType.OLEDB:
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
            }
        }
        public NorneniaDBCommand UpdateCommand
        {
            get
            {
                return this._updateCommand;
            }
            // The provider adapter runs this command for rows in the Modified state during Update.
            set
            {
                switch (this._dbtype)
                {
                    case DatabaseType.MSSQL:
                        this._updateCommand = value;
                        this._sqlda.UpdateCommand = value.MSSqlCommand;
                        break;
                    case DatabaseType.ORACLE:
                        this._updateCommand = value;
                        this._oracleda.UpdateCommand = value.OracleCommand;
                        break;
                    case DatabaseType.OLEDB:
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
            }
        }
        public NorneniaDBCommand DeleteCommand
        {
            get
            {
                return this._deleteCommand;
            }
            // The provider adapter runs this command for rows in the Deleted state during Update.
            set
            {
                switch (this._dbtype)
                {
                    case DatabaseType.MSSQL:
                        this._deleteCommand = value;
                        this._sqlda.DeleteCommand = value.MSSqlCommand;
                        break;
                    case DatabaseType.ORACLE:
                        this._deleteCommand = value;
                        this._oracleda.DeleteCommand = value.OracleCommand;
                        break;
                    case DatabaseType.OLEDB:
                        break;
                    default:
                        throw new Exception("Unknown database type.");
                }
            }
        }
        #endregion
        #endregion

        #region Methods
        /// <summary>
        /// Sends the DataSet's pending changes through the Insert, Update and Delete commands set
        /// above and returns the number of rows the provider reports as changed.
        /// </summary>
        public int Update(System.Data.DataSet dataSet)
        {
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    return this._sqlda.Update(dataSet);
                case DatabaseType.ORACLE:
                    return this._oracleda.Update(dataSet);
                case DatabaseType.OLEDB:
                    return 0;
                default:
                    throw new Exception("Unknown database type.");
            }
        }
        /// <summary>
        /// Like Update(DataSet) but takes its rows only from the named table of the DataSet.
        /// </summary>
        public int Update(System.Data.DataSet dataSet, string tableName)
        {
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    return this._sqlda.Update(dataSet, tableName);
                case DatabaseType.ORACLE:
                    return this._oracleda.Update(dataSet, tableName);
                case DatabaseType.OLEDB:
                    return 0;
                default:
                    throw new Exception("Unknown database type.");
            }
        }
        /// <summary>
        /// Sends pending changes of a single DataTable and returns the provider's count of rows
        /// changed.
        /// </summary>
        public int Update(System.Data.DataTable dataTable)
        {
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    return this._sqlda.Update(dataTable);
                case DatabaseType.ORACLE:
                    return this._oracleda.Update(dataTable);
                case DatabaseType.OLEDB:
                    return 0;
                default:
                    throw new Exception("Unknown database type.");
            }
        }

        /// <summary>
        /// Returns the parameters of the provider's current select command.
        /// </summary>
        public System.Data.IDataParameter[] GetFillParameters()
        {
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    return this._sqlda.GetFillParameters();
                case DatabaseType.ORACLE:
                    return this._oracleda.GetFillParameters();
                case DatabaseType.OLEDB:
                    return null;
                default:
                    throw new Exception("Unknown database type.");
            }
        }

        /// <summary>
        /// Adds the select result's table and column schema to the DataSet without loading rows and
        /// returns the tables it touched.
        /// </summary>
        public System.Data.DataTable[] FillSchema(System.Data.DataSet dataSet, System.Data.SchemaType schemaType)
        {
            switch (this._dbtype)
            {
                case DatabaseType.MSSQL:
                    return this._sqlda.FillSchema(dataSet, schemaType);
                case DatabaseType.ORACLE:
                    return this._oracleda.FillSchema(dataSet, schemaType);
                case DatabaseType.OLEDB:
                    return null;
                default:
                    throw new Exception("Unknown database type.");
            }
        }
        #endregion

        #region IDataAdapter
        /// <summary>
        /// Returns the provider adapter's own mapping collection, so changes made through it take
        /// effect in later Fill and Update calls.
        /// </summary>
        public ITableMappingCollection TableMappings
        {
            get
            {
                switch (this._dbtype)
                {
                    case DatabaseType.MSSQL:
                        return this._sqlda.TableMappings;
                    case DatabaseType.ORACLE:
                        return this._oracleda.TableMappings;
                    case DatabaseType.OLEDB:
                        return null;
                    default:
                        throw new Exception("Unknown database type.");
                }
            }
        }
        public MissingSchemaAction MissingSchemaAction
        {
            get
            {
                return default(MissingSchemaAction);
            }
            set
            {
                //IGNORED
            }
        }
        public MissingMappingAction MissingMappingAction
        {
            get
            {
                return default(MissingMappingAction);
            }
            set
            {
                // IGNORED
            }
        }
        #endregion
    }
}
