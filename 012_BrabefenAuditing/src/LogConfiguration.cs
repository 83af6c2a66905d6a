/*
 * Loads an application configuration XML file, finds its log4net section and the one appender of a
 * fixed type, and reads and writes database and remoting settings in that DOM. Every property
 * re-runs its XPath query on each access, so only the document itself is cached. Setters change
 * the in-memory document and raise the dirty flag, most only when the value differs. Nothing
 * reaches disk until Save, except through SetAppenderConfig and DeleteAppender, which save at
 * once. Missing sections or attributes throw plain Exceptions whose message starts with "Invalid
 * configuration".
 */
using System;
using System.Text;
using System.Xml;
using System.Security.Cryptography;

namespace Brabefen.Auditing
{
	/// <summary>
	/// Specifies a database server type selection for a logger implementation.
	/// </summary>
	public enum DbServer
	{
		Mssql,
		Oracle
	}

	/// <summary>
	/// Represents a logging configuration.
	/// </summary>
    public class LogConfiguration
	{
        /// <summary>
        /// Thrown by TableOwner and PackageName when the commandText value has no dot, so no owner
        /// can be split off.
        /// </summary>
        private const string ErrorInvalidCommandText =
            @"Invalid configuration: the command text is not in the expected format. " +
            @"The expected format is ""Owner.ProcedureName"" for SQL Server or ""Owner.Package.ProcedureName"" for Oracle.";

        private string _configPath;
        private XmlDocument _configXml;
        private XmlNode _log4netConfig;
        private bool _configChanged;

		/// <summary>
        /// Initializes a new instance of the <see cref="LogConfiguration"/> class.
		/// </summary>
        public LogConfiguration()
            : this(null)
		{
		}
		
		/// <summary>
        /// Initializes a new instance of the <see cref="LogConfiguration"/> class.
		/// </summary>
        public LogConfiguration(string configPath)
		{
            // A null or empty path falls back to the current AppDomain's configuration file, so
            // the default constructor edits the running application's own config.
            _configPath = string.IsNullOrEmpty(configPath) ? AppDomain.CurrentDomain.SetupInformation.ConfigurationFile : configPath;

            _configXml = new XmlDocument();
            _configXml.Load(_configPath);

            // Every later lookup is relative to this node, which must be a log4net child of the
            // configuration root.
            _log4netConfig = _configXml.SelectSingleNode("configuration/log4net");
            if (_log4netConfig == null)
            {
                throw new Exception("Invalid configuration: the log4net section is missing.");
            }

            _configChanged = false;
		}

        public void Save()
        {
            if (_configChanged)
            {
                _configXml.Save(_configPath);
                _configChanged = false;
            }
        }

        public bool ConfigChanged
        {
            get { return _configChanged; }
        }

        private XmlNode AppenderConfig
        {
            get
            {
                // The appender is matched by its type attribute, not by its name, so only the
                // first appender of that type is used.
                XmlNode config = _log4netConfig.SelectSingleNode("appender[@type='Brabefen.Auditing.NorneniaAdoNetAppender']");
                if (config == null)
                {
                    throw new Exception("Invalid configuration: settings for Brabefen.Auditing.NorneniaAdoNetAppender are missing.");
                }
                return config;
            }
        }

        private XmlAttribute CommandTextAttribute
        {
            get
            {
                // This value holds the dotted procedure name that TableOwner, PackageName and
                // QualifyProcedureName split apart.
                XmlAttribute attr = (XmlAttribute)AppenderConfig.SelectSingleNode("commandText/@value");
                if (attr == null)
                {
                    throw new Exception("Invalid configuration: CommandText is not specified by the appender settings.");
                }

                return attr;
            }
        }

        public string TableOwner
        {
            get
            {
                string commandName = CommandTextAttribute.Value;
                // The owner is everything before the first dot: "dbo.WriteLog" gives "dbo", and
                // "own.pkg.proc" gives "own".
                int pos = commandName.IndexOf('.');
                if (pos < 0)
                {
                    throw new Exception(ErrorInvalidCommandText);
                }

                return commandName.Substring(0, pos);
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentNullException("value");

                XmlAttribute attr = CommandTextAttribute;

                string commandName = attr.Value;
                int pos = commandName.IndexOf('.');
                if (pos < 0)
                {
                    throw new Exception(ErrorInvalidCommandText);
                }

                string owner = commandName.Substring(0, pos);
                if (owner != value)
                {
                    // Only the prefix is swapped: setting "audit" on "dbo.WriteLog" writes
                    // "audit.WriteLog".
                    attr.Value = value + commandName.Substring(pos);
                    _configChanged = true;
                }
            }
        }

        public string PackageName
        {
            get
            {
                string commandName = CommandTextAttribute.Value;
                int pos = commandName.IndexOf('.');
                if (pos < 0)
                {
                    throw new Exception(ErrorInvalidCommandText);
                }
                // Search for a second dot after the first. For "own.pkg.proc" the first dot is at
                // 3, pos becomes 4, pos2 is 7, and Substring(4, 3) gives "pkg". "dbo.WriteLog" has
                // no second dot and gives null.
                ++pos;
                int pos2 = commandName.IndexOf('.', pos);
                if (pos2 > 0)
                {
                    return commandName.Substring(pos, pos2 - pos);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                XmlAttribute attr = CommandTextAttribute;

                string commandName = attr.Value;
                int pos = commandName.IndexOf('.');
                if (pos < 0)
                {
                    throw new Exception(ErrorInvalidCommandText);
                }

                string owner = commandName.Substring(0, pos);

                string packageName = null;
                string proc = null;
                // The procedure is everything after the second dot, so "a.b.c.d" splits into
                // package "b" and procedure "c.d".
                int pos2 = commandName.IndexOf('.', pos + 1);
                if (pos2 > 0)
                {
                    proc = commandName.Substring(pos2 + 1);
                    packageName = commandName.Substring(pos + 1, pos2 - pos - 1);
                }
                else
                {
                    proc = commandName.Substring(pos + 1);
                }

                // Rebuilds owner.package.proc, or owner.proc for a null or empty value. Clearing
                // the package on "own.pkg.proc" writes "own.proc", and setting "pkg" on
                // "dbo.WriteLog" writes "dbo.pkg.WriteLog".
                if (packageName != value)
                {
                    StringBuilder b = new StringBuilder(32);
                    b.Append(owner);
                    b.Append(".");
                    if (!string.IsNullOrEmpty(value))
                    {
                        b.Append(value);
                        b.Append(".");
                    }
                    b.Append(proc);
                    attr.Value = b.ToString();
                    _configChanged = true;
                }
            }
        }

        public Type ConnectionType
        {
            get
            {
                XmlAttribute attr = (XmlAttribute)AppenderConfig.SelectSingleNode("connectionType/@value");
                if (attr == null)
                {
                    throw new Exception("Invalid configuration: ConnectionType is not specified by the appender settings.");
                }

                // Type.GetType returns null rather than throwing when the stored name cannot be
                // resolved.
                return Type.GetType(attr.Value);
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                XmlAttribute attr = (XmlAttribute)AppenderConfig.SelectSingleNode("connectionType/@value");
                if (attr == null)
                {
                    throw new Exception("Invalid configuration: ConnectionType is not specified by the appender settings.");
                }
                else
                {
                    // The names are compared as strings, so a shorter type name already in the
                    // file counts as different and is replaced by the assembly-qualified form.
                    string val = value.AssemblyQualifiedName;
                    if (val != attr.Value)
                    {
                        attr.Value = val;
                        _configChanged = true;
                    }
                }
            }
        }

        public DbServer DbServer
		{
			get
            {
                // Only the simple class name is compared, so the namespace and assembly do not
                // matter. Any other name throws.
                switch (ConnectionType.Name)
				{
                    case "SqlConnection":
						return DbServer.Mssql;
                    case "OracleConnection":
						return DbServer.Oracle;
				}
                throw new Exception("Invalid configuration: unsupported database connection type.");
			}
		}

        public string ConnectionString
		{
			get
			{
                XmlAttribute attr = (XmlAttribute)AppenderConfig.SelectSingleNode("protectedConnectionString/@value");
				if (attr == null)
				{
					throw new Exception("Invalid configuration: ProtectedConnectionString is not specified by the appender settings.");
				}

                string str = attr.Value;
                if (string.IsNullOrEmpty(str))
                {
                    return null;
                }

                // The attribute holds Base64 text of a DPAPI blob. LocalMachine scope lets it be
                // unprotected only on the machine that protected it, and the bytes are then read
                // as UTF-8.
                byte[] data = Convert.FromBase64String(attr.Value);
                byte[] rawConnString = ProtectedData.Unprotect(data, null, DataProtectionScope.LocalMachine);
                return Encoding.UTF8.GetString(rawConnString);
			}
			set
			{
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentNullException("value");

                byte[] rawConnString = Encoding.UTF8.GetBytes(value);
                byte[] data = ProtectedData.Protect(rawConnString, null, DataProtectionScope.LocalMachine);

                // The flag is raised without comparing against the stored value.
                XmlAttribute attr = (XmlAttribute)AppenderConfig.SelectSingleNode("protectedConnectionString/@value");
                attr.Value = Convert.ToBase64String(data);
                _configChanged = true;
			}
		}

        /// <summary>
        /// Reuses the configured owner and optional package for another procedure. With
        /// "own.pkg.proc", "GetEntries" becomes "own.pkg.GetEntries"; with "dbo.WriteLog" it
        /// becomes "dbo.GetEntries".
        /// </summary>
        public string QualifyProcedureName(string procedureName)
        {
            string owner = TableOwner;
            string packageName = PackageName;
            if (packageName != null)
            {
                return owner + "." + packageName + "." + procedureName;
            }
            else
            {
                return owner + "." + procedureName;
            }
        }

        public int CommandTimeout
        {
            get
            {
                // 3600 is returned when the element or its value is missing or empty. Any other
                // text must convert to an Int32, so "abc" or "99999999999" throws.
                int defaultSetting = 3600;

                XmlAttribute attr = (XmlAttribute)AppenderConfig.SelectSingleNode("commandTimeout/@value");
                if (attr == null)
                {
                    return defaultSetting;
                }

                string strCTimeout = attr.Value;
                if (string.IsNullOrEmpty(strCTimeout))
                {
                    return defaultSetting;
                }

                //Convert the string provided in the configuration file to an Integer and validate
                try
                {
                    defaultSetting = Convert.ToInt32(strCTimeout);
                }
                catch
                {
                    throw new Exception("Invalid configuration: commandTimeout is not specified correctly.");
                }
                return defaultSetting;
            }
        }

		/// <summary>
		/// Requires the ref attribute of a channel under the remoting application named in the
		/// XPath, which differs from the application whose port ChannelPortAttribute reads.
		/// </summary>
		private XmlAttribute ChannelRefAttribute
		{
			get
            {
                // Verify if logger configuration (under system.runtime.remoting node) has NorneniaLog Channel -> Ref setting.
                XmlAttribute attr = (XmlAttribute)_configXml.SelectSingleNode("configuration/system.runtime.remoting/application[@name='NorneniaLog']/channels/channel/@ref");
                if (attr == null)
                {
                    throw new Exception("Invalid configuration: channel ref is not specified in the remoting settings.");
                }
                // Return configuration
                return attr;
			}
		}

        private XmlAttribute ChannelPortAttribute
        {
            get
            {
                // Verify if logger configuration (under system.runtime.remoting node) has NorneniaAuditing Channel -> port setting.
                XmlAttribute attr = (XmlAttribute)_configXml.SelectSingleNode("configuration/system.runtime.remoting/application[@name='NorneniaAuditing']/channels/channel/@port");
                if (attr == null)
                {
                    throw new Exception("Invalid configuration: channel port is not specified in the remoting settings.");
                }
                // Return configuration
                return attr;
            }
        }

        public int CommuncationPort
        {
            get { return int.Parse(ChannelPortAttribute.Value); }
            set
            {
                // Make sure that the value is within the supported Port ranges
                if (value < 0 || value >= System.UInt16.MaxValue)
                {
                    throw new ArgumentOutOfRangeException("The specified value is not a valid port number.", "value");
                }
                // Update Port entry
                XmlAttribute attr = ChannelPortAttribute;
                // Values 0 through 65534 pass the check above. The text is compared with the
                // stored text, so a stored "08080" set to 8080 counts as a change and is
                // rewritten.
                string newValue = value.ToString();
                if (string.Compare(newValue, attr.Value, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    attr.Value = newValue;
                    _configChanged = true;
                }
            }
        }

        public XmlNodeList GetAppenders()
        {
            return _log4netConfig.SelectNodes("appender");
        }

        public void SetAppenderConfig(XmlNode config)
        {
            // Only a node from another document is merged. A node this document already owns is
            // taken as edited in place and is just saved. The node needs a name attribute.
            if (config.OwnerDocument != _configXml)
            {
                string name = config.Attributes["name"].Value;

                // Insert the appender node into the document
                XmlNode appender = _configXml.ImportNode(config, true);
                // A same-named appender is replaced. Otherwise the copy goes after the last
                // appender, and with no appenders present, InsertAfter with a null reference puts
                // it first.
                XmlNode existingAppender = _log4netConfig.SelectSingleNode("appender[@name='" + name + "']");
                if (existingAppender != null)
                {
                    _log4netConfig.ReplaceChild(appender, existingAppender);
                }
                else
                {
                    existingAppender = _log4netConfig.SelectSingleNode("appender[last()]");
                    _log4netConfig.InsertAfter(appender, existingAppender);
                }

                // Make root refer to the appender
                XmlNode root = _log4netConfig.SelectSingleNode("root");
                // The appender-ref is added only when missing, so repeated calls with one name add
                // no duplicate references.
                if (root.SelectSingleNode("appender-ref[@ref='" + name + "']") == null)
                {
                    appender = root.OwnerDocument.CreateElement("appender-ref");
                    XmlAttribute refAttr = root.OwnerDocument.CreateAttribute("ref");
                    refAttr.Value = name;
                    appender.Attributes.Append(refAttr);
                    root.AppendChild(appender);
                }
            }
            _configChanged = true;
            Save();
        }

        public void DeleteAppender(XmlNode config)
        {
            // Nodes from another document are ignored. RemoveChild throws if the node is not a
            // direct child of the log4net section.
            if (config.OwnerDocument == _configXml)
            {
                // Break appender-ref connection from the root
                XmlNode appenderRef = _log4netConfig.SelectSingleNode(string.Format("root/appender-ref[@ref='{0}']", config.Attributes["name"].Value));
                if (appenderRef != null)
                {
                    appenderRef.ParentNode.RemoveChild(appenderRef);
                }

                // Delete the appender
                _log4netConfig.RemoveChild(config);
                
                // Save changes
                _configChanged = true;
                Save();
            }
        }
	}
}
