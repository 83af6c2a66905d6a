using System;
using System.IO;
using System.Xml;
using Brabefen.Auditing;
using Xunit;

namespace Brabefen.Auditing.Tests
{
    public class LogConfigurationTests
    {
        const string Sample =
@"<configuration>
  <system.runtime.remoting>
    <application name='NorneniaAuditing'><channels><channel ref='tcp' port='8085' /></channels></application>
  </system.runtime.remoting>
  <log4net>
    <appender name='db' type='Brabefen.Auditing.NorneniaAdoNetAppender'>
      <connectionType value='System.Data.SqlClient.SqlConnection, System.Data, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089' />
      <commandText value='dbo.WriteLog' />
      <protectedConnectionString value='' />
      <commandTimeout value='120' />
    </appender>
    <root><appender-ref ref='db' /></root>
  </log4net>
</configuration>";

        static string WriteSample()
        {
            // Each test gets its own file, so one test's Save never reaches another test's
            // configuration.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
            File.WriteAllText(path, Sample);
            return path;
        }

        [Fact]
        public void ReadsAndChangesTheAuditingServerConfiguration()
        {
            string path = WriteSample();
            var config = new LogConfiguration(path);
            // A SqlConnection connection type is read as Mssql.
            Assert.Equal(DbServer.Mssql, config.DbServer);
            Assert.Equal("dbo", config.TableOwner);
            Assert.Null(config.PackageName);
            Assert.Null(config.ConnectionString);
            Assert.Equal(120, config.CommandTimeout);
            Assert.Equal(8085, config.CommuncationPort);
            // The owner comes from the commandText "dbo.WriteLog", and with no package set,
            // "Search" becomes "dbo.Search".
            Assert.Equal("dbo.Search", config.QualifyProcedureName("Search"));

            config.TableOwner = "own";
            config.PackageName = "pkg";
            config.CommuncationPort = 9000;
            config.ConnectionType = typeof(System.Data.OleDb.OleDbConnection);
            config.ConnectionString = "Data Source=db;Initial Catalog=audit";
            config.Save();
            // Save clears ConfigChanged.
            Assert.False(config.ConfigChanged);

            var reread = new LogConfiguration(path);
            // With owner "own" and package "pkg", "Search" becomes "own.pkg.Search".
            Assert.Equal("own.pkg.Search", reread.QualifyProcedureName("Search"));
            Assert.Equal(9000, reread.CommuncationPort);
            Assert.Equal("Data Source=db;Initial Catalog=audit", reread.ConnectionString);
            // After the switch to OleDbConnection, reading DbServer throws rather than giving a
            // value.
            Assert.Throws<Exception>(() => reread.DbServer);

            reread.PackageName = null;
            Assert.Equal("own.Search", reread.QualifyProcedureName("Search"));
        }

        [Fact]
        public void RejectsBadConfiguration()
        {
            string path = WriteSample();
            var config = new LogConfiguration(path);
            // Ports above 65535 are refused. Setting the port it already has does not mark the
            // configuration changed.
            Assert.Throws<ArgumentOutOfRangeException>(() => config.CommuncationPort = 70000);
            config.CommuncationPort = 8085;
            Assert.False(config.ConfigChanged);

            // Bad values fail only when read, not when the file is loaded: an unqualified
            // procedure name has no owner, and "soon" is no timeout.
            File.WriteAllText(path, Sample.Replace("dbo.WriteLog", "WriteLog").Replace("'120'", "'soon'"));
            config = new LogConfiguration(path);
            Assert.Throws<Exception>(() => config.TableOwner);
            Assert.Throws<Exception>(() => config.CommandTimeout);

            File.WriteAllText(path, "<configuration />");
            // A file without the expected sections fails in the constructor.
            Assert.Throws<Exception>(() => new LogConfiguration(path));
        }

        [Fact]
        public void AddsAndDeletesAppenders()
        {
            string path = WriteSample();
            var config = new LogConfiguration(path);
            var doc = new XmlDocument();
            doc.LoadXml("<appender name='file' type='log4net.Appender.FileAppender' />");
            config.SetAppenderConfig(doc.DocumentElement);
            // Adding the same appender twice leaves a single root reference to it.
            config.SetAppenderConfig(doc.DocumentElement);

            var saved = new XmlDocument();
            saved.Load(path);
            Assert.Equal(1, saved.SelectNodes("configuration/log4net/root/appender-ref[@ref='file']").Count);

            config = new LogConfiguration(path);
            Assert.Equal(2, config.GetAppenders().Count);
            // Deleting an appender removes both its element and its reference under root.
            config.DeleteAppender(config.GetAppenders()[1]);
            saved.Load(path);
            Assert.Null(saved.SelectSingleNode("configuration/log4net/appender[@name='file']"));
            Assert.Null(saved.SelectSingleNode("configuration/log4net/root/appender-ref[@ref='file']"));
        }
    }
}
