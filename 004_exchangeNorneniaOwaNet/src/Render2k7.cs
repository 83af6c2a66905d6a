/*
 * Renders an archived mail item as an OWA-style page. The request's id and ea parameters identify
 * a shortcut item in the mailbox, and that item's extended properties name an archived MSG
 * document. The document is downloaded to a temporary folder and parsed by a COM renderer into the
 * MailProps held in _mail. RenderMessage is the entry point and has to run before the Render*
 * writers, which read _mail, _id, _mailbox and the error flag it sets. The a query parameter
 * diverts the request: OpenAttach streams a cached attachment file back, while Forward, Reply,
 * ReplyAll and PostReply have an archive web service copy the message into the mailbox as a draft,
 * redirect to OWA's form for that copy and delete the copy later on a background thread. Download
 * links in the body and the attachment list point back to this same page with a=OpenAttach, which
 * closes the loop.
 */
namespace exchangeNorneniaOwaNet {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;
    using System.Web;
    using System.Web.SessionState;
    using exchangeNorneniaOwaNet.ExchangeWebServices;
    using exchangeNorneniaOwaNet.exchangePAMWS;
    using CleanUpCache = exchangeNorneniaOwaNetMvc;

    /// <summary>
    /// One instance serves one request: the constructor resolves the OWA host from the current
    /// HttpContext, and most members read HttpContext.Current again while they run.
    /// </summary>
    public class Render2k7 {

        #region " Private "

        /// <summary>
        /// Configuration captured by the constructor; several members also read Config.GetInstance
        /// directly.
        /// </summary>
        private Config _config;
        /// <summary>
        /// Raw OWA item id from the query string. RenderMessage stores it and
        /// GenerateExtraLinkToFile embeds it in attachment links, so a link built before
        /// RenderMessage runs carries no id.
        /// </summary>
        private string _id;
        private string _targetServer = string.Empty;
        /// <summary>
        /// Protocol and host used to build every OWA URL. LocateTargetServer replaces these
        /// defaults from configuration; an exception there leaves whatever it had assigned up to
        /// that point.
        /// </summary>
        private string _targetProtocol = "http";
        /// <summary>
        /// Mailbox address from the ea parameter. It is used for EWS impersonation, the temporary
        /// folder, cache cleanup and attachment links.
        /// </summary>
        private string _mailbox = string.Empty;
        /// <summary>
        /// Message data filled by RenderMessage and read by every Render* writer. It is created
        /// empty in the constructor, so the writers still produce markup when rendering stopped
        /// early.
        /// </summary>
        private MailProps _mail;
        /// <summary>
        /// Text shown by RenderErrorInfobar; callers set it through ErrorMessage.
        /// </summary>
        private string _errorMsg = string.Empty;
        /// <summary>
        /// Set when RenderMessage or CopyMessage catches a failure; RenderInfoBar then puts a
        /// generic error line first.
        /// </summary>
        private bool _errorInRedering;

        #endregion

        #region " Properties "

        public string owaPath {
            get { return (_targetProtocol + "://") + _targetServer + ("/" + _config.OWAVirtDir + "/"); }
        }
        /// <summary>
        /// Theme folder under the versioned script directory, which is the virtual directory
        /// followed by ScriptVersion and themes/base/. RenderAttachmentList and RenderErrorInfobar
        /// append icon file names to it.
        /// </summary>
        public string owaPathTheme {
            get { return (_targetProtocol + "://" + _targetServer + ("/" + _config.OWAVirtDir + "/" + ScriptVersion + "/themes/base/")); }
        }
        public string owaPathForms {
            get { return (_targetProtocol + "://" + _targetServer + ("/" + _config.OWAVirtDir + "/forms/premium/")); }
        }
        public string owaPathScripts {
            get { return (_targetProtocol + "://" + _targetServer + ("/" + _config.OWAVirtDir + "/" + ScriptVersion + "/scripts/premium/")); }
        }
        public string owaPathThemes {
            get { return (_targetProtocol + "://" + _targetServer + ("/" + _config.OWAVirtDir + "/themes/premium/")); }
        }
        /// <summary>
        /// Read from configuration on each access. The theme and script paths insert it as a path
        /// segment.
        /// </summary>
        public string ScriptVersion {
            get { return Config.GetInstance.ExchangeScriptVersion; }
        }
        /// <summary>
        /// Reply and forward links point back at this page. RenderMessage reads the a parameter and
        /// dispatches to CopyMessage with the matching action.
        /// </summary>
        public string ForwardLink {
            get { return createuri("Forward"); }
        }

        public string ReplyLink {
            get { return createuri("Reply"); }
        }

        public string PostReplyLink {
            get { return createuri("PostReply"); }
        }

        public string ReplyAllLink {
            get { return createuri("ReplyAll"); }
        }

        public Layouts Layout {
            get { return Config.GetInstance.Layout; }
        }

        /// <summary>
        /// The layouts the pages render: a message is shown in OWA 2010's layout, the one Config holds.
        /// </summary>
        public static class EnLayouts {
            public const Layouts Message = Layouts.Exchange2K10;
        }

        #endregion

        #region " Methods "

        /// <summary>
        /// Builds a link to the current page path that carries only a, id, t and ea, each value
        /// URL-encoded. For action Reply on /owa/p.aspx it yields
        /// /owa/p.aspx?a=Reply&amp;id=...&amp;t=...&amp;ea=... . Any other query parameter of the
        /// current request is dropped, and a missing one becomes an empty value.
        /// </summary>
        private string createuri(string action) {
            HttpRequest request = HttpContext.Current.Request;
            return (request.Url.AbsolutePath + "?a=" + action + "&id=" + HttpUtility.UrlEncode(request["id"]) + "&t=" + HttpUtility.UrlEncode(request["t"]) + "&ea="
                + HttpUtility.UrlEncode(request["ea"]));
        }

        /// <summary>
        /// Each S_ property looks up a localized label by key on every read. Several keys differ
        /// from the property name: S_FollowUp reads FlagFollowUp, S_PrintableView reads Print,
        /// S_CreateRule reads NewRule and S_MoveOrCopy reads MoveCopy.
        /// </summary>
        public static string S_SentColon {
            get { return RenderingUtilities.GetLocalizedString("SentColon"); }
        }

        public static string S_AttachmentsColon {
            get { return RenderingUtilities.GetLocalizedString("AttachmentsColon"); }
        }

        public static string S_ToColon {
            get { return RenderingUtilities.GetLocalizedString("ToColon"); }
        }

        public static string S_CcColon {
            get { return RenderingUtilities.GetLocalizedString("CcColon"); }
        }

        public static string S_Reply {
            get { return RenderingUtilities.GetLocalizedString("Reply"); }
        }

        public static string S_PostReply {
            get { return RenderingUtilities.GetLocalizedString("PostReply"); }
        }

        public static string S_ReplyAll {
            get { return RenderingUtilities.GetLocalizedString("ReplyAll"); }
        }

        public static string S_Forward {
            get { return RenderingUtilities.GetLocalizedString("Forward"); }
        }

        public static string S_PostedColon {
            get { return RenderingUtilities.GetLocalizedString("PostedColon"); }
        }

        public static string S_PostedToColon {
            get { return RenderingUtilities.GetLocalizedString("PostedToColon"); }
        }

        public static string S_ConversationColon {
            get { return RenderingUtilities.GetLocalizedString("ConversationColon"); }
        }

        public static string S_Categories {
            get { return RenderingUtilities.GetLocalizedString("Categories"); }
        }

        public static string S_CategoriesColon {
            get { return RenderingUtilities.GetLocalizedString("CategoriesColon"); }
        }
        public static string S_FollowUp {
            get { return RenderingUtilities.GetLocalizedString("FlagFollowUp"); }
        }
        public static string S_MessageDetails {
            get { return RenderingUtilities.GetLocalizedString("MessageDetails"); }
        }
        public static string S_PrintableView {
            get { return RenderingUtilities.GetLocalizedString("Print"); }
        }
        public static string S_CreateRule {
            get { return RenderingUtilities.GetLocalizedString("NewRule"); }
        }
        public static string S_Delete {
            get { return RenderingUtilities.GetLocalizedString("Delete"); }
        }
        public static string S_MoveOrCopy {
            get { return RenderingUtilities.GetLocalizedString("MoveCopy"); }
        }
        public static string S_PreviousItem {
            get { return RenderingUtilities.GetLocalizedString("PreviousItem"); }
        }
        public static string S_NextItem {
            get { return RenderingUtilities.GetLocalizedString("NextItem"); }
        }

        public MailProps Mail {
            get { return _mail; }
        }

        /// <summary>
        /// True when the item class in the t parameter contains .Post, as in IPM.Post. The check is
        /// case-sensitive, and it decides whether RenderMessage fetches the conversation topic and
        /// the parent folder name.
        /// </summary>
        public bool IsPost {
            get {
                HttpRequest request = HttpContext.Current.Request;
                return (request["t"].Contains(".Post"));
            }
        }

        public string ErrorMessage {
            get { return _errorMsg; }
            set { _errorMsg = value; }
        }

        /// <summary>
        /// Reads configuration and resolves the OWA host right away, so it needs a live
        /// HttpContext. The message data stays empty until RenderMessage runs.
        /// </summary>
        public Render2k7() {
            _mail = new MailProps();

            _config = Config.GetInstance;
            LocateTargetServer();
        }

        /// <summary>
        /// Will find which server name to use when resolving links to OWA
        /// </summary>
        private void LocateTargetServer() {
            try {
                _targetServer = HttpContext.Current.Request.ServerVariables["HTTP_HOST"];
                // The configured server name and protocol become the defaults for all OWA links.
                _targetServer = _config.ServerName;
                _targetProtocol = _config.Accessprotocol;

                // Internal access applies only when it is enabled and at least one alias is
                // listed. The request's Host header, including any port, is compared
                // case-insensitively with each alias. A match switches links to
                // InternalAccessProtocol and InternalAccessAlias.
                if (_config.AllowInternalAccess && _config.InternalAccessFilter.Count > 0) {
                    string currentServer = HttpContext.Current.Request.ServerVariables["HTTP_HOST"];
                    bool useInternal = false;
                    foreach (string alias in _config.InternalAccessFilter) {
                        if (string.Compare(alias, currentServer, true) == 0) {
                            useInternal = true;
                            break;
                        }
                    }
                    if (useInternal) {
                        _targetProtocol = _config.InternalAccessProtocol;
                        _targetServer = _config.InternalAccessAlias;
                    }
                }
            } catch (Exception ex) {
                TraceWriter.Error(this, "LocateTargetServer", ex);
            }
        }

        // Open document + render + setup fields
        public void RenderMessage() {

            // Declared outside the try so the finally block can release the COM renderer whether
            // rendering succeeds, returns early or throws.
            EXCHANGEPAMATTACHMENTLib.OWARenderer owa = null;

            try {
                // Print out some envionment info (if debugging is enabled)
                DumpInformation();

                // For debugging purpose, dump the URL
                Trace.WriteLine("RawUrl >> " + HttpContext.Current.Request.RawUrl);

                // Get input parameters
                string operation = HttpContext.Current.Request.QueryString["a"];
                string id = HttpContext.Current.Request.QueryString["id"];
                // Stored for GenerateExtraLinkToFile and the cache cleanup, both of which run
                // after this point.
                _id = id;
                string mailbox = HttpContext.Current.Request.QueryString["ea"];
                _mailbox = mailbox;

                // Handle specific operations
                if (operation != null) {
                    TraceWriter.Info(this, "RenderMessage", "Action = " + operation);
                    // Unknown actions fall through to normal rendering. The four draft actions
                    // return after CopyMessage, which redirects the browser.
                    switch (operation) {
                        case "OpenAttach":
                            TraceWriter.Info(this, "RenderMessage", "Open attachment");

                            // Get input parameters
                            string fileName = HttpContext.Current.Request.QueryString["Additional"];
                            string downloadFileName = HttpContext.Current.Request.QueryString["DN"];

                            // Both parameters arrive in the form produced by EncodeUtil.HideString
                            // in GenerateExtraLinkToFile. They are turned back into the
                            // cache-relative path and the download name here.
                            string actualFileName = EncodeUtil.UnHideString(fileName, HttpContext.Current.Server);
                            string actualDownloadFileName = EncodeUtil.UnHideString(downloadFileName, HttpContext.Current.Server);

                            Config conf = Config.GetInstance;

                            // Do some checks on filename
                            string attach = conf.OWACacheLocal + actualFileName;
                            // The relative path is appended to the cache root and then resolved by
                            // IsWithinFolder. A value such as ..\other\f.txt that lands outside
                            // OWACacheLocal is reported as not found, the same as a missing file.
                            // The name is HTML-encoded before it is echoed.
                            if (!IsWithinFolder(attach, conf.OWACacheLocal) || !File.Exists(attach)) {
                                // Weird error
                                HttpContext.Current.Response.Write("File not found: " + HttpUtility.HtmlEncode(actualFileName));
                                HttpContext.Current.Response.End();
                                break;
                            }

                            // Ok, filename is reasonable, fetch file extension
                            string ext = Path.GetExtension(attach);

                            // Fix response headers
                            HttpContext.Current.Response.ContentType = conf.FindContentType(ext);
                            // The download name goes into the header as given, wrapped in quotes.
                            // The content type comes from the extension of the cached file, not
                            // from the download name.
                            HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment; filename=\"" + actualDownloadFileName + "\"");

                            FileInfo fi = new FileInfo(attach);
                            // Files larger than 65536 bytes are streamed in 65000-byte chunks with
                            // a 600-second script timeout. Smaller files go out in a single
                            // WriteFile call.
                            if (fi.Length > 65536) {
                                HttpContext.Current.Server.ScriptTimeout = 600;
                                Stream iStream = null;

                                // Buffer to read 65000 bytes in chunk
                                byte[] buffer = new Byte[65000];

                                try {
                                    // Open the file.
                                    iStream = new FileStream(attach, FileMode.Open, FileAccess.Read, FileShare.Read);

                                    // Total bytes to read:
                                    long dataLengthToRead = iStream.Length;

                                    // Example: a 200000-byte file needs reads of 65000, 65000,
                                    // 65000 and 5000 bytes, each written and flushed at once,
                                    // after which dataLengthToRead reaches 0 and the loop ends. If
                                    // the client has disconnected, the count is set to -1 to leave
                                    // the loop.
                                    while (dataLengthToRead > 0) {
                                        // Verify that the client is connected.
                                        if (HttpContext.Current.Response.IsClientConnected) {
                                            int lengthRead = iStream.Read(buffer, 0, 65000);
                                            HttpContext.Current.Response.OutputStream.Write(buffer, 0, lengthRead);
                                            HttpContext.Current.Response.Flush();
                                            buffer = new Byte[65000];
                                            dataLengthToRead = dataLengthToRead - lengthRead;
                                        } else {
                                            // Prevent infinite loop if user disconnects
                                            dataLengthToRead = -1;
                                        }
                                    }
                                } catch (Exception ex) {
                                    TraceWriter.Error(this, "OpenAttach >> file transfer error", ex);
                                } finally {
                                    if (iStream != null) {
                                        //Close the file.
                                        iStream.Close();
                                    }
                                }
                                // Response.End stops the request by aborting the thread; this
                                // separate try logs the exception it raises.
                                try {
                                    HttpContext.Current.Response.End();
                                } catch (Exception ex) {
                                    TraceWriter.Error(this, "OpenAttach >> Exception through Response.End() call", ex);
                                }
                            } else {
                                try {
                                    HttpContext.Current.Response.WriteFile(attach);
                                    HttpContext.Current.Response.End();
                                } catch (Exception ex) {
                                    TraceWriter.Error(this, "OpenAttach >> Exception through Response.End() call", ex);
                                }
                            }
                            break;
                        case "Forward":
                            ForwardMessage(mailbox, id);
                            return;

                        case "Reply":
                            ReplyMessage(mailbox, id);
                            return;

                        case "ReplyAll":
                            ReplyAllMessage(mailbox, id);
                            return;

                        // Post replies call CopyMessage directly with action PostReply, which
                        // selects the PreFormAction URL there.
                        case "PostReply":
                            CopyMessage(mailbox, id, "PostReply");
                            return;
                    }
                }

                // Get basic message info
                ItemType msg = OpenMessage(mailbox, id, false);

                // OpenMessage returns null when no EWS response succeeded. The page then renders
                // with empty MailProps, no error flag is set, and the cache cleanup below is
                // skipped.
                if (msg == null) return;

                // Extract some basic information
                _mail.Subject = msg.Subject;
                _mail.ID = id;
                // The parent folder id, subject, sent time and categories read here are all
                // requested in OpenMessage's response shape.
                _mail.FolderID = msg.ParentFolderId.Id;
                _mail.DateTimeSent = msg.DateTimeSent;

                // Extract categories
                if (msg.Categories != null) {
                    _mail.Categories.AddRange(msg.Categories);
                }

                // Fetch ShortcutInfo
                if (msg.ExtendedProperty == null) throw new Exception("The shortcut is invalid");
                // The shortcut has to carry at least the DOCID property. A missing or empty
                // ExtendedProperty array aborts rendering through the catch, which sets the error
                // flag.
                if (msg.ExtendedProperty.Length < 1) throw new Exception("The shortcut is invalid");

                // An errormessage will be displayed if we failed here.
                _mail.DOCGUID = (string)msg.ExtendedProperty[0].Item;
                // ExtendedProperty[0] is read as the document GUID and [1] as the location number,
                // the order in which OpenMessage requests them. Without a second property,
                // location 1 is used. Convert.ToInt32 throws on a non-numeric value, which also
                // ends in the catch.
                _mail.LocationID = msg.ExtendedProperty.Length > 1 ? Convert.ToInt32(msg.ExtendedProperty[1].Item) : 1;

                // Find temporary directory
                MessageRetrieval msgRet = new MessageRetrieval(_mailbox);
                // A temporary folder is prepared for the document, and the MSG file inside it is
                // named after the DOCGUID by plain concatenation: GUID abc gives tempLocation
                // followed by abc.msg.
                string tempLocation = msgRet.PrepareDirectoryStructure(_mail.DOCGUID, _mailbox);
                if (string.IsNullOrEmpty(tempLocation)) {
                    throw new Exception("Failed to create temporary folder on the server.");
                }
                string fileToOpen = tempLocation + _mail.DOCGUID + ".msg";


                // Retrieve the MSG document
                bool ok = msgRet.GetFileFromArchive(_mail.DOCGUID, _mail.LocationID, fileToOpen);
                // If the archive download fails, nothing is parsed. The method still logs the
                // shortcut size and runs the cache cleanup, leaving _mail with only the shortcut's
                // subject, dates and categories.
                if (ok) {
                    TraceWriter.Info(this, "RenderMessage", "Document downloaded: " + fileToOpen);

                    owa = new EXCHANGEPAMATTACHMENTLib.OWARenderer();

                    uint flags = 1;
                    string extraprop = "0070001E"; // for conversation topic

                    // The extra property is registered before AnalyseMSG. GetExtraProperty reads
                    // it back after parsing.
                    if (IsPost) {
                        owa.AddExtraProperty(extraprop);
                    }

                    // Now, let's analyse the MSG document
                    int processOk = owa.AnalyseMSG(fileToOpen, tempLocation, flags);

                    // S/MIME messages are not rendered here. They are copied into the mailbox and
                    // opened in OWA through CopyMessage with action Open, which takes the ae=Item
                    // branch there. The test ignores case, so IPM.Note.SMIME.MultipartSigned
                    // matches.
                    if (owa.MessageClass.ToLower().StartsWith("ipm.note.smime", true, CultureInfo.InvariantCulture)) {
                        CopyMessage(mailbox, id, "Open");
                        return;
                    }

                    // Do we have a success?
                    if (processOk == 1) {
                        // Sender
                        _mail.Sender.AddressType = owa.SenderAddressType;
                        _mail.Sender.Address = owa.SenderAddress;
                        _mail.Sender.Name = owa.SenderName;

                        // Recipients (skipping empty entries)
                        _mail.DisplayTo = owa.To;
                        _mail.DisplayCc = owa.Cc;

                        // Recipient strings are split on semicolons and empty parts are dropped,
                        // so "A; B;;" gives A and " B" with its leading space kept. The unsplit
                        // strings are kept as DisplayTo and DisplayCc.
                        _mail.ToAddress.AddRange(owa.To.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
                        _mail.CcAddress.AddRange(owa.Cc.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries));

                        // Tracking information
                        _mail.Importance = owa.Importance;
                        _mail.Security = owa.Security;
                        _mail.Sensitivity = owa.Sensitivity;
                        _mail.FlagStatus = owa.FlagStatus;
                        _mail.FlagText = owa.FlagText;
                        // Flag and action dates arrive as variants and are converted by FileUtils.
                        // RenderInfoBar later shows FlagDueBy only for years 1900 to 3999.
                        _mail.FlagComplete = FileUtils.GetDateTimeFromVariant(owa.FlagComplete);
                        _mail.FlagDueBy = FileUtils.GetDateTimeFromVariant(owa.FlagDueBy);
                        _mail.FlagDueByNext = FileUtils.GetDateTimeFromVariant(owa.FlagDueByNext);

                        _mail.MessageAction = owa.Action;
                        _mail.MessageActionFlag = owa.ActionFlag;
                        _mail.MessageActionDate = FileUtils.GetDateTimeFromVariant(owa.ActionDate);
                        _mail.MessageClass = owa.MessageClass;

                        // Bodies
                        string textbody = owa.TextBody;
                        // A missing text body becomes an empty string, so the Text branch and the
                        // fallback below never HTML-encode a null.
                        if (string.IsNullOrEmpty(textbody)) textbody = string.Empty;

                        // The configured preference picks the first body to try. The RTF choice
                        // stores raw RTF in HTMLBody, and the \rtf1 check below converts it later.
                        switch (Config.GetInstance.PreferredBody) {
                            case BodyType.HTML:
                                _mail.HTMLBody = owa.HTMLBody;
                                break;
                            case BodyType.RTF:
                                _mail.HTMLBody = owa.RTFBody;
                                break;
                            case BodyType.Text:
                                // Plain text is HTML-encoded and each Environment.NewLine becomes
                                // br, so "a", CRLF, "b" renders as a<br/>b. A bare LF is left as
                                // it is.
                                _mail.HTMLBody = HttpUtility.HtmlEncode(textbody).Replace(Environment.NewLine, "<br/>");
                                break;
                            default:
                                _mail.HTMLBody = owa.HTMLBody;
                                break;
                        }

                        // If there is no content in the html body, try it out in the RTF one
                        if (string.IsNullOrEmpty(_mail.HTMLBody)) _mail.HTMLBody = owa.RTFBody;

                        // If there is no content in the rtf body, fetch out text body instead
                        if (string.IsNullOrEmpty(_mail.HTMLBody)) _mail.HTMLBody = HttpUtility.HtmlEncode(textbody).Replace(Environment.NewLine, "<br/>");

                        // If there is no content in the text body... it must be empty
                        if (string.IsNullOrEmpty(_mail.HTMLBody)) _mail.HTMLBody = string.Empty;

                        // Any body still holding RTF markup, whether it came from the preference
                        // or from the fallback chain, is reduced to plain text in a pre block.
                        if (_mail.HTMLBody.Contains(@"\rtf1")) {
                            _mail.HTMLBody = ConvertRtfToPlainText(_mail.HTMLBody);
                        }

                        TraceWriter.Info(this, "RenderMessage",
                                       string.Format("Message bodies processed. Length of body: {0}.", _mail.HTMLBody.Length));


                        // Post items get the topic captured through the extra property, plus a
                        // second EWS call for the parent folder's display name.
                        if (IsPost) {
                            // Conversation on public forum
                            object topic = owa.GetExtraProperty(extraprop);
                            if (topic != null)
                                _mail.ConversationTopic = topic.ToString();

                            // Get name of parent folder
                            _mail.ParentFolder = GetParentFolderName(mailbox, msg.ParentFolderId);

                        }

                        // Attachments
                        int numAttach = owa.AttachmentCount;
                        if (numAttach > 0) {
                            // Collect info on all attachments
                            for (int index = 0; index < numAttach; index++) {
                                // First, make sure we skiup attachments that are marked as hidden for some reason
                                if ((owa.get_AttachmentPosition(index) != -1) || (owa.get_AttachmentMethod(index) != -2)) {
                                    ExpAttachmentInfo info = new ExpAttachmentInfo();

                                    info.FileName = owa.get_AttachmentFileName(index);
                                    info.LongFileName = owa.get_AttachmentLongFileName(index);
                                    info.SavedPath = owa.get_AttachmentSavedPath(index);
                                    info.Extension = owa.get_AttachmentExtension(index);
                                    info.CID = owa.get_AttachmentContentID(index);
                                    info.ContentLocation = owa.get_AttachmentContentLocation(index);
                                    info.Rendering = owa.get_AttachmentRendering(index);
                                    info.Number = owa.get_AttachmentNumber(index);
                                    info.Method = owa.get_AttachmentMethod(index);
                                    info.Position = owa.get_AttachmentPosition(index);
                                    info.Size = owa.get_AttachmentSize(index);
                                    info.LinkPath = owa.get_AttachmentPathName(index);
                                    info.LinkPathLong = owa.get_AttachmentLongPathName(index);

                                    _mail.Attachments.Add(info);
                                }
                            }

                            // Calculate AttachmentOLEIndex
                            for (int i = 0; i < _mail.Attachments.Count; i++) {
                                int olecount = 0;

                                for (int j = 0; j < i; j++) {
                                    if (_mail.Attachments[i].LongFileName == _mail.Attachments[j].LongFileName)
                                        olecount++;
                                }

                                _mail.Attachments[i].OLEIndex = olecount;
                            }

                            // The raw URL of this request is the base for every attachment
                            // download link in the body.
                            string postback = HttpContext.Current.Request.RawUrl;

                            // Counter for generated names, so several unnamed attachments become
                            // attachment 0, attachment 1 and so on.
                            int tempNameIndex = 0;

                            // Fetch basic information about each file
                            foreach (ExpAttachmentInfo info in _mail.Attachments) {
                                string filename = info.LongFileName;
                                string displayName = info.LongFileName;
                                string savedPath = info.SavedPath;
                                int attachmentMethod = info.Method;
                                int attachmentSize = info.Size;

                                // The short FileName stands in for an empty long name; it only
                                // feeds the display-name fallback below.
                                if (string.IsNullOrEmpty(filename)) {
                                    filename = info.FileName;
                                }

                                // Fix the filename to account for invalid characters
                                string renameFile = Path.GetFileName(savedPath);

                                // Fix filename
                                string renameFile2 = FileUtils.CheckFilename(renameFile);
                                // When CheckFilename yields nothing, a 32-character uppercase GUID
                                // followed by the saved file's extension replaces the name. For
                                // example, x.pdf becomes that GUID plus .pdf.
                                if (string.IsNullOrEmpty(renameFile2)) {
                                    string newfilename = Guid.NewGuid().ToString("N").ToUpper();

                                    renameFile2 = newfilename + Path.GetExtension(renameFile);
                                }
                                // Method 5: embedded message
                                if (attachmentMethod == 5 && 
                                   !(renameFile2.ToLower().EndsWith(".msg"))) {

                                    // Embedded messages (method 5) get a .msg suffix. The test
                                    // runs on the lowercased name, so a name already ending in
                                    // .MSG is left alone.
                                    renameFile2 = renameFile2 + ".msg";

                                }
                                // The file is moved only when its name changed, and it is moved
                                // into tempLocation. A failed move is logged, and the attachment
                                // keeps its original saved path.
                                if (renameFile2 != renameFile) {
                                    string fni = tempLocation + renameFile2;
                                    try {
                                        File.Move(savedPath, fni);
                                        savedPath = fni;
                                        info.SavedPath = fni;
                                    } catch (Exception ex) {
                                        TraceWriter.Error(this, "RenderMessage >> Failed to rename file", ex);
                                    }
                                }

                                // Display names fall back in this order: LongFileName, then
                                // FileName, then a generated "attachment N".
                                if (string.IsNullOrEmpty(displayName)) {
                                    displayName = filename;
                                    if (string.IsNullOrEmpty(displayName)) {
                                        displayName = "attachment " + tempNameIndex++;
                                    }
                                }
                                // Embedded messages also get a display name ending in .msg; this
                                // comparison is case-sensitive.
                                if (attachmentMethod == 5 && !(displayName.EndsWith(".msg"))) {
                                    displayName = displayName + ".msg";
                                }
                                // Fix attachment information

                                if (string.IsNullOrEmpty(info.DisplayName)) {
                                    info.DisplayName = displayName;
                                }

                                TraceWriter.Info(this, "RenderMessage", "## DisplayName = '" + displayName + "'");
                                TraceWriter.Info(this, "RenderMessage", "## Saved to = '" + savedPath + "'");
                                TraceWriter.Info(this, "RenderMessage", "## Attach method = " + attachmentMethod);
                                TraceWriter.Info(this, "RenderMessage", "## CID = " + info.CID);
                                TraceWriter.Info(this, "RenderMessage", "## Content location = " + info.ContentLocation);

                                // A missing saved path is only logged. GenerateExtraLinkToFile
                                // then returns an empty link for that attachment.
                                if (string.IsNullOrEmpty(savedPath)) {
                                    TraceWriter.Info(this, "RenderMessage", "File was not saved? Error? " + attachmentMethod);
                                }

                                // Links inside the body are rewritten only when there is a body.
                                // RenderAttachmentList builds the attachment strip's links
                                // separately.
                                if (!string.IsNullOrEmpty(_mail.HTMLBody)) {
                                    // Generate datalink for this attachment
                                    string fileLink = GenerateExtraLinkToFile(postback, info.SavedPath, info.DisplayName);

                                    // Create dynamic replacement texts
                                    List<string> repl = new List<string>();

                                    // Look in CID
                                    if (!string.IsNullOrEmpty(info.CID)) {
                                        // Candidates are tried in order: CID forms first, then
                                        // FileName, then ContentLocation. The first candidate
                                        // found is replaced everywhere it occurs, and the rest are
                                        // skipped. For example, with CID img1 and a body
                                        // containing src="cid:img1", the \htmlbase form is absent,
                                        // so cid:img1 matches and becomes the download link.
                                        repl.Add(@"\htmlbase cid:" + info.CID);
                                        repl.Add(@"cid:" + info.CID);
                                    }

                                    repl.Add(@"\htmlbase " + info.FileName);

                                    if (!string.IsNullOrEmpty(info.ContentLocation)) {
                                        repl.Add(@"\htmlbase " + info.ContentLocation);
                                        repl.Add(info.ContentLocation);
                                    }

                                    TraceWriter.Info(this, string.Empty, "ReplaceAttachmentsInBody >> DisplayName '" + info.DisplayName + "'");
                                    TraceWriter.Info(this, string.Empty, "ReplaceAttachmentsInBody >> FileName '" + info.FileName + "'");
                                    TraceWriter.Info(this, string.Empty, "ReplaceAttachmentsInBody >> LongFileName '" + info.LongFileName + "'");
                                    TraceWriter.Info(this, string.Empty, "ReplaceAttachmentsInBody >> ContentLocation '" + info.ContentLocation + "'");

                                    bool found = false;

                                    foreach (string repla in repl) {
                                        if (!string.IsNullOrEmpty(repla)) {
                                            TraceWriter.Info(this, string.Empty, "ReplaceAttachmentsInBody >> Searching '" + repla + "'");
                                            int pos = _mail.HTMLBody.IndexOf(repla);
                                            if (pos != -1) {
                                                TraceWriter.Info(this, string.Empty, "ReplaceAttachmentsInBody >> Replaced with '" + fileLink + "'");
                                                _mail.HTMLBody = _mail.HTMLBody.Replace(repla, fileLink);
                                                found = true;
                                                break;
                                            }
                                        }
                                    }

                                    // If nothing matched, we might have an embedded OLE file or picture
                                    if (!found) {
                                        // Generate OLE link
                                        string s1 = "<IMG SRC=\"" + info.OleObjectName + "\" alt=\"" + info.DisplayName + "\">";

                                        TraceWriter.Info(this, string.Empty, "ReplaceAttachmentsInBody >> Searching '" + s1 + "'");
                                        // Fallback for embedded OLE pictures: the code searches
                                        // for an exact IMG tag built from OleObjectName and
                                        // DisplayName. If found, it is replaced by an anchor that
                                        // opens the download link in a new window. Any difference
                                        // in spelling or attribute order in the body means no
                                        // replacement.
                                        int pos = _mail.HTMLBody.IndexOf(s1);
                                        if (pos != -1) {
                                            TraceWriter.Info(this, string.Empty, "ReplaceAttachmentsInBody >> Replacing embedded OLE object '" + info.DisplayName + "' with '" + fileLink + "'");
                                            string repwith = "<A HREF=\"" + fileLink + "\" target=\"_new\" title=\"" + info.DisplayName + "\">" + info.DisplayName + "</a>";
                                            _mail.HTMLBody = _mail.HTMLBody.Replace(s1, repwith);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The size logged here comes from the shortcut item returned by EWS.
                TraceWriter.Info(this, "RenderMessage", msg.Size.ToString());

                // Perform cleanup of cache directories
                CleanUpCache.CleanOwaCache.PerformCleanup(_mailbox);
            } catch (Exception ex) {
                TraceWriter.Error(this, "RenderMessage", ex);
                // Any failure marks the render as failed. RenderInfoBar then shows the generic
                // error line, and the Render* writers output whatever _mail already holds.
                _errorInRedering = true;
            } finally {
                // The renderer is a COM object, and releasing it here frees it at once instead of
                // waiting for the garbage collector. This runs on every exit path, including the
                // early returns.
                if (owa != null && Marshal.IsComObject(owa)) {
                    Marshal.ReleaseComObject(owa);
                    owa = null;
                }
            }
        }

        /// <summary>
        /// Creates exchange web service using 'mailbox' as primary mailbox as well as storage for impersonation
        /// </summary>
        private static ExchangeServiceBinding CreateESB(string mailbox) {

            // Each call builds a new binding for Exchange 2007 SP1 at the configured EWS URL. It
            // reads only configuration, so the background delete thread can use it without an
            // HttpContext.
            ExchangeServiceBinding esb = new ExchangeServiceBinding();
            esb.RequestServerVersionValue = new RequestServerVersion();
            esb.RequestServerVersionValue.Version = ExchangeVersionType.Exchange2007_SP1;
            Config conf = Config.GetInstance;
            esb.Url = conf.ExchangeWS;
            // A configured domain selects explicit service-account credentials; otherwise the
            // process's default network credentials are used.
            if (conf.EWSDomain != null) {

                string user = conf.EWSUser;
                string pwd = conf.EWSPassword;
                string domain = conf.EWSDomain;
                esb.Credentials = new NetworkCredential(user, pwd, domain);
            } else {
                esb.Credentials = CredentialCache.DefaultNetworkCredentials;
                esb.UseDefaultCredentials = true;
            }
            // Every request impersonates the target mailbox, identified by user principal name or
            // by primary SMTP address depending on configuration. The mailbox value passed in
            // therefore has to be in the chosen form.
            esb.ExchangeImpersonation = new ExchangeImpersonationType();
            esb.ExchangeImpersonation.ConnectingSID = new ConnectingSIDType();
            if (Config.GetInstance.UsePrincipalName) {
                esb.ExchangeImpersonation.ConnectingSID.PrincipalName = mailbox;
            } else {
                esb.ExchangeImpersonation.ConnectingSID.PrimarySmtpAddress = mailbox;
            }
            return esb;
        }

        /// <summary>
        /// Binding for the archive web service, authenticated with the process's default
        /// credentials.
        /// </summary>
        private SimpleWebService CreateSimpleWebService(string url) {
            SimpleWebService sws = new SimpleWebService(url);
            sws.Credentials = System.Net.CredentialCache.DefaultCredentials;
            sws.UseDefaultCredentials = true;
            return sws;
        }

        /// <summary>
        /// Fetches one folder with all its properties and returns its display name. It returns null
        /// when EWS reports anything other than success, and it reads only the first response
        /// message.
        /// </summary>
        private string GetParentFolderName(string mailbox, FolderIdType folderId) {
            TraceWriter.Info(this, "GetParentFolderName", "folderId >> " + folderId.Id);
            ExchangeServiceBinding binding = CreateESB(mailbox);
            FolderResponseShapeType folderShape = new FolderResponseShapeType();
            folderShape.BaseShape = DefaultShapeNamesType.AllProperties;
            GetFolderType gf = new GetFolderType();
            gf.FolderIds = new FolderIdType[] { folderId };
            gf.FolderShape = folderShape;
            GetFolderResponseType response = binding.GetFolder(gf);
            FolderInfoResponseMessageType firmt = (FolderInfoResponseMessageType)response.ResponseMessages.Items[0];
            TraceWriter.Info(this, "GetParentFolderName", "firmt.ResponseClass >> " + firmt.ResponseClass);
            TraceWriter.Info(this, "GetParentFolderName", "firmt.MessageText >> " + firmt.MessageText);
            TraceWriter.Info(this, "GetParentFolderName", "firmt.ResponseCode >> " + firmt.ResponseCode);
            if (firmt.ResponseClass == ResponseClassType.Success) {
                return ((FolderInfoResponseMessageType)response.ResponseMessages.Items[0]).Folders[0].DisplayName;
            }
            return null;
        }

        /// <summary>
        /// Looks up the shortcut item in the mailbox. The OWA id is converted to an EWS id, then
        /// GetItem asks for ids plus DOCID, NorneniaSaveType, sender, subject, parent folder, sent
        /// time, item class and categories. It returns the first successful item, returns null when
        /// every response failed, and throws when the conversion or the call fails.
        /// </summary>
        private ItemType OpenMessage(string mailbox, string id, bool getBasicInfo) {
            try {
                ExchangeServiceBinding binding = CreateESB(mailbox);
                string wsId = ConvertOWAIDToWebServiceID(binding, id, mailbox);
                // ConvertOWAID returns null instead of throwing, so a failed conversion is turned
                // into an exception here.
                if (wsId == null) {
                    throw new Exception("Failed to convert OWA identifier to EWS identifier");
                }

                GetItemType itemRequest = new GetItemType();
                ItemIdType[] itemIDs = new ItemIdType[1];
                itemIDs[0] = new ItemIdType();
                itemIDs[0].Id = wsId;
                itemRequest.ItemIds = itemIDs;
                ItemResponseShapeType shape = new ItemResponseShapeType();
                shape.BaseShape = DefaultShapeNamesType.IdOnly;
                if (!getBasicInfo) {
                    PathToExtendedFieldType DOCIDProp = new PathToExtendedFieldType();
                    PathToExtendedFieldType norneniaSaveTypeProp = new PathToExtendedFieldType();
                    PathToUnindexedFieldType messageFromProp = new PathToUnindexedFieldType();
                    PathToUnindexedFieldType messageSenderProp = new PathToUnindexedFieldType();
                    PathToUnindexedFieldType subjectProp = new PathToUnindexedFieldType();
                    PathToUnindexedFieldType parentFolderIdProp = new PathToUnindexedFieldType();
                    PathToUnindexedFieldType datetimeSentProp = new PathToUnindexedFieldType();
                    PathToUnindexedFieldType itemClassProp = new PathToUnindexedFieldType();
                    PathToUnindexedFieldType categoriesProp = new PathToUnindexedFieldType();

                    // DOCID MAPI property (string) for the zip name
                    DOCIDProp.DistinguishedPropertySetIdSpecified = true;
                    DOCIDProp.DistinguishedPropertySetId = DistinguishedPropertySetType.PublicStrings;
                    DOCIDProp.PropertyType = MapiPropertyTypeType.String;
                    DOCIDProp.PropertyName = "DOCID";

                    // NorneniaSaveType MAPI property (Int32) that indicates the type document to retrieve 
                    norneniaSaveTypeProp.DistinguishedPropertySetIdSpecified = true;
                    norneniaSaveTypeProp.DistinguishedPropertySetId = DistinguishedPropertySetType.PublicStrings;
                    norneniaSaveTypeProp.PropertyType = MapiPropertyTypeType.Integer;
                    norneniaSaveTypeProp.PropertyName = "NorneniaSaveType";

                    // messageFrom property for the recipient's name
                    messageFromProp.FieldURI = UnindexedFieldURIType.messageFrom;

                    // messageSender property for the sender's name
                    messageSenderProp.FieldURI = UnindexedFieldURIType.messageSender;

                    // subject property for the message's subject
                    subjectProp.FieldURI = UnindexedFieldURIType.itemSubject;

                    // parent folder id
                    parentFolderIdProp.FieldURI = UnindexedFieldURIType.itemParentFolderId;

                    // datetime sent
                    datetimeSentProp.FieldURI = UnindexedFieldURIType.itemDateTimeSent;

                    // itemClassProp for item class
                    itemClassProp.FieldURI = UnindexedFieldURIType.itemItemClass;

                    // categories
                    categoriesProp.FieldURI = UnindexedFieldURIType.itemCategories;

                    shape.AdditionalProperties = new BasePathToElementType[] { DOCIDProp, norneniaSaveTypeProp, messageFromProp, 
                    messageSenderProp, subjectProp, parentFolderIdProp, datetimeSentProp, itemClassProp, categoriesProp };

                    itemRequest.ItemShape = shape;
                }
                // Errors from the GetItem call are logged and rethrown wrapped as "EWS failed".
                // The outer catch logs them again and rethrows them unchanged.
                try {
                    GetItemResponseType itemResponse = binding.GetItem(itemRequest);
                    ResponseMessageType[] rmta = itemResponse.ResponseMessages.Items;
                    foreach (ResponseMessageType rmt in rmta) {

                        // Each response message is cast to ItemInfoResponseMessageType, and the
                        // first success returns its first item.
                        ItemInfoResponseMessageType itemInfo = (ItemInfoResponseMessageType)rmt;
                        if (itemInfo.ResponseClass == ResponseClassType.Success) {
                            TraceWriter.Info(this, "OpenMessage", "Item found");
                            ItemType item = itemInfo.Items.Items[0];
                            TraceWriter.Info(this, "OpenMessage", "Item found: " + item.Subject);
                            return item;
                        } else {
                            TraceWriter.Info(this, "OpenMessage", "Error received: " + itemInfo.MessageText);
                        }
                    }
                    return null;
                } catch (Exception ex) {
                    TraceWriter.Error(this, "OpenMessage >> GetItem", ex);
                    throw new Exception("EWS failed", ex);
                }
            } catch (Exception ex) {
                TraceWriter.Error(this, "OpenMessage", ex);
                throw;
            }
        }

        /// <summary>
        /// The three wrappers only fix the action name passed to CopyMessage.
        /// </summary>
        private void ForwardMessage(string mailbox, string id) {
            CopyMessage(mailbox, id, "Forward");
        }

        private void ReplyMessage(string mailbox, string id) {
            CopyMessage(mailbox, id, "Reply");
        }

        private void ReplyAllMessage(string mailbox, string id) {
            CopyMessage(mailbox, id, "ReplyAll");
        }

        /// <summary>
        /// Asks an archive server to copy the archived document into the mailbox as a draft, then
        /// opens that copy through EWS to learn its class and id. It schedules the copy's deletion
        /// and redirects the browser to OWA's form for the requested action on the copy. Every
        /// failure ends in the outer catch and is only logged, so the caller returns normally
        /// without a redirect.
        /// </summary>
        private void CopyMessage(string mailbox, string id, string action) {
            try {
                ItemType current = OpenMessage(mailbox, id, false);
                if (current == null) {
                    throw new Exception("Failed to open message");
                }
                try {
                    // ExtendedProperty[0] is the document GUID and [1] the location. TryParse sets
                    // location to 0 when it fails, so 1 is assigned again when the second property
                    // is missing or not numeric.
                    string guid = (string)current.ExtendedProperty[0].Item;
                    int location = 1;
                    if (current.ExtendedProperty.Length < 2 || !int.TryParse((string)current.ExtendedProperty[1].Item, out location)) location = 1;

                    TraceWriter.Info(this, "CopyMessage", "docguid >> '" + guid + "' >> locationID >> " + location);
                    List<LocationServerInfo> locations = LocationHandling.Locations;
                    List<LocationServerInfo> locatorServers = new List<LocationServerInfo>();
                    // Only Document and DocumentIndex servers registered for that location are
                    // candidates, kept in the order LocationHandling lists them.
                    foreach (LocationServerInfo lsi in locations) {
                        if (lsi.LocationID == location) {
                            if (lsi.ServerType == (int)LocationServerType.Document || lsi.ServerType == (int)LocationServerType.DocumentIndex) {
                                locatorServers.Add(lsi);
                            }
                        }
                    }
                    string newEntryId = string.Empty;
                    foreach (LocationServerInfo lsi in locatorServers) {
                        TraceWriter.Info(this, "CopyMessage", "trying server >> '" + lsi.ServerName + "'");
                        string url = string.Format("{0}{1}/exchangePAMWS/exchangePAMWS.asmx", Config.GetInstance.WebServiceProtocol, lsi.ServerName);
                        SimpleWebService sws = CreateSimpleWebService(url);
                        newEntryId = sws.CopyMailToDraft(guid, mailbox);
                        if (!string.IsNullOrEmpty(newEntryId)) break;
                    }

                    TraceWriter.Info(this, "CopyMessage", "newEntryId >> " + newEntryId);

                    if (string.IsNullOrEmpty(newEntryId)) {
                        throw new Exception("Failed to copy message on server.");
                    }

                    ExchangeServiceBinding binding = CreateESB(mailbox);
                    // The service returns a hex entry id, which is converted to an OWA id for the
                    // redirect URL.
                    string newOwaID = ConvertHexEntryIDToOWAID(binding, newEntryId, mailbox);
                    TraceWriter.Info(this, "CopyMessage", "owaid >> " + newOwaID);
                    string owaItemClass = "IPM.Note";
                    // ConvertOWAID URL-encodes the id it receives, so the OWA id is decoded first
                    // to keep it from being encoded twice.
                    ItemType newMessage = OpenMessage(mailbox, HttpUtility.UrlDecode(newOwaID), false);
                    // Without the new item, the class stays IPM.Note and no deletion is scheduled.
                    if (newMessage != null) {
                        owaItemClass = newMessage.ItemClass;
                        TraceWriter.Info(this, "CopyMessage", "newMessage.ItemClass >> " + newMessage.ItemClass);
                    }
                    if (newMessage != null) {
                        // Deletion runs on a separate thread that sleeps for KeepMsgInDraftTime
                        // seconds first, so the draft stays in the mailbox for that long after the
                        // redirect. The request does not wait for it.
                        Thread thd = new Thread(DeleteMailFromDraft);
                        thd.Start(new DelItem(mailbox, newMessage.ItemId));
                    }
                    string smime = HttpContext.Current.Request.QueryString["smime"];
                    // A smime parameter on the current request is passed on to OWA, so smime=1
                    // appends &smime=1.
                    string eaValue = (string.IsNullOrEmpty(smime) ? string.Empty : string.Format("&smime={0}", smime));
                    string formAction = string.Empty;
                    // The four reply and forward actions use ae=PreFormAction. Any other action,
                    // such as Open for S/MIME messages, uses ae=Item. The action is compared in
                    // lowercase but sent as given.
                    switch (action.ToLower()) {
                        case "forward":
                        case "reply":
                        case "replyall":
                        case "postreply":
                            formAction = owaPath + "?ae=PreFormAction&a=" + action + "&t=" + owaItemClass + "&id=" + newOwaID + eaValue;
                            break;
                        default:
                            formAction = owaPath + "?ae=Item&a=" + action + "&t=" + owaItemClass + "&id=" + newOwaID + eaValue;
                            break;
                    }
                    TraceWriter.Info(this, "CopyMessage", "Redirecting to >> " + formAction);
                    // Redirect ends the response by aborting the thread. The catch below resets
                    // the abort, so the method returns normally to RenderMessage, which then
                    // returns as well.
                    HttpContext.Current.Response.Redirect(formAction);
                } catch (ThreadAbortException) {
                    TraceWriter.Error(this, "CopyMessage", "Thread aborted");
                    Thread.ResetAbort();
                } catch (Exception ex) {
                    // Other failures mark the render as failed and are rethrown wrapped; the outer
                    // catch logs them and goes no further.
                    _errorInRedering = true;
                    TraceWriter.Error(this, "CopyMessage >> Failed to copy message on server", ex);
                    throw new Exception("Failed to copy message", ex);
                }
            } catch (Exception ex) {
                TraceWriter.Error(this, "CopyMessage", ex);
            }
        }

        /// <summary>
        /// Thread entry point that takes a DelItem. It waits KeepMsgInDraftTime seconds, then
        /// hard-deletes the draft copy through an impersonated binding for its mailbox. The class,
        /// code and text of each response are logged. Exceptions are logged and swallowed, since no
        /// caller waits on this thread.
        /// </summary>
        public static void DeleteMailFromDraft(object delitem) {
            try {
                TraceWriter.Info(typeof(Render2k7), "DeleteMailFromDraft", "waiting");
                Thread.Sleep(Config.GetInstance.KeepMsgInDraftTime * 1000);
                TraceWriter.Info(typeof(Render2k7), "DeleteMailFromDraft", "deleting");
                DeleteItemType deleteItem = new DeleteItemType();
                // HardDelete removes the item without moving it to Deleted Items.
                deleteItem.DeleteType = DisposalType.HardDelete;
                ItemIdType itemId = (delitem as DelItem).Item;
                deleteItem.ItemIds = new BaseItemIdType[] { itemId };
                DeleteItemResponseType res = CreateESB((delitem as DelItem).Mailbox).DeleteItem(deleteItem);
                foreach (ResponseMessageType rmt in res.ResponseMessages.Items) {
                    TraceWriter.Info(typeof(Render2k7), "DeleteMailFromDraft", "rmt.ResponseClass >> " + rmt.ResponseClass);
                    TraceWriter.Info(typeof(Render2k7), "DeleteMailFromDraft", "rmt.ResponseCode >> " + rmt.ResponseCode);
                    TraceWriter.Info(typeof(Render2k7), "DeleteMailFromDraft", "rmt.MessageText >> " + rmt.MessageText);
                }
                TraceWriter.Info(typeof(Render2k7), "DeleteMailFromDraft", "deleted");
            } catch (Exception ex) {
                TraceWriter.Error(typeof(Render2k7), "DeleteMailFromDraft", ex);
            }
        }
        /// <summary>
        /// Copies items into destinationFolderId and returns the ids of the copies. Before the
        /// copy, the binary property with tag 0x300B is read for every source item. Afterwards, a
        /// shallow FindItem in the destination matches items whose value equals any of the
        /// collected ones, so a matching item that was already in that folder is returned too.
        /// </summary>
        private List<ItemIdType> CopyItemEx(ExchangeServiceBinding binding, BaseFolderIdType destinationFolderId, List<BaseItemIdType> itemsToCopy) {
            GetItemType gi = new GetItemType();
            PathToExtendedFieldType searchKeyPath = new PathToExtendedFieldType();
            searchKeyPath.PropertyTag = "0x300B";
            searchKeyPath.PropertyType = MapiPropertyTypeType.Binary;
            ItemResponseShapeType irst = new ItemResponseShapeType();
            irst.BaseShape = DefaultShapeNamesType.IdOnly;
            irst.AdditionalProperties = new BasePathToElementType[] { searchKeyPath };
            gi.ItemShape = irst;
            gi.ItemIds = itemsToCopy.ToArray();
            GetItemResponseType response = binding.GetItem(gi);
            List<string> keys = new List<string>(response.ResponseMessages.Items.Length);
            foreach (ResponseMessageType rmt in response.ResponseMessages.Items) {
                ItemInfoResponseMessageType iirmt = (ItemInfoResponseMessageType)rmt;
                ExtendedPropertyType ept = iirmt.Items.Items[0].ExtendedProperty[0];
                keys.Add((string)ept.Item);
            }
            CopyItemType cit = new CopyItemType();
            cit.ToFolderId = new TargetFolderIdType();
            cit.ToFolderId.Item = destinationFolderId;
            cit.ItemIds = gi.ItemIds;
            binding.CopyItem(cit);
            FindItemType fit = new FindItemType();
            fit.ItemShape = irst;
            fit.ParentFolderIds = new BaseFolderIdType[] { destinationFolderId };
            fit.Traversal = ItemQueryTraversalType.Shallow;
            fit.Restriction = new RestrictionType();
            // Several keys are combined with an Or restriction; a single key uses the equality
            // restriction directly.
            if (keys.Count > 1) {
                OrType ort = new OrType();
                List<IsEqualToType> ltt = new List<IsEqualToType>();
                foreach (string key in keys) {
                    IsEqualToType itt = CreateIsEqualToSearchKey(searchKeyPath, key);
                    ltt.Add(itt);
                }
                ort.Items = ltt.ToArray();
                fit.Restriction.Item = ort;
            } else {
                IsEqualToType itt = CreateIsEqualToSearchKey(searchKeyPath, keys[0]);
                fit.Restriction.Item = itt;
            }
            FindItemResponseType fir = binding.FindItem(fit);
            FindItemResponseMessageType firmt = (fir.ResponseMessages.Items[0] as FindItemResponseMessageType);
            ItemType[] items = (firmt.RootFolder.Item as ArrayOfRealItemsType).Items;
            List<ItemIdType> newitems = new List<ItemIdType>();
            foreach (ItemType item in items) {
                newitems.Add(item.ItemId);
            }
            return newitems;
        }

        /// <summary>
        /// Builds a field-equals-constant restriction on the given extended property, comparing it
        /// with the string value read from the source item.
        /// </summary>
        private IsEqualToType CreateIsEqualToSearchKey(PathToExtendedFieldType searchKeyPath, string value) {
            IsEqualToType itt = new IsEqualToType();
            itt.Item = searchKeyPath;
            itt.FieldURIOrConstant = new FieldURIOrConstantType();
            ConstantValueType cvt = new ConstantValueType();
            cvt.Value = value;
            itt.FieldURIOrConstant.Item = cvt;
            return itt;
        }

        #region "ID Conversions"
        /// <summary>
        /// These wrappers fix the source and destination formats passed to ConvertOWAID.
        /// </summary>
        private string ConvertOWAIDToWebServiceID(ExchangeServiceBinding esb, string id, string mailbox) {
            return ConvertOWAID(esb, id, mailbox, IdFormatType.OwaId, IdFormatType.EwsId);
        }
        private string ConvertOWAIDToEntryID(ExchangeServiceBinding esb, string id, string mailbox) {
            return ConvertOWAID(esb, id, mailbox, IdFormatType.OwaId, IdFormatType.EntryId);
        }
        private string ConvertOWAIDToHexEntryID(ExchangeServiceBinding esb, string id, string mailbox) {
            return ConvertOWAID(esb, id, mailbox, IdFormatType.OwaId, IdFormatType.HexEntryId);
        }
        private string ConvertHexEntryIDToOWAID(ExchangeServiceBinding esb, string id, string mailbox) {
            return ConvertOWAID(esb, id, mailbox, IdFormatType.HexEntryId, IdFormatType.OwaId);
        }
        /// <summary>
        /// Converts one id between formats through EWS ConvertId. Ids starting with PSI. are
        /// treated as public-folder items and all others as items in the given mailbox, and the id
        /// is URL-encoded before sending. It returns the first converted id, or null when none
        /// comes back or anything throws.
        /// </summary>
        private string ConvertOWAID(ExchangeServiceBinding esb, string id, string mailbox, IdFormatType srcFormat, IdFormatType destFormat) {
            try {
                TraceWriter.Info(this, "ConvertOWAID", "Converting ID " + id);
                bool isPublic = id.StartsWith("PSI.");
                ConvertIdType request = new ConvertIdType();
                if (isPublic) {
                    request.SourceIds = new AlternatePublicFolderItemIdType[1];
                    AlternatePublicFolderItemIdType source = new AlternatePublicFolderItemIdType();
                    source.ItemId = HttpContext.Current.Server.UrlEncode(id);
                    source.FolderId = "aaaaa";
                    request.SourceIds[0] = source;
                } else {
                    request.SourceIds = new AlternateIdType[1];
                    AlternateIdType source = new AlternateIdType();
                    source.Id = HttpContext.Current.Server.UrlEncode(id);
                    source.Mailbox = mailbox;
                    request.SourceIds[0] = source;
                }
                request.SourceIds[0].Format = srcFormat;
                request.DestinationFormat = destFormat;

                ConvertIdResponseType response = esb.ConvertId(request);
                ResponseMessageType[] rmta = response.ResponseMessages.Items;
                foreach (ResponseMessageType rmt in rmta) {
                    TraceWriter.Info(this, "ConvertOWAID", "ResponseCode = " + rmt.ResponseCode);
                    TraceWriter.Info(this, "ConvertOWAID", "Response = " + rmt.MessageText);
                    ConvertIdResponseMessageType convertIdResponseMessage = (rmt as ConvertIdResponseMessageType);
                    if (isPublic) {
                        // public item identifiers are handled differently
                        AlternatePublicFolderItemIdType sourceId = (convertIdResponseMessage.AlternateId as AlternatePublicFolderItemIdType);
                        // Public responses without a public-folder id are skipped, and the next
                        // message is tried.
                        if (sourceId == null) continue;
                        return sourceId.ItemId;
                    }

                    AlternateIdType alternateId = (convertIdResponseMessage.AlternateId as AlternateIdType);
                    if (alternateId != null) {
                        return alternateId.Id;
                    }
                }
                TraceWriter.Info(this, "ConvertOWAID", "ID not converted");
            } catch (Exception ex) {
                TraceWriter.Error(this, "ConvertOWAID", ex);
            }
            return null;
        }
        #endregion

        #region " Render Methods "

        /// <summary>
        /// False until RenderMessage has added at least one attachment.
        /// </summary>
        public bool HasAttachment {
            get {
                return ((_mail != null) && (_mail.Attachments != null) && (_mail.Attachments.Count > 0));
            }
        }

        /// <summary>
        /// Writes the attachment strip: an outer div, then one span per attachment. Each span holds
        /// a link to the OpenAttach download, the type icon from the theme folder, and the display
        /// name with its size. An exception is logged and stops the output at that point.
        /// </summary>
        public void RenderAttachmentList(TextWriter writer) {
            try {
                StringBuilder sb = new StringBuilder();

                sb.Append("<div id='divAtch' class='awRO' ");
                sb.AppendLine("style='height: 26px'>");
                writer.Write(sb.ToString());

                string postback = HttpContext.Current.Request.RawUrl;
                for (int i = 0; i < _mail.Attachments.Count; i++) {
                    ExpAttachmentInfo ai = _mail.Attachments[i];

                    // Some basic information
                    string icon = FindIconForAttachment(ai.FileName);
                    TraceWriter.Info(this, "RenderAttachmentList", "Icon file = " + icon);

                    string link = GenerateExtraLinkToFile(postback, ai.SavedPath, ai.DisplayName);

                    sb = new StringBuilder();
                    sb.Append("<span id='spnAtmt' tabindex='-1'>");
                    StringBuilder sba = new StringBuilder();
                    sba.Append("<a id='lnkAtmt' ");
                    // The link is HTML-encoded so its ampersands stay valid inside the attribute.
                    sba.AppendFormat("href='{0}' target='_blank' ", HttpUtility.HtmlEncode(link));
                    sba.AppendFormat("title='{0}'>", HttpUtility.HtmlEncode(ai.BestFileName));
                    sba.AppendFormat("<img class='sI' src='{0}{1}'/>", owaPathTheme, icon);
                    // FormatSize returns an empty string for a size of 0, which gives a label such
                    // as "name ()".
                    sba.AppendFormat("{0} ({1})</a>", HttpUtility.HtmlEncode(ai.DisplayName), FormatSize(ai.Size));
                    sb.Append(sba);
                    sb.AppendLine("</span>");
                    writer.Write(sb.ToString());
                }
                writer.Write("</div>");
            } catch (Exception ex) {
                TraceWriter.Error(this, "RenderAttachmentList", ex);
            }
        }

        /// <summary>
        /// Writes an empty JavaScript array literal whatever categories the message has.
        /// </summary>
        public void RenderCategoriesJavascriptArray(TextWriter writer) {
            writer.Write("new Array()");
        }

        /// <summary>
        /// Writes the error bar only for the Exchange 2007 layout; for any other layout an empty
        /// string is written. With no message, the bar is emitted with display:none.
        /// </summary>
        public void RenderErrorInfobar(TextWriter writer) {
            try {
                StringBuilder sb = new StringBuilder(200);

                string visibility = (string.IsNullOrEmpty(_errorMsg)) ? "none" : "inline";

                if (_config.Layout == Layouts.Exchange2007) {
                    sb.AppendFormat("<div id='divErr' style='display:{0};padding:2'>", visibility);
                    sb.Append("<div id='divEIB'>");
                    sb.Append("<table cellpadding='0' cellspacing='0'>");
                    sb.Append("<tr>");
                    sb.AppendFormat("<td valign='top'><img src='{0}error.gif'/></td>", owaPathTheme);
                    sb.Append("<td id='tdMsg' style='width:100%'>");
                    // The message is escaped with Uri.EscapeDataString, not HTML encoding, so it
                    // appears percent-encoded: "File missing" shows as File%20missing.
                    sb.Append(Uri.EscapeDataString(_errorMsg));
                    sb.Append("</td>");
                    sb.Append("<td id='tdEISnd' style='display:none;vertical-align:top'>");
                    sb.AppendFormat("<img id='imgEISnd' style='cursor:hand' onclick='_e(this,this._e_onclick)' _e_onclick='onClkEISnd();' _msgSent='Report Sent' src='{0}send.gif' title='Send Error Report'/>", owaPathTheme);
                    sb.Append("</td>");
                    sb.Append("<td id='tdEICpy' style='display:none;vertical-align:top'>");
                    sb.AppendFormat("<img id='imgEICpy' style='cursor:hand' onclick='_e(this,this._e_onclick)' _e_onclick='onClkEICpy();' src='{0}copy.gif' title='Copy error details to clipboard'/>", owaPathTheme);
                    sb.Append("</td>");
                    sb.Append("</tr>");
                    sb.Append("</table>");
                    sb.Append("</div>");
                    sb.Append("</div>");
                }
                writer.Write(sb.ToString());
            } catch (Exception ex) {
                TraceWriter.Error(this, "RenderErrorInfobar", ex);
            }
        }

        /// <summary>
        /// Collects status lines in this order: render error, importance, follow-up flag, reply or
        /// forward action, sensitivity. Non-empty output is wrapped in the divIB container.
        /// Otherwise an empty, hidden divIB is written, so the element is present either way.
        /// </summary>
        public void RenderInfoBar(TextWriter writer) {
            try {
                StringBuilder sb = new StringBuilder();

                if (_errorInRedering) {
                    sb.Append("There were some errors rendering the message");
                    sb.Append("<br/>");
                }

                // Importance 0 adds the low-importance line and 2 adds the high-importance one;
                // any other value adds nothing.
                switch (_mail.Importance) {
                    case 0:
                        sb.Append(ResourcesUtil.GetResourceString("MessageSentWithLowImportance") + "<br/>");
                        break;
                    case 2:
                        sb.Append(ResourcesUtil.GetResourceString("MessageSentWithHighImportance") + "<br/>");
                        break;
                }

                switch (_mail.FlagStatus) {
                    case (int)FlagStatus.Completed:
                        sb.Append(ResourcesUtil.GetResourceString("FlagFollowUp"));
                        sb.Append(". ");

                        if (!string.IsNullOrEmpty(_mail.FlagText)) {
                            sb.Append(HttpUtility.HtmlEncode(_mail.FlagText));
                            sb.Append(". ");
                        }

                        sb.Append(ResourcesUtil.GetResourceString("Completed"));
                        sb.Append(". ");

                        // The completion date is shown only for years 1900 to 3999, converted to
                        // local time.
                        if (_mail.FlagDueBy.Year > 1899) {
                            if (_mail.FlagDueBy.Year < 4000) {
                                sb.Append(ResourcesUtil.GetResourceString("FlagDateComplete"));
                                sb.Append(" ");
                                sb.Append(_mail.FlagDueBy.ToLocalTime().ToString());
                                sb.Append(" ");
                            }
                        }

                        sb.Append("<br/>");
                        break;

                    case (int)FlagStatus.Flagged:
                        sb.Append(ResourcesUtil.GetResourceString("FlagFollowUp"));
                        sb.Append(". ");

                        if (!string.IsNullOrEmpty(_mail.FlagText)) {
                            sb.Append(HttpUtility.HtmlEncode(_mail.FlagText));
                            sb.Append(". ");
                        }

                        if (_mail.FlagDueBy.Year > 1899) {
                            if (_mail.FlagDueBy.Year < 4000) {
                                // If the FlagDue resource has placeholders that don't fit the two
                                // arguments, string.Format throws FormatException. The empty catch
                                // then drops only the due date, and the line still ends with br.
                                try {
                                    string tmp = string.Format(ResourcesUtil.GetResourceString("FlagDue"),
                                                               string.Empty, _mail.FlagDueBy.ToLocalTime().ToString());
                                    sb.Append(tmp);
                                    sb.Append(" ");
                                } catch {
                                }
                            }
                        }

                        sb.Append("<br/>");
                        break;
                }

                // Action code 0x105 selects the reply-status text and 0x106 the forward-status
                // text. Both are filled with the short date and time of the action.
                switch (_mail.MessageAction) {
                    case 0x105:
                        sb.Append(string.Format(ResourcesUtil.GetResourceString("MessageReplyStatus"),
                            _mail.MessageActionDate.ToShortDateString(),
                            _mail.MessageActionDate.ToShortTimeString()) + "<br/>");
                        break;
                    case 0x106:
                        sb.Append(string.Format(ResourcesUtil.GetResourceString("MessageForwardStatus"),
                            _mail.MessageActionDate.ToShortDateString(),
                            _mail.MessageActionDate.ToShortTimeString()) + "<br/>");
                        break;
                }
                switch (_mail.Sensitivity) {
                    case (int)MailSensitivity.Personal:
                        sb.Append(ResourcesUtil.GetResourceString("MessageIsPersonal") + "<br/>");
                        break;
                    case (int)MailSensitivity.Private:
                        sb.Append(ResourcesUtil.GetResourceString("MessageIsPrivate") + "<br/>");
                        break;
                    case (int)MailSensitivity.Confidential:
                        sb.Append(ResourcesUtil.GetResourceString("MessageIsConfidential") + "<br/>");
                        break;
                }

                StringBuilder sb2 = new StringBuilder();
                if (sb.Length > 0) {
                    sb2.Append("<div id='divIB'>");
                    sb2.Append("  <div id='dvInf'>");
                    sb2.Append("      <div width='100%'>");
                    sb2.Append(sb.ToString());
                    sb2.Append("      </div>");
                    sb2.Append("  </div>");
                    sb2.Append("</div>");
                } else {
                    sb2.Append("<div id='divIB' style='display:none'></div>");
                }
                writer.Write(sb2.ToString());
            } catch (Exception ex) {
                TraceWriter.Error(this, "RenderInfoBar", ex);
            }
        }

        /// <summary>
        /// Writes the sender span with the display name, address type and address as HTML-encoded
        /// attributes, plus fixed _ao and _id values.
        /// </summary>
        public void RenderSender(TextWriter writer) {
            try {
                StringBuilder sb = new StringBuilder(200);
                sb.Append("<div id='divIB'>");
                sb.Append("<span id='spnFrom' class='rwRRO'");
                sb.AppendFormat("_dn='{0}'", HttpUtility.HtmlEncode(_mail.Sender.Name));
                sb.AppendFormat("_rt='{0}' ", HttpUtility.HtmlEncode(Convert.ToString(_mail.Sender.AddressType)));
                sb.AppendFormat("_em='{0}' ", HttpUtility.HtmlEncode(_mail.Sender.Address));
                sb.AppendFormat("_ao='{0}' ", "2");
                sb.AppendFormat("_id='{0}' ", "73QsvcsOvUyxyWK67fGTuw==");
                sb.AppendFormat("title='{0}'>", HttpUtility.HtmlEncode(_mail.Sender.Name));
                sb.Append(HttpUtility.HtmlEncode(_mail.Sender.Name));
                sb.Append("</span>");
                writer.Write(sb.ToString());
            } catch (Exception ex) {
                TraceWriter.Error(this, "RenderSender", ex);
            }
        }

        /// <summary>
        /// Type 0 lists the To recipients and type 1 the Cc recipients, one HTML-encoded span each,
        /// inside the divTo container. Any other type leaves list null, so the foreach throws and
        /// the catch logs it after the opening markup was already written.
        /// </summary>
        public void RenderAddressList(TextWriter writer, int type) {
            try {
                StringBuilder sb = new StringBuilder();

                sb.Append("<div id='divFH'>M</div>");
                sb.Append("<div id='divTo' class='rwW rwWRO' onresize='_e(this,this._e_onresize)' _e_onresize='rszRw(_this);'>");
                writer.Write(sb.ToString());

                List<string> list = null;

                if (type == 0) {
                    list = _mail.ToAddress;
                } else if (type == 1) {
                    list = _mail.CcAddress;
                }

                foreach (string s in list) {
                    string line = string.Format("<span id='spnR' class='rwRRO' title='{0}'>{0}</span>", HttpUtility.HtmlEncode(s));
                    writer.Write(line);
                }
                writer.Write("</div>");
            } catch (Exception ex) {
                TraceWriter.Error(this, "RenderAddressList", ex);
            }
        }

        /// <summary>
        /// Each category is written HTML-encoded in its own span followed by a semicolon, so A and
        /// B give two spans, each ending in ";".
        /// </summary>
        public void RenderCategories(TextWriter writer) {
            try {
                StringBuilder sb = new StringBuilder();

                sb.Append("<span id='spnCat'>");

                foreach (string s in _mail.Categories) {
                    sb.AppendFormat("<SPAN><SPAN class='cat noClr'></SPAN>{0}</SPAN>;", HttpUtility.HtmlEncode(s));
                }

                sb.Append("</span>");
                writer.Write(sb.ToString());
            } catch (Exception ex) {
                TraceWriter.Error(this, "RenderCategories", ex);
            }
        }

        /// <summary>
        /// Sizes use whole units with integer division: 500 gives 500B, 1536 gives 1KB and 3000000
        /// gives 2MB. Zero or a negative value gives an empty string.
        /// </summary>
        public string FormatSize(int val) {
            if (val > 0) {
                string result = "0 B";

                if (val < 1024) {
                    result = val.ToString() + "B";
                } else if (val < 1048576) {
                    int kb = val / 1024;
                    result = kb.ToString() + "KB";
                } else {
                    result = (val / 1048576).ToString() + "MB";
                }

                return result;
            }

            return string.Empty;
        }
        #endregion

        #region " Helper "

        /// <summary>
        /// Maps a file extension to an icon name in the theme folder. The extension is lowercased
        /// and stripped of dots, so report.DOCX maps to dc-docx.gif. No extension, an unlisted one,
        /// or any exception from Path.GetExtension gives dc.gif.
        /// </summary>
        private string FindIconForAttachment(string fileName) {
            try {
                string ext = Path.GetExtension(fileName);
                TraceWriter.Info(this, "FindIconForAttachment", ext);

                // GetExtension returns null only for a null name. A name without an extension
                // yields an empty string and reaches the default case.
                if (ext == null) return "dc.gif";

                ext = ext.ToLower().Trim('.');

                switch (ext) {
                    case "mdb":
                    case "accdb":
                        return "dc-accdb.gif";
                    case "accde":
                        return "dc-accde.gif";
                    case "acs":
                        return "dc-acs.gif";
                    case "ascx":
                        return "dc-ascx.gif";
                    case "asf":
                        return "dc-asf.gif";
                    case "asp":
                        return "dc-asp.gif";
                    case "aspc":
                        return "dc-aspc.gif";
                    case "aspx":
                        return "dc-aspx.gif";
                    case "avi":
                        return "dc-avi.gif";
                    case "bmp":
                        return "dc-bmp.gif";
                    case "cab":
                        return "dc-cab.gif";
                    case "chm":
                        return "dc-chm.gif";
                    case "cpp":
                        return "dc-cpp.gif";
                    case "cs":
                        return "dc-cs.gif";
                    case "css":
                        return "dc-css.gif";
                    case "dll":
                        return "dc-dll.gif";
                    case "doc":
                        // doc and wrd share one icon.
                        return "dc-wrd.gif";
                    case "docx":
                        return "dc-docx.gif";
                    case "dot":
                        return "dc-dot.gif";
                    case "dotx":
                        return "dc-dotx.gif";
                    case "dwt":
                        return "dc-dwt.gif";
                    case "exe":
                        return "dc-exe.gif";
                    case "gif":
                        return "dc-gif.gif";
                    case "htc":
                        return "dc-htc.gif";
                    case "html":
                        return "dc-html.gif";
                    case "htt":
                        return "dc-htt.gif";
                    case "hxx":
                        return "dc-hxx.gif";
                    case "ini":
                        return "dc-ini.gif";
                    case "jpg":
                        return "dc-jpg.gif";
                    case "js":
                        return "dc-js.gif";
                    case "master":
                        return "dc-master.gif";
                    case "mht":
                        return "dc-mht.gif";
                    case "mov":
                        return "dc-mov.gif";
                    case "mp3":
                        return "dc-mp3.gif";
                    case "mpg":
                        return "dc-mpg.gif";
                    case "mpnt":
                        return "dc-mpnt.gif";
                    case "mpt":
                        return "dc-mpt.gif";
                    case "mpw":
                        return "dc-mpw.gif";
                    case "mpx":
                        return "dc-mpx.gif";
                    case "msg":
                        return "dc-msg.gif";
                    case "odc":
                        return "dc-odc.gif";
                    case "one":
                        return "dc-one.gif";
                    case "onp":
                        return "dc-onp.gif";
                    case "pblsh":
                        return "dc-pblsh.gif";
                    case "png":
                        return "dc-png.gif";
                    case "pot":
                        return "dc-pot.gif";
                    case "potx":
                        return "dc-potx.gif";
                    case "pps":
                        return "dc-pps.gif";
                    case "ppt":
                        return "dc-ppt.gif";
                    case "pptx":
                        return "dc-pptx.gif";
                    case "prj":
                        return "dc-prj.gif";
                    case "ptm":
                        return "dc-ptm.gif";
                    case "rpmsg":
                        return "dc-rpmsg.gif";
                    case "rtf":
                        return "dc-rtf.gif";
                    case "tif":
                        return "dc-tif.gif";
                    case "txt":
                        return "dc-txt.gif";
                    case "url":
                        return "dc-url.gif";
                    case "vbs":
                        return "dc-vbs.gif";
                    case "vxd":
                        return "dc-vxd.gif";
                    case "vsd":
                        return "dc-vsd.gif";
                    case "vsl":
                        return "dc-vsl.gif";
                    case "vss":
                        return "dc-vss.gif";
                    case "vst":
                        return "dc-vst.gif";
                    case "vsu":
                        return "dc-vsu.gif";
                    case "vsw":
                        return "dc-vsw.gif";
                    case "vsx":
                        return "dc-vsx.gif";
                    case "vtx":
                        return "dc-vtx.gif";
                    case "wma":
                        return "dc-wma.gif";
                    case "wmd":
                        return "dc-wmd.gif";
                    case "wms":
                        return "dc-wms.gif";
                    case "wmv":
                        return "dc-wmv.gif";
                    case "wmz":
                        return "dc-wmz.gif";
                    case "wrd":
                        return "dc-wrd.gif";
                    case "wv":
                        return "dc-wv.gif";
                    case "xcl":
                        return "dc-xcl.gif";
                    case "xlsx":
                        return "dc-xlsx.gif";
                    case "xlt":
                        return "dc-xlt.gif";
                    case "xltx":
                        return "dc-xltx.gif";
                    case "xml":
                        return "dc-xml.gif";
                    case "xsd":
                        return "dc-xsd.gif";
                    case "xsl":
                        return "dc-xsl.gif";
                    case "xslt":
                        return "dc-xslt.gif";
                    case "xsn":
                        return "dc-xsn.gif";
                    case "zip":
                        return "dc-zip.gif";
                    default:
                        return "dc.gif";
                }
            } catch (Exception ex) {
                TraceWriter.Error(this, "FindIconForAttachment", ex);
                return "dc.gif";
            }
        }

        /// <summary>
        /// Builds the OpenAttach link for a cached file. The path relative to OWACacheLocal and the
        /// display name are hidden with EncodeUtil.HideString and appended, with the current id and
        /// mailbox, to the page part of dataURL. RenderMessage's OpenAttach branch reverses this.
        /// It returns an empty string for an empty path or on any error.
        /// </summary>
        private string GenerateExtraLinkToFile(string dataURL, string absolutePath, string displayName) {
            try {
                TraceWriter.Info(this, "GenerateExtraLinkToFile", "URL = " + dataURL);
                TraceWriter.Info(this, "GenerateExtraLinkToFile", "Path = " + absolutePath);

                if (string.IsNullOrEmpty(absolutePath)) {
                    return string.Empty;
                }

                Config conf = Config.GetInstance;

                // First, cleanup the filepath
                string relativePath = absolutePath.Substring(conf.OWACacheLocal.Length);
                string url = dataURL;
                // A URL rooted at / is first rewritten to the absolute Message2k7.aspx address
                // with the same query. When dataURL has a ? after its first character, the block
                // below builds the result from dataURL instead.
                if (url.StartsWith("/")) {
                    url = _targetProtocol + "://" + _targetServer + "/" + _config.OWAVirtDir + "/forms/EPClasses/Message2k7.aspx?" + SnapDataURL(dataURL);
                    TraceWriter.Info(this, "GenerateExtraLinkToFile", "URL = " + url);
                }
                int pos = dataURL.IndexOf("?");

                if (pos > 0) {
                    // Keeps everything up to and including the ? and drops the original query, so
                    // /owa/p.aspx?a=x&id=1 becomes /owa/p.aspx? followed by the OpenAttach
                    // parameters.
                    url = dataURL.Substring(0, pos + 1);
                    url = url + "ae=Item&a=OpenAttach&t=IPM.Note.NorneniaMessage&";
                    url = url + "id=" + _id;
                    url = url + "&ea=" + _mailbox;
                    url = url + "&Additional=" + EncodeUtil.HideString(relativePath, HttpContext.Current.Server);
                    url = url + "&DN=" + EncodeUtil.HideString(displayName, HttpContext.Current.Server);
                }

                return url;
            } catch (Exception ex) {
                TraceWriter.Error(this, "GenerateExtraLinkToFile", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Resolves both paths with GetFullPath and checks for a case-insensitive prefix. The base
        /// gets a trailing separator, so C:\cache2\f does not count as inside C:\cache. An empty
        /// base means the current directory, and any path error returns false.
        /// </summary>
        private static bool IsWithinFolder(string path, string baseFolder) {
            try {
                string baseFull = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
                if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString())) {
                    baseFull += Path.DirectorySeparatorChar;
                }
                string full = Path.GetFullPath(path);
                return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Returns the part after the first ?, so /a/p.aspx?x=1 gives x=1; a URL without ? is
        /// returned whole.
        /// </summary>
        private string SnapDataURL(string url) {
            int pos = url.IndexOf("?");
            if (pos >= 0) {
                return url.Substring(pos + 1);
            }

            return url;
        }

        private void TestMethod() {
        }

        /// <summary>
        /// Find a specific folder given the well known folder name and parent folder name
        /// </summary>
        private FolderIdType FindFolder(ExchangeServiceBinding esb, DistinguishedFolderIdType fiFolderID, string fnFldName) {
            // Stays an empty FolderIdType when nothing is found or the call fails.
            FolderIdType retval = new FolderIdType();
            FindFolderType request = new FindFolderType();
            // Deep traversal searches every subfolder under the distinguished folder for an exact
            // display-name match.
            request.Traversal = FolderQueryTraversalType.Deep;
            FolderResponseShapeType folderResponceShape = new FolderResponseShapeType();
            folderResponceShape.BaseShape = DefaultShapeNamesType.Default;
            request.FolderShape = folderResponceShape;
            DistinguishedFolderIdType[] parentFolderIDs = new DistinguishedFolderIdType[1];
            parentFolderIDs[0] = new DistinguishedFolderIdType();
            parentFolderIDs[0].Id = fiFolderID.Id;
            RestrictionType restrictions = new RestrictionType();
            IsEqualToType equalTo = new IsEqualToType();
            PathToUnindexedFieldType unindexedField = new PathToUnindexedFieldType();
            unindexedField.FieldURI = UnindexedFieldURIType.folderDisplayName;
            FieldURIOrConstantType fieldURIOrConstant = new FieldURIOrConstantType();
            ConstantValueType ConstantValue = new ConstantValueType();
            ConstantValue.Value = fnFldName;
            fieldURIOrConstant.Item = ConstantValue;
            equalTo.Item = unindexedField;
            equalTo.FieldURIOrConstant = fieldURIOrConstant;
            restrictions.Item = equalTo;

            request.Restriction = restrictions;
            request.ParentFolderIds = parentFolderIDs;

            try {
                FindFolderResponseType response = esb.FindFolder(request);

                // We should see exactly one response message
                ResponseMessageType[] rmta = response.ResponseMessages.Items;
                foreach (ResponseMessageType rmt in rmta) {
                    FindFolderResponseMessageType firmt = (FindFolderResponseMessageType)rmt;
                    // With several matches, the last folder listed is the one returned.
                    foreach (BaseFolderType baseFolder in firmt.RootFolder.Folders) {
                        FolderType folder = (FolderType)baseFolder;
                        retval = folder.FolderId;
                    }
                }
            } catch (Exception ex) {
                TraceWriter.Error(this, "FindFolder", ex);
            }

            return retval;
        }

        /// <summary>
        /// Logs identity, session and browser details only when the trace debug level is above 0.
        /// Any failure is logged and ignored.
        /// </summary>
        private void DumpInformation() {
            try {
                if (TraceWriter.DebugLevel > 0) {
                    TraceWriter.Info(this, "MailRenderer",
                                   @"AUTH_USER = " + HttpContext.Current.Request.ServerVariables[@"AUTH_USER"]);
                    TraceWriter.Info(this, "MailRenderer",
                                   @"LOGON_USER = " + HttpContext.Current.Request.ServerVariables[@"LOGON_USER"]);
                    TraceWriter.Info(this, "MailRenderer",
                                   @"REMOTE_USER = " + HttpContext.Current.Request.ServerVariables[@"REMOTE_USER"]);

                    if (HttpContext.Current.Session != null) {
                        TraceWriter.Info(this, "MailRenderer", @"Session = " + HttpContext.Current.Session.SessionID);
                    }

                    // These might not be available in all environments, so wrap in a T-Catch.
                    try {
                        // Browser data or UserLanguages may be missing, which makes these lines
                        // throw. The inner catch then skips the rest of the browser lines.
                        TraceWriter.Info(this, "MailRenderer", @"Browser = " + HttpContext.Current.Request.Browser.Browser
                                                             + " " + HttpContext.Current.Request.Browser.Version
                                                             + " " + HttpContext.Current.Request.Browser.Type);
                        TraceWriter.Info(this, "MailRenderer",
                                       @"Platform = " + HttpContext.Current.Request.Browser.Platform);
                        TraceWriter.Info(this, "MailRenderer",
                                       @"Language = " + HttpContext.Current.Request.UserLanguages[0]);
                    } catch {
                    }

                    TraceWriter.Info(this, "MailRenderer",
                                   @"HTTP_USER_AGENT = " + HttpContext.Current.Request.ServerVariables[@"HTTP_USER_AGENT"]);
                    TraceWriter.Info(this, "MailRenderer",
                                   @"User-Agent = " + HttpContext.Current.Request.ServerVariables[@"User-Agent"]);
                }
            } catch (Exception ex) {
                TraceWriter.Error(this, "MailRenderer", ex);
            }
        }
        /// <summary>
        /// Parses RTF with a Windows Forms RichTextBox and returns its plain text HTML-encoded
        /// inside a pre block, which keeps line breaks without br tags. If the parsed text is empty
        /// or parsing throws, the input is returned unchanged, so raw RTF can reach the page.
        /// </summary>
        private string ConvertRtfToPlainText(string rtftext) {
            try {
                TraceWriter.Info(this, "ConvertRtfToPlainText", "Converting rtf body to text.");
                System.Windows.Forms.RichTextBox rtb = new System.Windows.Forms.RichTextBox();
                rtb.Rtf = rtftext;
                if(string.IsNullOrEmpty(rtb.Text)){
                    return rtftext;
                }
                return string.Concat("<pre>" , HttpUtility.HtmlEncode(rtb.Text) , "</pre>");
            } catch (Exception ex) {
                TraceWriter.Info(this, "ConvertRtfToPlainText", "Error: Failed to convert rtf body to text." + ex.Message);
                return rtftext; 
            }
        }
        #endregion
        #endregion

        #region " general structures "
        /// <summary>
        /// Carries the mailbox and item id to DeleteMailFromDraft as the single thread-start
        /// argument. Both values are fixed when it is constructed.
        /// </summary>
        internal class DelItem {
            private string _mailbox;
            private ItemIdType _item;
            public string Mailbox {
                get { return _mailbox; }
            }
            public ItemIdType Item {
                get { return _item; }
            }
            public DelItem(string mailbox, ItemIdType item) {
                _mailbox = mailbox;
                _item = item;
            }
        }
        #endregion
    }
}
