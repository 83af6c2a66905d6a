using System;
using System.Data;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Net;
using System.Net.Sockets;
using Nornenia.Data;
using Xunit;

namespace Nornenia.Data.Tests
{
    public class NorneniaDBCommandTests
    {
        /// <summary>A SQL Server connection string to 127.0.0.1 on a port where nothing listens.</summary>
        static string NoServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "Data Source=127.0.0.1," + port + ";Initial Catalog=archive;Integrated Security=false;User ID=sa;Password=x;Connect Timeout=2";
        }

        [Fact]
        public void SqlServerCommandTakesNamesAndTypesAndFailsWithoutServer()
        {
            var conn = new NorneniaDBConnection(DatabaseType.MSSQL);
            conn.ConnectionString = NoServer();
            var cmd = new NorneniaDBCommand("SELECT * FROM DOCS WHERE ID = :id AND NAME = :name", conn);
            Assert.Equal("SELECT * FROM DOCS WHERE ID = @id AND NAME = @name", cmd.CommandText);
            Assert.Equal(120, cmd.CommandTimeout);

            cmd.AddParameter("id", FieldType.INTEGER);
            cmd.AddParameter("name", FieldType.NVARCHAR, 50);
            cmd.SetParameter("id", 5);
            cmd.SetParameter(1, "report");
            Assert.Equal(SqlDbType.Int, cmd.MSSqlCommand.Parameters["@id"].SqlDbType);
            Assert.Equal(SqlDbType.NVarChar, cmd.MSSqlCommand.Parameters["@name"].SqlDbType);
            Assert.Equal("5", cmd.GetParameterValue("id"));
            Assert.Equal("report", cmd.GetParameterValueEx("name"));
            Assert.True(cmd.Parameters.Contains("name"));
            Assert.Throws<Exception>(() => cmd.AddParameter("cur", FieldType.CURSOR));

            cmd.CommandTextNoReplace = "SELECT '10:30'";
            Assert.Equal("SELECT '10:30'", cmd.CommandText);

            Assert.Throws<SqlException>(() => conn.Open());
            Assert.Equal(ConnectionState.Closed, conn.State);
            // Closed connection: the command reconnects once, then the failure reaches the caller.
            Assert.ThrowsAny<InvalidOperationException>(() => cmd.ExecuteNonQuery());
        }

        [Fact]
        public void OracleCommandNamesParametersByCommandType()
        {
            var conn = new NorneniaDBConnection(DatabaseType.ORACLE);
            var cmd = new NorneniaDBCommand("SELECT * FROM DOCS WHERE ID = :id", conn);
            Assert.Equal("SELECT * FROM DOCS WHERE ID = :id", cmd.CommandText);
            Assert.Equal(0, cmd.CommandTimeout);

            cmd.AddParameter("id", FieldType.BOOLEAN);
            cmd.AddParameter("name", FieldType.VARCHAR, 50);
            cmd.SetParameter("name", "");
            Assert.Equal(OracleType.Int16, cmd.OracleCommand.Parameters[":id"].OracleType);
            Assert.Equal(DBNull.Value, cmd.GetParameterValueEx("name"));

            cmd.CommandText = "ARCHIVE.PKG.GETDOCS";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.AddParameter("docs", FieldType.CURSOR);
            cmd.SetParameterDirection("docs", ParameterDirection.Output);
            Assert.Equal(OracleType.Cursor, cmd.OracleCommand.Parameters["pdocs"].OracleType);
            Assert.True(cmd.Parameters.Contains("docs"));
            Assert.False(cmd.Parameters.Contains("id"));
        }

        [Fact]
        public void AdapterAndUnknownTypes()
        {
            var conn = new NorneniaDBConnection(DatabaseType.MSSQL);
            conn.ConnectionString = NoServer();
            var adapter = new NorneniaDBDataAdapter("SELECT * FROM DOCS", conn) { TypedDataSet = new DataSet(), TableName = "DOCS" };
            Assert.Throws<SqlException>(() => adapter.Fill());
            Assert.Empty(adapter.TypedDataSet.Tables);
            // Built from the type alone, the adapter fills once it has a select command.
            var typed = new NorneniaDBDataAdapter(DatabaseType.MSSQL) { SelectCommand = new NorneniaDBCommand("SELECT * FROM DOCS", conn) };
            Assert.Throws<SqlException>(() => typed.Fill(new DataSet()));

            Assert.Throws<Exception>(() => new NorneniaDBDataAdapter("SELECT 1", null));
            Assert.Throws<Exception>(() => new NorneniaDBConnection().ConnectionString);
            Assert.Throws<Exception>(() => new NorneniaDBConnection(DatabaseType.NONE));
        }
    }
}
