using System;

namespace OWAInstaller
{
    /// <summary>
    /// Types of installer pages
    /// </summary>
    enum ePages
    {
        /// <summary>
        /// The position of a member gives its numeric value, so reordering changes any value that
        /// is stored or compared as a number.
        /// </summary>
        Type,
        Uninstall,
        Finish,
        Progress,
        InstallFolder,
        Install1,
        Settings
    }
    /// <summary>
    /// Exchange server types supported
    /// </summary>
    enum ExchangeType
    {
        /// <summary>
        /// This is the only server type defined, so any switch on it has a single case.
        /// </summary>
        Exchange2k10
    }
    /// <summary>
    /// Type of installation
    /// </summary>
    enum eInstallType
    {
        Install,
        Uninstall,
    }
    /// <summary>
    /// Exchange Server 2k10 specific values
    /// </summary>
    interface IExchProperty
    {
        /// <summary>
        /// Gets the registry base.
        /// </summary>
        string RegistryBase { get; }
        /// <summary>
        /// Gets the exchange registry base.
        /// </summary>
        string ExchangeRegistryBase { get; }
        /// <summary>
        /// Gets the name of the registry XML.
        /// </summary>
        string RegistryXmlName { get; }
        /// <summary>
        /// Gets the menu layout.
        /// </summary>
        string Layout { get; }

    }
}
