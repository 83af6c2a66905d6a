using System;
using System.Data;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.OracleClient;

namespace Nornenia.Data
{
	public class NorneniaDBCommand : MarshalByRefObject, IDbCommand, IDisposable, ScriptSQLCommand
	{
        private const int DefaultTimeout = 120;	// Constant, HardCoded Default Command Timeout Period

        private DatabaseType _dbtype;

		private OleDbCommand	_oledbcommand;	// OLE DB Connection
		private OracleCommand	_oraclecommand;	// Oracle Connection
		private SqlCommand		_sqlcommand;	// MS SQL Connection

		private NorneniaDBParameterCollection _paramcoll;

		private bool _debug = true;

		public SqlCommand MSSqlCommand
		{
			get { return _sqlcommand; }
		}

		public OracleCommand OracleCommand
		{
			get { return _oraclecommand; }
		}

		public OleDbCommand OleDBCommand
		{
			get { return _oledbcommand; }
		}

		#region IDbCommand Implementation

		public string CommandText
		{
			// SQL Server, Oracle and OLE DB are handled here; OLE DB text is kept as given.
			get
			{
				switch(_dbtype)
				{
					case DatabaseType.MSSQL:
						return _sqlcommand.CommandText;

					case DatabaseType.ORACLE:
						return _oraclecommand.CommandText;

					case DatabaseType.OLEDB:
						return _oledbcommand.CommandText;

					default:	throw new Exception("Unknown database type.");
				}
			}
			set
			{
				switch(_dbtype)
				{
					case DatabaseType.MSSQL:
						// SQL Server text has every ':' turned into '@', so ":id" becomes "@id"
						// and one statement can serve both providers; any other colon in the text,
						// such as inside a string literal or a time like '10:30', is rewritten
						// too. Use CommandTextNoReplace to keep colons.
						_sqlcommand.CommandText = (value != null) ? value.Replace(':', '@') : value;
						break;

					case DatabaseType.ORACLE:
						_oraclecommand.CommandText = value;
						break;

					case DatabaseType.OLEDB:
						_oledbcommand.CommandText = value;
						break;

					default:	throw new Exception("Unknown database type.");
				}
			}
		}

		/// <summary>
		/// Sets the text unchanged, with no ':' to '@' rewrite; reading it goes through
		/// CommandText, so the same provider limits apply.
		/// </summary>
		public string CommandTextNoReplace
		{
			get
			{
				return this.CommandText;
			}
			set
			{
				switch(_dbtype)
				{
					case DatabaseType.MSSQL:
						_sqlcommand.CommandText = value;
						break;

					case DatabaseType.ORACLE:
						_oraclecommand.CommandText = value;
						break;

					case DatabaseType.OLEDB:
						_oledbcommand.CommandText = value;
						break;

					default:	throw new Exception("Unknown database type.");
				}
			}
		}

		public int CommandTimeout
		{
			get
			{
				switch(_dbtype)
				{
					case DatabaseType.MSSQL:
						return _sqlcommand.CommandTimeout;

					case DatabaseType.ORACLE:
						// Oracle always reports 0 and ignores assignments, so the timeout here is
						// a no-op for that provider.
						return 0;

					case DatabaseType.OLEDB:
						return _oledbcommand.CommandTimeout;

					default:	throw new Exception("Unknown database type.");
				}
			}
			set
			{
                switch (_dbtype)
                {
                    case DatabaseType.MSSQL:
					    _sqlcommand.CommandTimeout = value;
                        break;

				    case DatabaseType.OLEDB:
					    _oledbcommand.CommandTimeout = value;
					    break;

				    default:    throw new Exception("Unknown database type.");
				    case DatabaseType.ORACLE:
					    // NO-OP
					    break;
				}
			}
		}

		public CommandType CommandType
		{
			get
			{
				switch(_dbtype)
				{
					case DatabaseType.MSSQL:
						return _sqlcommand.CommandType;

					case DatabaseType.ORACLE:
						return _oraclecommand.CommandType;

					case DatabaseType.OLEDB:
						return _oledbcommand.CommandType;

					default:	throw new Exception("Unknown database type.");
				}
			}
			set
			{
				// The wrapper collection is told about stored procedures because Oracle parameter
				// names depend on it (see ConvertToOracleParamName); change CommandType before
				// adding parameters or their names will not match.
				if(_paramcoll != null)
					_paramcoll.IsStoredProcedure = (value == CommandType.StoredProcedure);

				switch(_dbtype)
				{
					case DatabaseType.MSSQL:
						_sqlcommand.CommandType = value;
						break;

					case DatabaseType.ORACLE:
						_oraclecommand.CommandType = value;
						break;

					case DatabaseType.OLEDB:
						_oledbcommand.CommandType = value;
						break;

					default:	throw new Exception("Unknown database type.");
				}
			}
		}

		public IDbConnection Connection
		{
			get
			{
				switch(_dbtype)
				{
					case DatabaseType.MSSQL:
						return _sqlcommand.Connection;

					case DatabaseType.ORACLE:
						return _oraclecommand.Connection;

					case DatabaseType.OLEDB:
						return _oledbcommand.Connection;

					default:	throw new Exception("Unknown database type.");
				}
			}
			set
			{
				NorneniaDBConnection con = (NorneniaDBConnection)value;

				// _dbtype is taken from the connection, so assigning a connection of another type
				// switches this wrapper to that provider and builds a new provider command; text,
				// parameters and transaction set on the earlier command do not carry over.
				_dbtype = con.DBType;

				switch(_dbtype)
				{
					case DatabaseType.MSSQL:
						_sqlcommand = new SqlCommand();
						_sqlcommand.Connection = con.MSSqlConnection;
						// The stored-procedure flag is read from this.CommandType, which
						// dispatches on the _dbtype just set, so the new provider command must be
						// created first or the getter dereferences null.
						_paramcoll = new NorneniaDBParameterCollection(_sqlcommand.Parameters, (this.CommandType == CommandType.StoredProcedure));
						break;

					case DatabaseType.ORACLE:
						_oraclecommand = new OracleCommand();
						_oraclecommand.Connection = con.OracleConnection;
						_paramcoll = new NorneniaDBParameterCollection(_oraclecommand.Parameters, (this.CommandType == CommandType.StoredProcedure));
						break;

					case DatabaseType.OLEDB:
						_oledbcommand = new OleDbCommand();
						_oledbcommand.Connection = con.OleDbConnection;
						_paramcoll = new NorneniaDBParameterCollection(_oledbcommand.Parameters, (this.CommandType == CommandType.StoredProcedure));
						break;

					default:	throw new Exception("Unknown database type.");
				}

                // Every new connection resets the timeout to DefaultTimeout seconds on SQL Server;
                // the Oracle setter ignores the value and OLE DB takes it as given.
                this.CommandTimeout = NorneniaDBCommand.DefaultTimeout;
			}
		}

		public NorneniaDBParameterCollection Parameters
		{
			get { return _paramcoll; }
		}

		/// <summary>
		/// The explicit interface member hands back the provider's own collection, bypassing the
		/// NorneniaDBParameterCollection naming rules.
		/// </summary>
		IDataParameterCollection IDbCommand.Parameters
		{
			get
			{
				switch(_dbtype)
				{
					case DatabaseType.MSSQL:
						return _sqlcommand.Parameters;

					case DatabaseType.ORACLE:
						return _oraclecommand.Parameters;

					case DatabaseType.OLEDB:
						return _oledbcommand.Parameters;

					default:	throw new Exception("Unknown database type.");
				}
			}
		}

		public IDbTransaction Transaction
		{
			get
			{
				switch(_dbtype)
				{
					case DatabaseType.MSSQL:
						return _sqlcommand.Transaction;

					case DatabaseType.ORACLE:
						return _oraclecommand.Transaction;

					case DatabaseType.OLEDB:
						return _oledbcommand.Transaction;

					default:	throw new Exception("Unknown database type.");
				}
			}
			set
			{
				switch(_dbtype)
				{
					case DatabaseType.MSSQL:
						// The cast requires a transaction of the provider type that matches
						// _dbtype; null passes through the cast and clears the transaction.
						_sqlcommand.Transaction = (SqlTransaction)value;
						break;

					case DatabaseType.ORACLE:
						_oraclecommand.Transaction = (OracleTransaction)value;
						break;

					case DatabaseType.OLEDB:
						_oledbcommand.Transaction = (OleDbTransaction)value;
						break;

					default:	throw new Exception("Unknown database type.");
				}
			}
		}

		public UpdateRowSource UpdatedRowSource
		{
			get
			{
				switch(_dbtype)
				{
					case DatabaseType.MSSQL:
						return _sqlcommand.UpdatedRowSource;

					case DatabaseType.ORACLE:
						return _oraclecommand.UpdatedRowSource;

					case DatabaseType.OLEDB:
						return _oledbcommand.UpdatedRowSource;

					default:	throw new Exception("Unknown database type.");
				}
			}
			set
			{
				switch(_dbtype)
				{
					case DatabaseType.MSSQL:
						_sqlcommand.UpdatedRowSource = value;
						break;

					case DatabaseType.ORACLE:
						_oraclecommand.UpdatedRowSource = value;
						break;

					case DatabaseType.OLEDB:
						_oledbcommand.UpdatedRowSource = value;
						break;

					default:	throw new Exception("Unknown database type.");
				}
			}
		}

        /// <summary>
        /// A command built this way has no provider command until Connection is set; until then
        /// every member that dispatches on the provider fails.
        /// </summary>
        public NorneniaDBCommand() : this(false) { }

        public NorneniaDBCommand(bool debug)
        {
            _debug = debug;
        }

		public NorneniaDBCommand(NorneniaDBConnection conn, bool debug)
            : this(debug)
		{
			Connection = conn;
		}

        public NorneniaDBCommand(string cmdtext, NorneniaDBConnection conn, bool debug)
            : this(debug)
        {
            Connection = conn;
            CommandText = cmdtext;
        }

        public NorneniaDBCommand(string cmdtext, NorneniaDBConnection conn)
            : this(cmdtext, conn, false) { }

		public NorneniaDBCommand(string cmdtext, NorneniaDBConnection conn, IDbTransaction transaction, bool debug)
            : this(debug)
		{
			Connection = conn;
			CommandText = cmdtext;
			Transaction = transaction;
		}

		/// <summary>
		/// The log flag only writes when the command was built with debug on, because LogParams
		/// checks _debug for each line.
		/// </summary>
		public int ExecuteNonQuery(bool log)
		{
			if(log)
				LogParams();

			return ExecuteNonQuery();
		}

		public NorneniaDBDataReader ExecuteReader(bool log)
		{
			if(log)
				LogParams();

			return ExecuteReader();
		}

		public object ExecuteScalar(bool log)
		{
			if(log)
				LogParams();

			return ExecuteScalar();
		}

		public NorneniaDBDataReader ExecuteReader(CommandBehavior cb, bool log)
		{
			if (log)
				LogParams();

			return ExecuteReader(cb);
		}

		/// <summary>
		/// Writes the text and each parameter as " - name-&gt;DbType-&gt;value"; it runs before
		/// execution, so output parameters show their values prior to the call.
		/// </summary>
		private void LogParams()
		{
			switch(_dbtype)
			{
				case DatabaseType.MSSQL:
                    if (_debug)
						Trace.WriteLine("CommandText:");
					if (_debug)
						Trace.WriteLine(_sqlcommand.CommandText);
					if (_debug)
						Trace.WriteLine("Parameters:");

					for(int i = 0; i < _sqlcommand.Parameters.Count; i++)
					{
						if (_debug)
							Trace.WriteLine(" - " + _sqlcommand.Parameters[i].ParameterName + "->" + _sqlcommand.Parameters[i].DbType + "->" + _sqlcommand.Parameters[i].Value);
					}
					break;

				case DatabaseType.ORACLE:
					if (_debug)
						Trace.WriteLine("CommandText:");
					if (_debug)
						Trace.WriteLine(_oraclecommand.CommandText);
					if (_debug)
						Trace.WriteLine("Parameters:");

					for(int i = 0; i < _oraclecommand.Parameters.Count; i++)
					{
						if (_debug)
							Trace.WriteLine(" - " + _oraclecommand.Parameters[i].ParameterName + "->" + _oraclecommand.Parameters[i].DbType + "->" + _oraclecommand.Parameters[i].Value);
					}
					break;

				case DatabaseType.OLEDB:
					if (_debug)
						Trace.WriteLine("CommandText:");
					if (_debug)
						Trace.WriteLine(_oledbcommand.CommandText);
					if (_debug)
						Trace.WriteLine("Parameters:");

					for(int i = 0; i < _oledbcommand.Parameters.Count; i++)
					{
						if (_debug)
							Trace.WriteLine(" - " + _oledbcommand.Parameters[i].ParameterName + "->" + _oledbcommand.Parameters[i].DbType + "->" + _oledbcommand.Parameters[i].Value);
					}
					break;
			}
		}

		/// <summary>
		/// Through IDbCommand these readers always return null; callers must use the public
		/// overloads that return NorneniaDBDataReader.
		/// </summary>
		IDataReader IDbCommand.ExecuteReader()
		{
			return null;
		}

		IDataReader IDbCommand.ExecuteReader(CommandBehavior cb)
		{
			return null;
		}

		// TAP103 - BEGIN private methods to handle reconnect

		// An invalid operation on an open connection (a pending transaction, an open reader) is not
		// a lost connection: reconnecting would roll the transaction back or kill the reader and run
		// the command outside it, so the error goes to the caller.
		private static bool IsOpen(IDbConnection connection)
		{
			return connection != null && connection.State == ConnectionState.Open;
		}

		private void ReconnectMSSQL()
		{
			// Failures are swallowed so the caller's retry runs and reports the real error; Close
			// on a connection already closed does not throw.
			try
			{
				_sqlcommand.Connection.Close();
				_sqlcommand.Connection.Open();
			}
			catch(Exception ex)
			{
				if (_debug)
					Trace.WriteLine("Reconnect failed: " + ex.Message);
			}
		}

		private int ExecuteMSSQLNonQuery()
		{
			SqlCommand cmd;

			try
			{
				return _sqlcommand.ExecuteNonQuery();
			}
			catch(SqlException sqlex)
			{
				// Only SqlException number 11 is treated as a dropped connection. After
				// reconnecting, "SELECT 1" probes the link; if that also fails with 11 a second
				// reconnect is made, any other error is thrown. The original command then runs
				// once more and any failure from it reaches the caller.
				if(sqlex.Number == 11)
				{
					ReconnectMSSQL();
					try
					{
						cmd = new SqlCommand();
						// The probe shares the connection but not the transaction, so it runs
						// outside any transaction set on this command.
						cmd.Connection = _sqlcommand.Connection;
						cmd.CommandText = "SELECT 1";
						cmd.ExecuteNonQuery();
					}
					catch(SqlException ex)
					{
						if(ex.Number == 11)
						{
							ReconnectMSSQL();
						}
						else
						{
							// Rethrowing with "throw ex" resets the stack trace to this line.
							throw ex;
						}
					}
					return _sqlcommand.ExecuteNonQuery();
                }
                else
                {
					throw sqlex;
				}
			}
			catch(InvalidOperationException ex)
			{
				if (IsOpen(_sqlcommand.Connection))
					throw;

				if (_debug)
					Trace.WriteLine("Exception: " + ex.Message + "\nTrying reconnect ...");

				ReconnectMSSQL();
				return _sqlcommand.ExecuteNonQuery();
			}
		}

		private NorneniaDBDataReader ExecuteMSSQLReader()
        {
            SqlCommand cmd;

			try
			{
				return new NorneniaDBDataReader(_sqlcommand.ExecuteReader());
			}
			catch(SqlException sqlex)
			{
				if(sqlex.Number == 11)
				{
					ReconnectMSSQL();
					try
					{
						cmd = new SqlCommand();
						cmd.Connection = _sqlcommand.Connection;
						cmd.CommandText = "SELECT 1";
						cmd.ExecuteNonQuery();
					}
					catch(SqlException ex)
					{
						if(ex.Number == 11)
						{
							ReconnectMSSQL();
						}
						else
						{
							throw ex;
						}
					}
					return new NorneniaDBDataReader(_sqlcommand.ExecuteReader());
				}
				else
				{
					throw sqlex;
				}
			}
			catch(InvalidOperationException ex)
			{
				if (IsOpen(_sqlcommand.Connection))
					throw;

				if (_debug)
					Trace.WriteLine("Exception: " + ex.Message + "\nTrying reconnect ...");

				ReconnectMSSQL();
				return new NorneniaDBDataReader(_sqlcommand.ExecuteReader());
			}
		}

		private NorneniaDBDataReader ExecuteMSSQLReader(CommandBehavior cb)
		{
			SqlCommand cmd;

			try
			{
				return new NorneniaDBDataReader(_sqlcommand.ExecuteReader(cb));
			}
			catch(SqlException sqlex)
			{
				if(sqlex.Number == 11)
				{
					ReconnectMSSQL();
					try
					{
						cmd = new SqlCommand();
						cmd.Connection = _sqlcommand.Connection;
						cmd.CommandText = "SELECT 1";
						cmd.ExecuteNonQuery();
					}
					catch(SqlException ex)
					{
						if(ex.Number == 11)
						{
							ReconnectMSSQL();
						}
						else
						{
							throw ex;
						}
					}
					return new NorneniaDBDataReader(_sqlcommand.ExecuteReader(cb));
				}
				else
				{
					throw sqlex;
				}
			}
			catch(InvalidOperationException ex)
			{
				if (IsOpen(_sqlcommand.Connection))
					throw;

				if (_debug)
					Trace.WriteLine("Exception: " + ex.Message + "\nTrying reconnect ...");

				ReconnectMSSQL();
				return new NorneniaDBDataReader(_sqlcommand.ExecuteReader(cb));
			}
		}

		private object ExecuteMSSQLScalar()
		{
			SqlCommand cmd;

			try
			{
				return _sqlcommand.ExecuteScalar();
			}
			catch(SqlException sqlex)
			{
				if(sqlex.Number == 11)
				{
					ReconnectMSSQL();
					try
					{
						cmd = new SqlCommand();
						cmd.Connection = _sqlcommand.Connection;
						cmd.CommandText = "SELECT 1";
						cmd.ExecuteNonQuery();
					}
					catch(SqlException ex)
					{
						if(ex.Number == 11)
						{
							ReconnectMSSQL();
						}
						else
						{
							throw ex;
						}
					}
					return _sqlcommand.ExecuteScalar();
				}
				else
				{
					throw sqlex;
				}
			}
			catch(InvalidOperationException ex)
			{
				if (IsOpen(_sqlcommand.Connection))
					throw;

				if (_debug)
					Trace.WriteLine("Exception: " + ex.Message + "\nTrying reconnect ...");

				ReconnectMSSQL();
				return _sqlcommand.ExecuteScalar();
			}
		}

		private void ReconnectOracle()
		{
			try
			{
				_oraclecommand.Connection.Close();
				_oraclecommand.Connection.Open();
			}
			catch(Exception ex)
			{
				if (_debug)
					Trace.WriteLine("Reconnect failed: " + ex.Message);
			}
		}

		private int ExecuteOracleNonQuery()
		{
			try
			{
				return _oraclecommand.ExecuteNonQuery();
			}
			catch(OracleException oex)
			{
				// 12571 code here indicates a connection problem
				if(oex.Code == 12571)
				{
					ReconnectOracle();
					return _oraclecommand.ExecuteNonQuery();
				}
				else
				{
					throw oex;
				}
			}
			catch(InvalidOperationException iex)
			{
				if (IsOpen(_oraclecommand.Connection))
					throw;

				if (_debug)
					Trace.WriteLine("Exception: " + iex.Message + "\nTrying reconnect ...");

				ReconnectOracle();
				return _oraclecommand.ExecuteNonQuery();
			}
		}

		private NorneniaDBDataReader ExecuteOracleReader()
		{
			try
			{
				return new NorneniaDBDataReader(_oraclecommand.ExecuteReader());
			}
			catch(OracleException oex)
			{
				// 12571 code here indicates a connection problem
				if(oex.Code == 12571)
				{
					if (_debug)
						Trace.WriteLine("Trying reconnect ...");

					ReconnectOracle();
					return new NorneniaDBDataReader(_oraclecommand.ExecuteReader());
				}
				else
				{
					throw oex;
				}
			}
			catch(InvalidOperationException iex)
			{
				if (IsOpen(_oraclecommand.Connection))
					throw;

				if (_debug)
					Trace.WriteLine("Exception: " + iex.Message + "\nTrying reconnect ...");

				if (_debug)
					Trace.WriteLine("Trying reconnect ...");

				ReconnectOracle();
				return new NorneniaDBDataReader(_oraclecommand.ExecuteReader());
			}
		}

		private NorneniaDBDataReader ExecuteOracleReader(CommandBehavior cb)
		{
			try
			{
				return new NorneniaDBDataReader(_oraclecommand.ExecuteReader(cb));
			}
			catch(OracleException oex)
			{
				// 12571 code here indicates a connection problem
				if(oex.Code == 12571)
				{
					if (_debug)
						Trace.WriteLine("Trying reconnect ...");

					ReconnectOracle();
					return new NorneniaDBDataReader(_oraclecommand.ExecuteReader(cb));
				}
				else
				{
					throw oex;
				}
			}
			catch(InvalidOperationException iex)
			{
				if (IsOpen(_oraclecommand.Connection))
					throw;

				if (_debug)
					Trace.WriteLine("Exception: " + iex.Message + "\nTrying reconnect ...");

				ReconnectOracle();
				return new NorneniaDBDataReader(_oraclecommand.ExecuteReader(cb));
			}
		}

		private object ExecuteOracleScalar()
		{
			try
			{
				return _oraclecommand.ExecuteScalar();
			}
			catch(OracleException oex)
			{
				// 12571 code here indicates a connection problem
				if(oex.Code == 12571)
				{
					ReconnectOracle();
					return _oraclecommand.ExecuteScalar();
				}
				else
				{
					throw oex;
				}
			}
			catch(InvalidOperationException iex)
			{
				if (IsOpen(_oraclecommand.Connection))
					throw;

				if (_debug)
					Trace.WriteLine("Exception: " + iex.Message + "\nTrying reconnect ...");

				ReconnectOracle();
				return _oraclecommand.ExecuteScalar();
			}
		}

		/// <summary>
		/// OLE DB has no reconnect or retry; errors pass straight to the caller.
		/// </summary>
		private int ExecuteOLEDBNonQuery()
		{
			try
			{
				return _oledbcommand.ExecuteNonQuery();
			}
			catch(OleDbException ex)
			{
				throw ex;
			}
		}

		private NorneniaDBDataReader ExecuteOLEDBReader()
		{
			try
			{
				return new NorneniaDBDataReader(_oledbcommand.ExecuteReader());
			}
			catch(OleDbException ex)
			{
				throw ex;
			}
		}

		private NorneniaDBDataReader ExecuteOLEDBReader(CommandBehavior cb)
		{
			try
			{
				return new NorneniaDBDataReader(_oledbcommand.ExecuteReader(cb));
			}
			catch(OleDbException ex)
			{
				throw ex;
			}
		}

		private object ExecuteOLEDBScalar()
		{
			try
			{
				return _oledbcommand.ExecuteScalar();
			}
			catch(OleDbException ex)
			{
				throw ex;
			}
		}

		// TAP103 - END ExecuteNonQuery(), ExecuteReader(), ExecuteReader(CommandBehavior), ExecuteScalar()

		public NorneniaDBDataReader Execute()
		{
			return this.ExecuteReader();
		}

		public int ExecuteNonQuery()
		{
			switch(_dbtype)
			{
				case DatabaseType.MSSQL:
					return ExecuteMSSQLNonQuery();

				case DatabaseType.ORACLE:
					return ExecuteOracleNonQuery();

				case DatabaseType.OLEDB:
					return ExecuteOLEDBNonQuery();

				default:	throw new Exception("Unknown database type.");
			}
		}

		public NorneniaDBDataReader ExecuteReader()
		{
			switch(_dbtype)
			{
				case DatabaseType.MSSQL:
					return ExecuteMSSQLReader();

				case DatabaseType.ORACLE:
					return ExecuteOracleReader();

				case DatabaseType.OLEDB:
					return ExecuteOLEDBReader();

				default:	throw new Exception("Unknown database type.");
			}
		}

		public NorneniaDBDataReader ExecuteReader(CommandBehavior cb)
		{
			switch(_dbtype)
			{
				case DatabaseType.MSSQL:
					return ExecuteMSSQLReader(cb);

				case DatabaseType.ORACLE:
					return ExecuteOracleReader(cb);

				case DatabaseType.OLEDB:
					return ExecuteOLEDBReader(cb);

				default:	throw new Exception("Unknown database type.");
			}
		}

		public object ExecuteScalar()
		{
			switch(_dbtype)
			{
				case DatabaseType.MSSQL:
					return ExecuteMSSQLScalar();

				case DatabaseType.ORACLE:
					return ExecuteOracleScalar();

				case DatabaseType.OLEDB:
					return ExecuteOLEDBScalar();
		
				default:	throw new Exception("Unknown database type.");
			}
		}

		public System.Xml.XmlReader ExecuteXmlReader()
		{
			switch(_dbtype)
			{
				case DatabaseType.MSSQL:
					return _sqlcommand.ExecuteXmlReader();

				case DatabaseType.ORACLE:
					throw new NotSupportedException();

				case DatabaseType.OLEDB:
					throw new NotSupportedException();

				default:	throw new Exception("Unknown database type.");
			}
		}

		public void Cancel()
		{
			switch(_dbtype)
			{
				case DatabaseType.MSSQL:
					_sqlcommand.Cancel();
					break;

				case DatabaseType.ORACLE:
					_oraclecommand.Cancel();
					break;

				case DatabaseType.OLEDB:
					_oledbcommand.Cancel();
					break;

				default:	throw new Exception("Unknown database type.");
			}
		}

		public IDbDataParameter CreateParameter()
		{
			switch(_dbtype)
			{
				case DatabaseType.MSSQL:
					return _sqlcommand.CreateParameter();

				case DatabaseType.ORACLE:
					return _oraclecommand.CreateParameter();

				case DatabaseType.OLEDB:
					return _oledbcommand.CreateParameter();

				default:	throw new Exception("Unknown database type.");
			}
		}

		public void Prepare()
		{
			switch(_dbtype)
			{
				case DatabaseType.MSSQL:
					_sqlcommand.Prepare();
					break;

				case DatabaseType.ORACLE:
					_oraclecommand.Prepare();
					break;

				case DatabaseType.OLEDB:
					_oledbcommand.Prepare();
					break;

				default:	throw new Exception("Unknown database type.");
			}
		}

		public void Dispose()
		{
			if(_oledbcommand != null)
				_oledbcommand.Dispose();

			if(_oraclecommand != null)
				_oraclecommand.Dispose();

			if(_sqlcommand != null)
				_sqlcommand.Dispose();

			// The wrapper holds no unmanaged resources itself; only the provider commands that
			// were created are disposed, and the connection stays open.
			GC.SuppressFinalize(this);
		}

		#endregion // IDbCommand Implementation

		#region ScriptSQLCommand Implementation

		public void SetParameter(int i, object param)
		{
			switch(_dbtype)
			{
				case DatabaseType.MSSQL:
					// Index i is the position in the provider's collection, so it follows the
					// order parameters were added.
					_sqlcommand.Parameters[i].Value = param;
					break;

				case DatabaseType.ORACLE:
					// For Oracle AnsiString parameters, null or a value whose text is empty is
					// stored as DBNull, so "" becomes NULL; other types keep the value as given,
					// including null.
					if(_oraclecommand.Parameters[i].DbType == System.Data.DbType.AnsiString)
					{
						if(param == null || param.ToString() == String.Empty)
						{
							_oraclecommand.Parameters[i].Value = System.DBNull.Value;
						}
						else
						{
							_oraclecommand.Parameters[i].Value = param;
						}
					}
					else
					{
						_oraclecommand.Parameters[i].Value = param;
					}
					break;

				case DatabaseType.OLEDB:
					// We need a new case for OLEDB as the Parameters for it
					// are defined differently from MS-SQL and Oracle
					_oledbcommand.Parameters[i].Value = param;
					break;

				default:
					throw new Exception("Unknown database type.");
			}
		}

		public void SetParameter(string name, object param)
		{
			string paramname;

			switch(_dbtype)
			{
				case DatabaseType.MSSQL:
					paramname = ConvertToMSSQLParamName(name);
 					_sqlcommand.Parameters[paramname].Value = param;
					break;

				case DatabaseType.ORACLE:
					// The Oracle name depends on the current CommandType, so it must be the same
					// as when the parameter was added or the lookup by name fails.
					paramname = ConvertToOracleParamName(name, (CommandType == CommandType.StoredProcedure));
					if (_oraclecommand.Parameters[paramname].DbType == System.Data.DbType.AnsiString)
					{
						if (param == null || param.ToString() == String.Empty)
						{
							_oraclecommand.Parameters[paramname].Value = System.DBNull.Value;
						}
						else
						{
							_oraclecommand.Parameters[paramname].Value = param;
						}
					}
					else
					{
					_oraclecommand.Parameters[paramname].Value = param;
					}
					break;

				case DatabaseType.OLEDB:
					// OLE DB parameters are positional, so setting by name is refused; use
					// SetParameter(int, object).
					throw new Exception("DatabaseType.OLEDB !!!");	// Named parameters are not supported for OLE DB.

				default:
					throw new Exception("Unknown database type.");
			}
		}

		public string GetParameterValue(string name)
		{
			string paramname;

			switch(_dbtype)
			{
				case DatabaseType.MSSQL:
					paramname = ConvertToMSSQLParamName(name);
  					// Throws if the value is null; DBNull becomes an empty string.
  					// GetParameterValueEx returns the raw value instead.
  					return _sqlcommand.Parameters[paramname].Value.ToString();

				case DatabaseType.ORACLE:
					paramname = ConvertToOracleParamName(name, (CommandType == CommandType.StoredProcedure));
					return _oraclecommand.Parameters[paramname].Value.ToString();

				case DatabaseType.OLEDB:
					paramname = ConvertToOLEDBParamName(name);
					return _oledbcommand.Parameters[paramname].Value.ToString();

				default:	throw new Exception("Unknown database type.");
			}
		}

		public object GetParameterValueEx(string name)
		{
			string paramname;
			switch(_dbtype)
			{
				case DatabaseType.MSSQL:		paramname = ConvertToMSSQLParamName(name); return _sqlcommand.Parameters[paramname].Value;
				case DatabaseType.ORACLE:		paramname = ConvertToOracleParamName(name, (CommandType == CommandType.StoredProcedure)); return _oraclecommand.Parameters[paramname].Value;
				case DatabaseType.OLEDB:		paramname = ConvertToOLEDBParamName(name); return _oledbcommand.Parameters[paramname].Value;
				default:	throw new Exception("Unknown database type.");
			}
		}

		public void SetParameterDirection(string ParameterName, ParameterDirection direction)
		{
			string paramname;

			switch(_dbtype)
			{
				case DatabaseType.MSSQL:
					paramname = ConvertToMSSQLParamName(ParameterName);
					_sqlcommand.Parameters[paramname].Direction = direction;
					break;

				case DatabaseType.ORACLE:
					paramname = ConvertToOracleParamName(ParameterName, (CommandType == CommandType.StoredProcedure));
					_oraclecommand.Parameters[paramname].Direction = direction;
					break;

				case DatabaseType.OLEDB:
					paramname = ConvertToOLEDBParamName(ParameterName);
					_oledbcommand.Parameters[paramname].Direction = direction;
					break;

				default:	throw new Exception("Unknown database type.");
			}
		}

		public void SetParameterDirection(int i, ParameterDirection direction)
		{
			switch(_dbtype)
			{
				case DatabaseType.MSSQL:
					_sqlcommand.Parameters[i].Direction = direction;
					break;

				case DatabaseType.ORACLE:
					_oraclecommand.Parameters[i].Direction = direction;
					break;

				case DatabaseType.OLEDB:
					_oledbcommand.Parameters[i].Direction = direction;
					break;

				default:	throw new Exception("Unknown database type.");
			}
		}

		#region AddParameter()

		public void AddParameter(string name, FieldType paramtype, int size, string srcColumn)
		{
			string paramname;

			switch(_dbtype)
			{
				case DatabaseType.MSSQL:
					paramname = ConvertToMSSQLParamName(name);
					SqlDbType msparamtype = GetMSSQLDbType(paramtype);
					SqlParameter msparam = _sqlcommand.Parameters.Add(paramname, msparamtype, size, srcColumn);
					// Every added parameter is marked nullable on all providers.
					msparam.IsNullable = true;
					break;

				case DatabaseType.ORACLE:
					paramname = ConvertToOracleParamName(name, (CommandType == CommandType.StoredProcedure));
					OracleType oraparamtype = GetOracleType(paramtype);
					OracleParameter oraparam = _oraclecommand.Parameters.Add(paramname, oraparamtype, size, srcColumn);
					oraparam.IsNullable = true;
					break;

				case DatabaseType.OLEDB:
					paramname = ConvertToOLEDBParamName(name);
					OleDbType oleparamtype = GetOLEDBType(paramtype);
					// Each OLE DB parameter is added under the caller's name, but only the order
					// of calls binds values to placeholders.
					OleDbParameter oleparam = _oledbcommand.Parameters.Add(paramname, oleparamtype, size, srcColumn);
					oleparam.IsNullable = true;
					break;

				default:	throw new Exception("Unknown database type.");
			}
		}

		public void AddParameter(string name, FieldType paramtype, int size)
		{
			string paramname;

			switch(_dbtype)
			{
				case DatabaseType.MSSQL:
					paramname = ConvertToMSSQLParamName(name);
					SqlDbType msparamtype = GetMSSQLDbType(paramtype);
					SqlParameter msparam = _sqlcommand.Parameters.Add(paramname, msparamtype, size);
					msparam.IsNullable = true;
					break;

				case DatabaseType.ORACLE:
					paramname = ConvertToOracleParamName(name, (CommandType == CommandType.StoredProcedure));
					OracleType oraparamtype = GetOracleType(paramtype);
					OracleParameter oraparam = _oraclecommand.Parameters.Add(paramname, oraparamtype, size);
					oraparam.IsNullable = true;
					break;

				case DatabaseType.OLEDB:
					paramname = ConvertToOLEDBParamName(name);
					OleDbType oleparamtype = GetOLEDBType(paramtype);
					OleDbParameter oleparam = _oledbcommand.Parameters.Add(paramname, oleparamtype, size);
					oleparam.IsNullable = true;
					break;

				default:	throw new Exception("Unknown database type.");
			}
		}

		public void AddParameter(string name, FieldType paramtype)
		{
			string paramname;

			switch(_dbtype)
			{
				case DatabaseType.MSSQL:
					paramname = ConvertToMSSQLParamName(name);
					SqlDbType msparamtype = GetMSSQLDbType(paramtype);
					SqlParameter msparam = _sqlcommand.Parameters.Add(paramname, msparamtype);
					msparam.IsNullable = true;
					break;

				case DatabaseType.ORACLE:
					paramname = ConvertToOracleParamName(name, (CommandType == CommandType.StoredProcedure));
					OracleType oraparamtype = GetOracleType(paramtype);
					OracleParameter oraparam = _oraclecommand.Parameters.Add(paramname, oraparamtype);
					oraparam.IsNullable = true;
					break;

				case DatabaseType.OLEDB:
					paramname = ConvertToOLEDBParamName(name);
					OleDbType oleparamtype = GetOLEDBType(paramtype);
					OleDbParameter oleparam = _oledbcommand.Parameters.Add(paramname, oleparamtype);
					oleparam.IsNullable = true;
					break;

				default:	throw new Exception("Unknown database type.");
			}
		}

		#endregion AddParameter()

		#endregion ScriptSQLCommand Implementation

		#region Utility Functions

		internal static SqlDbType GetMSSQLDbType(FieldType ftype)
		{
			switch(ftype)
			{
				case FieldType.INTEGER:		return SqlDbType.Int;
				case FieldType.LONGINT:		return SqlDbType.BigInt;
				case FieldType.FLOAT:		return SqlDbType.Float;
				case FieldType.BOOLEAN:		return SqlDbType.Bit;
				case FieldType.VARCHAR:		return SqlDbType.VarChar;
				case FieldType.DATE:		return SqlDbType.DateTime;
				case FieldType.TEXT:		return SqlDbType.Text;
				case FieldType.SMALLINT:	return SqlDbType.SmallInt;
				case FieldType.CHAR:		return SqlDbType.Char;
				case FieldType.SMALLDATE:	return SqlDbType.SmallDateTime;
				case FieldType.NVARCHAR:	return SqlDbType.NVarChar;
				case FieldType.NCHAR:		return SqlDbType.NChar;
				default:	throw new Exception("Unknown data type.");
			}
		}

		internal static OracleType GetOracleType(FieldType ftype)
		{
			switch(ftype)
			{
				case FieldType.INTEGER:		return OracleType.Int32;
				case FieldType.LONGINT:		return OracleType.Number;
				case FieldType.FLOAT:		return OracleType.Float;
				// Oracle has no boolean type here, so BOOLEAN maps to Int16 and callers pass 0 or
				// 1.
				case FieldType.BOOLEAN:		return OracleType.Int16;
				case FieldType.VARCHAR:		return OracleType.VarChar;
				case FieldType.DATE:		return OracleType.DateTime;
				case FieldType.TEXT:		return OracleType.LongVarChar;
				case FieldType.SMALLINT:	return OracleType.Int16;
				case FieldType.CHAR:		return OracleType.Char;
				case FieldType.SMALLDATE:	return OracleType.DateTime;
				// CURSOR is mapped only for Oracle; the SQL Server and OLE DB maps throw for it,
				// and OLE DB also throws for NVARCHAR and NCHAR.
				case FieldType.CURSOR:		return OracleType.Cursor;
				case FieldType.NVARCHAR:	return OracleType.NVarChar;
				case FieldType.NCHAR:		return OracleType.NChar;
				default:	throw new Exception("Unknown data type.");
			}
		}

		internal static OleDbType GetOLEDBType(FieldType ftype)
		{
			switch(ftype)
			{
				case FieldType.INTEGER:		return OleDbType.Integer;
				case FieldType.LONGINT:		return OleDbType.BigInt;
				case FieldType.FLOAT:		return OleDbType.Double;
				case FieldType.BOOLEAN:		return OleDbType.Boolean;
				case FieldType.VARCHAR:		return OleDbType.VarChar;
				case FieldType.DATE:		return OleDbType.Date;
				case FieldType.TEXT:		return OleDbType.LongVarChar;
				case FieldType.SMALLINT:	return OleDbType.SmallInt;
				case FieldType.CHAR:		return OleDbType.Char;
				case FieldType.SMALLDATE:	return OleDbType.Date;
				default:	throw new Exception("Unknown data type.");
			}
		}

		#endregion // Utility Functions

		#region Parameter Name Conversion

		/// <summary>
		/// Current implementation of Parameter naming conventions.
		/// </summary>
		internal static string ConvertToOracleParamName(string pname, bool storedprocedure)
		{
			// NOTE: Oracle convention dictates that a ':' be prepended to non-stored proc parameters.

			if (storedprocedure)
			{
				// Stored-procedure parameters take a 'p' prefix, so "id" binds to procedure
				// argument "pid"; plain statements use ":id".
				return "p" + pname;
			}
			else
			{
				return ":" + pname;
			}
		}

		internal static string ConvertToMSSQLParamName(string pname)
		{
			// NOTE: Microsoft SQL convention dictates that a '@' be prepended to parameters.

			return "@" + pname;
		}

		internal static string ConvertToOLEDBParamName(string pname)
		{
			// NOTE: OLE DB uses positional parameters: the "?" placeholders bind in the order the
			// parameters were added, and the name only finds the parameter for the caller.
			
			return pname;
		}

		#endregion // Parameter Name Conversion

        // End of file.
    }
}
