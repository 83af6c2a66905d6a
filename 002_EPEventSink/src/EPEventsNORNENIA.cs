/*
 * Watches a mail store for saved items and forwards qualifying messages to a remote archive web
 * service. OnSave filters store events by flag and hands each one, wrapped in MyEventInfo, to a
 * thread-pool thread. There, ProcessingInThread opens the item through the ExOLEDB provider, keeps
 * only certain message classes, and reads the item's entry ID and folder path. Mailbox details
 * come from an "EPDirectArchive" item in the parent folder and are cached per alias in
 * SettingsCache, so later items of the same mailbox skip that read. The web service address and
 * two save options come from GlobalSettings, which loads them from the local machine registry on
 * first use and keeps them in static fields.
 */
namespace EPEventSink
{
    using System;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.EnterpriseServices;
    using ADODB;
    using System.Diagnostics;
    using System.Collections;
    using System.Net.Mail;
    using Microsoft.Win32;
    using System.Runtime.Remoting.Messaging;
    using System.Net.Security;
    using exchangeNORNENIADirectArchiveWS;

    /// <summary>
    /// Holds process-wide settings read lazily from the registry; the fields are static, so every
    /// sink instance and worker thread shares one copy.
    /// </summary>
    internal class GlobalSettings
    {
        private static readonly string RegistryBase = @"SOFTWARE\Brabefen\exchangeNORNENIA";
        protected static string _epamserver = null;
        protected static string _webServiceProtocol = null;
        protected static bool _directArchiveBody = false;
        protected static bool _daBodyLoaded = false;
        protected static bool _directArchiveHTML = false;
        protected static bool _daHTMLLoaded = false;

        public static string EPAMServer
        {
            get
            {
                // A failed read returns null and leaves the field null, so the registry is tried
                // again on the next access instead of the failure being cached.
                if (_epamserver == null)
                {
                    _epamserver = Utils.ReadRegistryValue(RegistryBase, "exchangeNORNENIAServer");
                }
                return _epamserver;
            }
        }
        public static string WebServiceProtocol
        {
            get
            {
                if (_webServiceProtocol == null)
                {
                    _webServiceProtocol = Utils.ReadRegistryValue(RegistryBase, "DAWebServiceProtocol");
                }
                if (String.IsNullOrEmpty(_webServiceProtocol) == true)
                {
                    _webServiceProtocol = "http://";
                }
                else if (_webServiceProtocol.StartsWith("https") == true)
                {
                    _webServiceProtocol = "https://";
                }
                return _webServiceProtocol;
            }
        }

        public static bool DirectArchiveBody
        {
            get
            {
                // The separate loaded flag lets a false result be cached, including one from a
                // failed read; the bool field alone could not tell "false" from "not yet read".
                if (_daBodyLoaded != true)
                {
                    _directArchiveBody = Utils.ReadRegistryValueBool(RegistryBase, "DirectArchiveSaveBody");
                    _daBodyLoaded = true;
                }
                return _directArchiveBody;
            }
        }

        public static bool DirectArchiveHTML
        {
            get
            {
                // Same load-once pattern as DirectArchiveBody, for the HTML option passed to the
                // web service.
                if (_daHTMLLoaded != true)
                {
                    _directArchiveHTML = Utils.ReadRegistryValueBool(RegistryBase, "DirectArchiveSaveHTML");
                    _daHTMLLoaded = true;
                }
                return _directArchiveHTML;
            }
        }
    }

    /// <summary>
    /// Mailbox data for one item: URL and ParentFolder come from the saved item, and ServerName,
    /// Alias, Email and MBXID come from the mailbox registration item. The same type serves as the
    /// per-alias cache entry in SettingsCache.
    /// </summary>
    internal class ItemSettings
    {
        public ItemSettings()
        {
        }
        private String _url;
        private String _serverName;
        private String _alias;
        private String _email;
        private String _parentFolder;
        /// <summary>
        /// -1 marks a mailbox ID that was never read; it stays -1 if reading the registration item
        /// fails before the ID field.
        /// </summary>
        private int _mbxid = -1;

        public string URL
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
            }
        }

        public string ParentFolder
        {
            get
            {
                return _parentFolder;
            }
            set
            {
                _parentFolder = value;
            }
        }

        public string ServerName
        {
            get
            {
                return _serverName;
            }
            set
            {
                _serverName = value;
            }
        }

        public string Alias
        {
            get
            {
                return _alias;
            }
            set
            {
                _alias = value;
            }
        }

        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                _email = value;
            }
        }

        public int MBXID
        {
            get
            {
                return _mbxid;
            }
            set
            {
                _mbxid = value;
            }
        }
    }

    /// <summary>
    /// Registered with COM under this fixed GUID; ClassInterfaceType.None exposes no generated
    /// class interface, so callers reach the sink only through IExStoreAsyncEvents.
    /// JustInTimeActivation is switched off for this serviced component.
    /// </summary>
    [Guid("83A3DBBD-755A-49a7-AB3F-FC78DD505B5A"), JustInTimeActivation(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ManagedEventSink : ServicedComponent, Interop.Exoledb.IExStoreAsyncEvents
    {
        private delegate void DelegateProcessMessage (MyEventInfo eventInfo);

        /// <summary>
        /// Bits of the lFlags argument tested by OnSave and again by ProcessingInThread; a save is
        /// handled when any one of the three is set.
        /// </summary>
        private const int cFlagNewItem = 8;
        private const int cFlagMoveItem = 512;
        private const int cFlagReplaceItem = 256;

        public ManagedEventSink()
        {
        }

        /// <summary>
        /// Deletions are received but ignored.
        /// </summary>
        public void OnDelete(Interop.Exoledb.IExStoreEventInfo pEventInfo, string bstrURLItem, int lFlags)
        {
        }
        /// <summary>
        /// Called by the store for each save; it only tests the flags and queues the work, so it
        /// returns without waiting for the item to be read or sent. For example, lFlags 264 (8 |
        /// 256) sets newItem and replaceItem and queues the item, while flags with none of the
        /// three bits are dropped. Exceptions are traced, never passed back to the caller.
        /// </summary>
        public void OnSave(Interop.Exoledb.IExStoreEventInfo pEventInfo, String bstrURLItem, int lFlags)
        {
            try
            {
                bool newItem = false;
                bool replaceItem = false;
                bool moveItem = false;

                if ((lFlags & cFlagNewItem) != 0)
                {
                    newItem = true;
                }
                if ((lFlags & cFlagMoveItem) != 0)
                {
                    moveItem = true;
                }
                if ((lFlags & cFlagReplaceItem) != 0)
                {
                    replaceItem = true;
                }
                if ((newItem) || (moveItem) || (replaceItem))
                {
                    // The URL and flags are copied into a MyEventInfo because the worker thread
                    // receives only this object, not pEventInfo.
                    MyEventInfo info = new MyEventInfo(bstrURLItem, lFlags);
                    ProcessMessage(info);
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine("ManagedEventSink::OnSave >> Exception >> " + err.ToString());
            }
        }

        /// <summary>
        /// Runs ProcessingInThread through the delegate's BeginInvoke, which executes it on a
        /// thread-pool thread and calls ProcessingCompleted when it ends.
        /// </summary>
        private void ProcessMessage(MyEventInfo eventInfo)
        {
            bool useThread = true;

            if (useThread == true)
            {
                DelegateProcessMessage del = new DelegateProcessMessage(ProcessingInThread);
                AsyncCallback callback = new AsyncCallback(ProcessingCompleted);
                del.BeginInvoke(eventInfo, callback, null);
                return;
            }
            ProcessingInThread(eventInfo);
        }

        void ProcessingCompleted(IAsyncResult asyncResult)
        {
            Trace.WriteLine("ProcessingCompleted");
            // The cast holds because the callback receives the AsyncResult created by the
            // delegate's BeginInvoke, which carries the delegate needed for EndInvoke.
            AsyncResult ar = (AsyncResult)asyncResult;
            DelegateProcessMessage del = (DelegateProcessMessage)ar.AsyncDelegate;
            // EndInvoke has to be called once for every BeginInvoke so the asynchronous call's
            // resources are released. Mono's EndInvoke throws for a ServicedComponent's delegate;
            // uncaught on this pool thread it would end the process.
            try
            {
                del.EndInvoke(asyncResult);
            }
            catch (Exception err)
            {
                Trace.WriteLine("ManagedEventSink::ProcessingCompleted >> Exception >> " + err.ToString());
            }
        }

        /// <summary>
        /// Worker for one saved item. It repeats the flag test, opens the item read-only, decides
        /// whether its message class qualifies, skips delayed shortcuts, resolves mailbox settings
        /// from the cache or the registration item, and sends the item's address to the web
        /// service. Exceptions reach the outer catch and are only traced; the finally block closes
        /// the ADO objects on every exit path.
        /// </summary>
        private void ProcessingInThread(MyEventInfo info)
        {
            try
            {
                Trace.WriteLine("ManagedEventSink::ProcessingInThread >> Processing " + info.URL + " " + info.Flags);
                bool newItem = false;
                bool moveItem = false;
                bool replaceItem = false;
                if ((info.Flags & cFlagNewItem) != 0)
                {
                    newItem = true;
                }
                if ((info.Flags & cFlagMoveItem) != 0)
                {
                    moveItem = true;
                }
                if ((info.Flags & cFlagReplaceItem) != 0)
                {
                    replaceItem = true;
                }

                if ((newItem) || (moveItem) || (replaceItem))
                {
                    Trace.WriteLine("ManagedEventSink::ProcessingInThread >> Passed test " + info.URL + " " + info.Flags);
                    ItemSettings settings = new ItemSettings();
                    //
                    // Open connection.
                    //
                    ADODB.Connection conn = new ADODB.ConnectionClass();
                    ADODB.Record record = new ADODB.RecordClass();
                    try
                    {
                    // The provider is set before Open; the connection is opened on the item URL
                    // itself and reused below to open the registration item.
                    conn.Provider = "ExOLEDB.DataSource";
                    conn.Open(info.URL, null, null, 0);
                    record.Open(info.URL, conn, ADODB.ConnectModeEnum.adModeRead, ADODB.RecordCreateOptionsEnum.adFailIfNotExists, RecordOpenOptionsEnum.adOpenSource, null, null);

                    bool valid = false;
                    // Both fields are cast straight to string; a missing message class makes the
                    // ToLower below throw, which the outer catch traces after the finally block
                    // closes the record and connection.
                    string mClass = (string)record.Fields["http://schemas.microsoft.com/exchange/outlookmessageclass"].Value;
                    string contentClass = (string)record.Fields["DAV:contentclass"].Value;
                    // Lower-casing makes the class checks below case-insensitive; contentClass is
                    // lower-cased separately at its own check.
                    mClass = mClass.ToLower();
                    //
                    // Only check some possible valid message classes.
                    // Maybe there are others but this we cannot know.
                    //
                    if ((mClass.StartsWith("ipm.note")) || (mClass.StartsWith("ipm.post")) || (mClass.StartsWith("ipm.document")) || (mClass.StartsWith("ipm.fax")))
                    {
                        valid = true;
                    }
                    // Rejects any class containing ".pammessage" after its first character, for
                    // example "ipm.note.pammessage", where IndexOf gives 8; this overrides the
                    // allow test above.
                    if (mClass.IndexOf(".pammessage") > 0)
                    {
                        valid = false;
                    }
                    // Items of the store event registration content class are rejected whatever
                    // their message class.
                    if (contentClass.ToLower() == "urn:content-class:storeeventreg")
                    {
                        valid = false;
                    }

                    if (valid)
                    {
                        settings.URL = info.URL;
                        settings.ParentFolder = (string)record.Fields["DAV:parentname"].Value;

                        // The binary MAPI entry ID becomes an upper-case hex string that ends the
                        // remote URL sent below.
                        object entryid = record.Fields["http://schemas.microsoft.com/mapi/proptag/x0FFF0102"].Value;
                        string mapiEntryID = Utils.ConvertBinaryEntryIDToString((byte[])entryid);

                        //
                        // Check if the messages has been saved with DASC
                        // and if the file is a link (the real file will be saved later)
                        //
                        String delayedItem = (string)record.Fields["http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/DOCID"].Value;
                        // A non-empty DOCID marks the item as a delayed shortcut. The early return
                        // closes the record and connection here; the finally block then calls
                        // Close on them again, and any exception that raises is swallowed.
                        if ((delayedItem != null) && (delayedItem != ""))
                        {
                            Trace.WriteLine("ManagedEventSink::ProcessingInThread >> Delayed shortcut found " + delayedItem);
                            record.Close();
                            conn.Close();
                            return;
                        }
                        //
                        // Get the NORNENIA mailbox object
                        //
                        ItemSettings cachedItem = null;
                        // The alias is the cache key; a null alias skips the lookup, so the
                        // registration item is read again.
                        String alias = Utils.FindAliasInURL(info.URL);
                        if (alias != null)
                        {
                            cachedItem = SettingsCache.FindItem(alias);
                        }
                        // On a cache miss the details are read from the "EPDirectArchive" item in
                        // the item's parent folder over the same connection. If a field read
                        // fails, cachedItem keeps the fields read so far, is not added to the
                        // cache, and is still used below, so the next event for that mailbox tries
                        // again.
                        if (cachedItem == null)
                        {
                            cachedItem = new ItemSettings();
                            ADODB.Record record1 = new ADODB.RecordClass();
                            try
                            {
                                record1.Open(settings.ParentFolder + "/" + "EPDirectArchive", conn, ADODB.ConnectModeEnum.adModeRead, ADODB.RecordCreateOptionsEnum.adFailIfNotExists, RecordOpenOptionsEnum.adOpenSource, null, null);

                                cachedItem.ServerName = (string)record1.Fields["http://www.lormezo.com/NorneniaExchange/MailboxServer"].Value;
                                cachedItem.Alias = (string)record1.Fields["http://www.lormezo.com/NorneniaExchange/MailboxAlias"].Value;
                                cachedItem.Email = (string)record1.Fields["http://www.lormezo.com/NorneniaExchange/MailboxSMTP"].Value;
                                cachedItem.MBXID = (int)record1.Fields["http://www.lormezo.com/NorneniaExchange/MailboxID"].Value;
                                // SortedList.Add throws on a null or already present key, for
                                // example when two threads miss the cache for the same alias at
                                // once; the catch below traces that, and the values just read are
                                // still used.
                                SettingsCache.AddItem(alias, cachedItem);
                                Trace.WriteLine("ManagedEventSink::ProcessingInThread >> Fields " + cachedItem.ServerName + " | " + cachedItem.Email + " | " + cachedItem.MBXID);
                            }
                            catch (Exception err)
                            {
                                Trace.WriteLine("ManagedEventSink::ProcessingInThread >> Failed to read registration item properties >> " + err.ToString());
                            }
                            finally
                            {
                                if (record1 != null)
                                {
                                    try
                                    {
                                        record1.Close();
                                    }
                                    catch { }
                                }
                                record1 = null;
                            }
                        }
                        if (cachedItem != null)
                        {
                            settings.ServerName = cachedItem.ServerName;
                            settings.Alias = cachedItem.Alias;
                            settings.Email = cachedItem.Email;
                            settings.MBXID = cachedItem.MBXID;
                        }
                        else
                        {
                            throw new Exception("Failed to read registration item.");
                        }
                        //
                        // Go to the webservice
                        //
                        string url = Utils.FindPureFolders(info.URL);
                        // FindPureFolders returns null only when it throws; a URL with no folder
                        // segments yields "", and the item is still sent.
                        if (url != null)
                        {
                            String remoteURL = "http://" + settings.ServerName + "/exchange/" + settings.Alias + "/" + url.TrimEnd('/') + "/" + mapiEntryID;
                            DirectArchiveWS service = new DirectArchiveWS();
                            // The web service is called with the process's default credentials.
                            service.Credentials = CredentialCache.DefaultCredentials;
                            service.Url = GlobalSettings.WebServiceProtocol + GlobalSettings.EPAMServer + "/exchangeNORNENIADirectArchiveWS/DirectArchive.asmx";
                            Trace.WriteLine("ManagedEventSink::ProcessingInThread >> Sending URL = " + remoteURL);
                            // The body and HTML options come from GlobalSettings, read once per
                            // process; a false result is only traced and the item is not retried.
                            bool result = service.HandleMsg(0, settings.MBXID, remoteURL, "", 0, GlobalSettings.DirectArchiveBody, GlobalSettings.DirectArchiveHTML, settings.Alias);
                            if (result != true)
                            {
                                Trace.WriteLine("ManagedEventSink::ProcessingInThread >> Failed to send message to the webservice");
                            }
                        }
                    }
                    else
                    {
                        Trace.WriteLine("ManagedEventSink::ProcessingInThread >> Message class is not allowed. " + mClass);
                    }

                    // Reached only on the normal path. An exception thrown above leaves these
                    // closes to the finally block below.
                    record.Close();
                    record = null;
                    conn.Close();
                    conn = null;
                    }
                    finally
                    {
                        if (record != null)
                        {
                            try
                            {
                                record.Close();
                            }
                            catch { }
                        }
                        if (conn != null)
                        {
                            try
                            {
                                conn.Close();
                            }
                            catch { }
                        }
                    }
                }
                Trace.WriteLine("ManagedEventSink::ProcessingInThread >> Processed " + info.URL + " " + info.Flags);
            }
            catch (Exception err)
            {
                Trace.WriteLine("ManagedEventSink::ProcessingInThread >> Exception >> " + err.ToString());
            }
        }
    }

    /// <summary>
    /// Immutable carrier for one event's item URL and flags, passed from OnSave to the worker
    /// thread.
    /// </summary>
    internal class MyEventInfo
    {
        private int _flags;
        private string _url = "";

        public MyEventInfo(string url, int flags)
        {
            _url = url;
            _flags = flags;
        }

        public string URL
        {
            get
            {
                return _url;
            }
        }

        public int Flags
        {
            get
            {
                return _flags;
            }
        }
    }

    /// <summary>
    /// Process-wide map from mailbox alias to ItemSettings, guarded by one lock so worker threads
    /// can read and add concurrently. No member removes or replaces an entry, so a cached alias
    /// keeps its first values for the life of the process.
    /// </summary>
    internal class SettingsCache
    {
        protected static SortedList _cache = null;
        protected static object _lock = new Object();

        public SettingsCache()
        {
        }

        public static void AddItem(string key, ItemSettings settings)
        {
            lock (_lock)
            {
                // The list is created on first use by either method, inside the lock.
                if (_cache == null)
                {
                    _cache = new SortedList();
                }
                _cache.Add(key, settings);
            }
        }

        public static ItemSettings FindItem(string key)
        {
            lock (_lock)
            {
                if (_cache == null)
                {
                    _cache = new SortedList();
                }
                // The returned ItemSettings is the cached instance itself; ProcessingInThread
                // copies its fields into its own settings object rather than changing it.
                if (_cache.ContainsKey(key))
                {
                    return (ItemSettings)_cache[key];
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Stateless helpers for registry access and for taking apart store item URLs.
    /// </summary>
    internal class Utils
    {
        public const String ExOLEDBProvider = "ExOLEDB.DataSource";

        // Fields on common/System folderPath
        public const String cNorneniaPropMailboxServer = "http://www.lormezo.com/NorneniaExchange/MailboxServer";
        /// <summary>
        /// These names match the literal property names read from the registration item in
        /// ProcessingInThread.
        /// </summary>
        public const String cNorneniaPropMailboxAlias = "http://www.lormezo.com/NorneniaExchange/MailboxAlias";
        public const String cNorneniaPropMailboxID = "http://www.lormezo.com/NorneniaExchange/MailboxID";
        public const String cNorneniaPropMailboxSMTP = "http://www.lormezo.com/NorneniaExchange/MailboxSMTP";
        public const String cNorneniaPropMailboxParams = "http://www.lormezo.com/NorneniaExchange/MailboxParams";
        public const String cNorneniaPropMailboxRecursiveFlag = "http://www.lormezo.com/NorneniaExchange/RecursiveFlag";

        /// <summary>
        /// Each byte becomes two upper-case hex digits in order, so {0x0A, 0xFF} gives "0AFF"; an
        /// empty array gives "", and a null array throws in the foreach.
        /// </summary>
        public static string ConvertBinaryEntryIDToString(byte[] array)
        {
            string entryID = "";
            foreach (byte by in array)
            {
                entryID = entryID + by.ToString("X2");
            }
            return entryID;
        }

        public static string FindPureFolders(string fileURL)
        {
            try
            {
                string pureFolderPath = "";
                string[] urlPart = fileURL.Split('/');
                for (int count1 = 7; count1 < urlPart.Length - 1; count1++)
                {
                    string item = urlPart[count1];
                    item = System.Web.HttpUtility.UrlDecode(item, System.Text.UTF8Encoding.UTF8);
                    // Store-escaped and literal backslashes and slashes within one folder name
                    // become "&#92;" and "&#47;". Left as they are, they would be read as extra
                    // path levels when this string is joined into the remote URL.
                    item = item.Replace("_xF8FE_", "&#92;");
                    item = item.Replace("_xF8FF_", "&#47;");
                    item = item.Replace("\\", "&#92;");
                    item = item.Replace("/", "&#47;");
                    pureFolderPath = pureFolderPath + item + "/";
                }
                // TrimEnd removes the separator added after the last segment; with no folder
                // segments the result is "".
                return pureFolderPath.TrimEnd('/');
            }
            catch (Exception err)
            {
                Trace.WriteLine("Utils::FindPureFolders >> Exception >> " + err.ToString());
                return null;
            }
        }

        public static string FindAliasInURL(string fileURL)
        {
            try
            {
                string[] urlPart = fileURL.Split('/');
                if (fileURL.ToLower().StartsWith("file://"))
                {
                    return urlPart[6];
                }
                else if (fileURL.ToLower().StartsWith("http"))
                {
                    return urlPart[4];
                }
                return null;
            }
            catch (Exception err)
            {
                Trace.WriteLine("Utils::FindAliasInURL >> Exception >> " + err.ToString());
                return null;
            }
        }

        /// <summary>
        /// Reads a value under HKEY_LOCAL_MACHINE without write access and returns its string form.
        /// A missing key or value leads to a call on a null reference, which throws, is traced and
        /// turns into null.
        /// </summary>
        public static string ReadRegistryValue(string subKey, string valueName)
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(subKey, false))
                {
                    return key.GetValue(valueName).ToString();
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine("Utils::ReadRegistryValue >> Exception >> " + err.ToString());
                return null;
            }
        }

        /// <summary>
        /// Parses the value's string form as an integer; any non-zero number gives true. Zero,
        /// non-numeric text, a missing key or a missing value give false: "1" or "-3" is true,
        /// "yes" is false.
        /// </summary>
        public static bool ReadRegistryValueBool(string subKey, string valueName)
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(subKey, false))
                {
                    int rv = 0;
                    int value = 0;
                    if (Int32.TryParse(key.GetValue(valueName).ToString(), out rv) == true)
                    {
                        value = rv;
                    }
                    return (value == 0 ? false : true);
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine("Utils::ReadRegistryValueBool >> Exception >> " + err.ToString());
                return false;
            }
        }
    }
}
