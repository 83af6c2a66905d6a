/*
 * Runs the search, preview, download, restore and export screens for one archived mailbox. The
 * search flow takes two requests. SearchPar first stores the query, language and mailbox in the
 * session value "searchP", and SearchPartialView later reads that value back. SearchPartialView
 * turns leading "field:" terms into an XML filter document, sends it to the full-text search
 * service, and parses the XML reply into grid rows. GetPreview picks a partial view by message
 * class and builds encrypted links; Download and DownloadZIP decrypt those links with
 * DecodeDownload and DecodeZIPPath. Restore, RestoreTo and ExportZIP act on the current item
 * selection, and a static lock guards the grid list while it is filled in parallel.
 */
using Cryptography;
using exchangeNorneniaOwaNetMvc.ExchangeNORNENIA;
using exchangeNorneniaOwaNetMvc.Helpers;
using exchangeNorneniaOwaNetMvc.Models;
using exchangeNorneniaOwaNetMvc.Models.Util;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Xml;

namespace exchangeNorneniaOwaNetMvc.Controllers
{
    /// <summary>
    /// Each action gets its mailbox from request values or the session, never from instance fields.
    /// Only the two format strings and the static lock live on the class.
    /// </summary>
    public class SearchController : Controller
    {
        /// <summary>
        /// Every date sent to the search service is written with this pattern and invariant format
        /// info: two-digit month, two-digit day, then a four-digit year, whatever the user's
        /// culture is.
        /// </summary>
        private string _dateXmlPattern = "MM/dd/yyyy";
        /// <summary>
        /// The standard short-date pattern of the current thread culture. CultureHelper.SetCulture
        /// switches that culture from the "l" value, so user-typed dates are read in the user's own
        /// format.
        /// </summary>
        private string _dateFormat = "d";
        /// <summary>
        /// Static, so it is shared by every controller instance. It serialises the Add calls on the
        /// grid list inside Parallel.ForEach, because List&lt;T&gt; is not safe for concurrent
        /// writes.
        /// </summary>
        private static object _lock = new object();

        /// <summary>
        /// Puts ea and l into ViewBag for the page and applies the culture before the view renders.
        /// </summary>
        public ActionResult Index()
        {
            ViewBag.ea = Request.QueryString["ea"];
            ViewBag.l = Request.QueryString["l"];
            // Setting the culture before View() makes resource strings and date formats in the
            // page follow the requested language.
            CultureHelper.SetCulture(Request.QueryString["l"]);
            return View();
        }

        /// <summary>
        /// Rebuilds the search from the session entry written by SearchPar and returns the
        /// "_searchGrid" partial. Every failure still yields a grid, possibly empty. Error text
        /// goes in ViewData "grdError" and the row count in "rsltCnt".
        /// </summary>
        public ActionResult SearchPartialView()
        {
            ViewData["grdError"] = null;
            List<SearchRow> viewModel = new List<SearchRow>();

            string query = string.Empty;
            string emailAddress = string.Empty;

            object searchParObj = Session["searchP"];
            if (searchParObj != null)
            {
                // The stored text has the form "query;lang;mailbox". SearchPar URL-encodes query
                // and mailbox, so a ';' inside them arrives as %3B and does not split here. The
                // language is stored raw, so a ';' in it gives more than three parts and the whole
                // entry is ignored.
                string[] searchP = searchParObj.ToString().Split(";".ToCharArray());
                if (searchP.Length == 3)
                {
                    string _q = searchP[0];
                    string _l = searchP[1];

                    if (!string.IsNullOrEmpty(_l))
                    {
                        // The culture has to be set before any filter is built, because
                        // GetDateTimeValue parses "received:" dates in the current thread culture.
                        CultureHelper.SetCulture(_l.ToString());
                    }

                    if (!string.IsNullOrEmpty(_q))
                    {
                        // This reverses the WebUtility.UrlEncode done in SearchPar.
                        query = WebUtility.UrlDecode(_q);
                    }

                    if (!string.IsNullOrEmpty(searchP[2]))
                    {
                        emailAddress = WebUtility.UrlDecode(searchP[2]);
                    }
                }
            }
            else
            {
                // Without the session entry the query stays empty. The search block is then
                // skipped and an empty grid is returned with grdError still null.
                TraceWriter.Error(this, "SearchPartialView", "Search parameters lost");
            }

            if (!string.IsNullOrEmpty(query))
            {
                try
                {
                    XmlDocument xmlEntryIDs = new XmlDocument();
                    // Every filter is added as a child of this "filters" root. If none is added,
                    // the service receives just the empty root.
                    xmlEntryIDs.AppendChild(xmlEntryIDs.CreateElement("filters"));

                    // One alternation serves both to detect advanced mode and to cut the query
                    // into field/value pairs.
                    string searchFields = @"subject|from|to|received";

                    // Advanced mode applies only when the query starts, after optional whitespace,
                    // with one of these names and a colon. For example "report subject: x" is sent
                    // unchanged as free text.
                    if (Regex.IsMatch(query, string.Format(@"^\s*({0})\s*:", searchFields), RegexOptions.IgnoreCase))
                    {
                        Dictionary<string, string> advKeywords = new Dictionary<string, string>()
                        {
                            { "subject", "SUBJECT" },
                            { "from", "MESSAGE_FROM" },
                            { "to", "RECIPIENTS" },
                            { "received", "RECEIVED" }
                        };
                        // Group 1 is the field name. Group 2 is everything up to the next "name:"
                        // or the end, held back by the negative lookahead. For example "from: x; y
                        // subject: plan" gives ("from", "x; y ") and then ("subject", "plan"). The
                        // '.' does not cross line breaks.
                        for (Match match = Regex.Match(query, string.Format(@"({0})\s*:\s*(((?!({0})\s*:).)*)", searchFields), RegexOptions.IgnoreCase); match.Success; match = match.NextMatch())
                        {
                            // Lower-casing is needed because IgnoreCase lets "Subject:" match,
                            // while the dictionary keys are lower case.
                            string fieldname = match.Groups[1].Value.ToLower();

                            if (fieldname == "received")
                            {
                                // Relative keywords go to AddFiltersAdvanced as the operation with
                                // an empty value, and it turns them into concrete dates. Any other
                                // text is treated as a single date with the "ON" operation.
                                if (Regex.IsMatch(match.Groups[2].Value, @"^\s*(today|yesterday|this week|last week)\s*$", RegexOptions.IgnoreCase))
                                {
                                    AddFiltersAdvanced(xmlEntryIDs, advKeywords[fieldname], "", match.Groups[2].Value.Trim().ToUpper());
                                }
                                else
                                {
                                    AddFiltersAdvanced(xmlEntryIDs, advKeywords[fieldname], match.Groups[2].Value.Trim(), "ON");
                                }
                            }
                            else if (fieldname == "subject")
                            {
                                // The subject becomes one filter, and any ';' stays part of the
                                // searched text.
                                AddFilter(xmlEntryIDs, advKeywords[fieldname], match.Groups[2].Value, "CONTAINS");
                            }
                            else
                            {
                                // For from and to, AddFilters splits the value on ';' and emits
                                // one filter per address under the same field name.
                                AddFilters(xmlEntryIDs, advKeywords[fieldname], match.Groups[2].Value, "CONTAINS");
                            }
                        }

                        // Once at least one filter exists, the free text is dropped and the
                        // service searches by filters alone. If every value was blank, as in
                        // "subject:", nothing was added and the raw text, prefix included, is sent
                        // as an ordinary full-text query.
                        if (xmlEntryIDs.DocumentElement.HasChildNodes)
                        {
                            query = "";
                        }
                    }

                    string additionalSearchParams = xmlEntryIDs.InnerXml;
                    // 10000 is passed to the service as the maximum number of results.
                    List<SearchResultInfo> searchResults = GetSearchResults(emailAddress, query, additionalSearchParams, 10000);
                    // Null comes back when the mailbox cannot be resolved or the service reply has
                    // no results element. In those cases no grid error is set.
                    if (searchResults != null)
                    {
                        if (searchResults.Count > 0)
                        {
                            // Because of the parallel loop, the order of rows in viewModel can
                            // differ from the order in which the service returned the items.
                            Parallel.ForEach(searchResults, sri =>
                            {
                                lock (_lock)
                                {
                                    // ID packs DocSeqId and Version into one number. GetPreview
                                    // unpacks it with EncodeUtil.UncombineNumber, so the two
                                    // encoders have to stay in step.
                                    viewModel.Add(new SearchRow()
                                    {
                                        ID = EncodeUtil.CombinedNumber((int)sri.DocSeqId, sri.Version),
                                        DOCGUID = sri.NorneniaID,
                                        Created = sri.Created,
                                        Folder = sri.ParentFolder,
                                        From = sri.From,
                                        HasAttachment = sri.HasAttachment,
                                        Received = sri.Received,
                                        Size = sri.Size,
                                        Subject = sri.Subject,
                                        Version = sri.Version
                                    });
                                }
                            });
                        }
                        else
                        {
                            // Set only when the service answered with an empty results list.
                            ViewData["grdError"] = Resources.OWAResource.errNoSearchResult;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception here, including XML parsing and number conversion failures
                    // inside GetSearchResults, shows one generic message and is logged.
                    ViewData["grdError"] = Resources.OWAResource.messageError;
                    TraceWriter.Error(this, "SearchController.SearchPartialView", ex);
                }
            }

            ViewData["rsltCnt"] = viewModel.Count;
            return PartialView("_searchGrid", viewModel);
        }

        /// <summary>
        /// Serves an attachment file from the local cache. GetAttachmentsList builds the links to
        /// this action with MailboxUtil.GenerateAttachmentDownloadLink, and EncodeUtil.UnHideString
        /// reverses the hidden Additional and DN values.
        /// </summary>
        public ActionResult Open()
        {
            string redAdditional = System.Web.HttpContext.Current.Request.QueryString["Additional"];
            string redDisplayName = System.Web.HttpContext.Current.Request.QueryString["DN"];

            string additional = EncodeUtil.UnHideString(redAdditional, System.Web.HttpContext.Current.Server);
            string displayName = EncodeUtil.UnHideString(redDisplayName, System.Web.HttpContext.Current.Server);

            Config config = Config.GetInstance;

            // This is plain string concatenation, so the decoded relative path has to carry any
            // separator that OWACacheLocal lacks.
            string filePath = config.OWACacheLocal + additional;
            // The MIME type comes from the configuration, looked up by file extension, and is
            // prefixed with "inline=true;".
            string contentType = "inline=true;" + config.FindContentType(Path.GetExtension(filePath));

            return File(filePath, contentType, displayName);
        }

        /// <summary>
        /// Streams an archived item as a file. The query is the encrypted text made by
        /// MailboxUtil.GenerateDownloadLink in GetPreview, and DecodeDownload turns it back into
        /// mailbox, document GUID, format and version.
        /// </summary>
        public ActionResult Download()
        {
            string fileName;
            string docGuid;
            string itemFormat;
            string ea;
            int version;

            DecodeDownload(out ea, out docGuid, out itemFormat, out version);

            // The document sequence id passed to GetItem is 0. The item is found by GUID and
            // version only.
            Mail mail = MailboxUtil.GetItem(docGuid, version, 0, ea, itemFormat);

            // Only "EML" selects the EML copy, and DecodeDownload upper-cases the format first.
            // Any other value serves the MSG file, including the empty one left by a failed
            // decryption.
            if (itemFormat == "EML")
            {
                fileName = mail.EMLPath;
                if (string.IsNullOrEmpty(mail.Name))
                {
                    // Without a stored name, the file name without its extension becomes the name
                    // shown.
                    mail.Name = System.IO.Path.GetFileNameWithoutExtension(fileName);
                }
            }
            else
            {
                fileName = mail.MSGPath;
                if (string.IsNullOrEmpty(mail.Name))
                {
                    mail.Name = System.IO.Path.GetFileNameWithoutExtension(fileName);
                }
            }

            // The save-as name is the cleaned item name plus the extension of the file actually
            // served. An item named "plan" served from a .msg file downloads as "plan.msg", after
            // FileUtils.GetValidSaveAsName has adjusted the name.
            string displayName = string.Format("{0}{1}", FileUtils.GetValidSaveAsName(mail.Name), System.IO.Path.GetExtension(fileName));
            Config config = Config.GetInstance;
            string contentType = string.Format("inline=true;{0}", config.FindContentType(System.IO.Path.GetExtension(fileName)));

            return File(fileName, contentType, displayName);
        }

        /// <summary>
        /// Serves a ZIP made by ExportZIP. The decrypted "P" value is the export path with
        /// ExportLocation removed, and here it is combined with ExportLocation again.
        /// </summary>
        public ActionResult DownloadZIP()
        {
            string fileName = DecodeZIPPath();
            string displayName = Path.GetFileName(fileName);
            Config config = Config.GetInstance;

            // The display name was taken before combining, so the user sees only the file name and
            // never the server folder.
            fileName = Path.Combine(config.ExportLocation, fileName);

            string contentType = string.Format("inline=true;{0}", config.FindContentType(Path.GetExtension(fileName)));

            return File(fileName, contentType, displayName);
        }

        /// <summary>
        /// Renders the multi-select actions partial. Only CanRestore is filled, from the service's
        /// restore permission for the given mailbox.
        /// </summary>
        public ActionResult MultiSelect(string ea)
        {
            IService mailboxService = ServiceFactory.Instance;

            return PartialView("_multiSelectActions", new MessageDetail()
            {
                CanRestore = mailboxService.HasRestorePermission(ea)
            });
        }

        /// <summary>
        /// The first step of a search: it only stores the parameters, and SearchPartialView must be
        /// requested afterwards in the same session to run the query. Request[...] looks through
        /// the query string, form, cookies and server variables, and a missing value becomes an
        /// empty string.
        /// </summary>
        public JsonResult SearchPar()
        {
            object q = Request["q"];
            object l = Request["l"];
            object ea = Request["ea"];

            string query = string.Empty;
            string lang = string.Empty;
            string mailbox = string.Empty;

            if (q != null)
            {
                query = q.ToString();
            }
            if (l != null)
            {
                lang = l.ToString();
            }
            if (ea != null)
            {
                mailbox = ea.ToString();
            }

            // The order of the three parts and the URL-encoding of query and mailbox must match
            // what SearchPartialView splits and decodes.
            System.Web.HttpContext.Current.Session["searchP"] = string.Format("{0};{1};{2}", WebUtility.UrlEncode(query), lang, WebUtility.UrlEncode(mailbox));

            return new JsonResult { Data = new { } };
        }

        /// <summary>
        /// Restores the selected items to their original location and returns how many succeeded
        /// and failed. Both counts stay 0 when DoRestore stops early.
        /// </summary>
        [HttpPost]
        public JsonResult Restore()
        {
            int processed;
            int failed;

            DoRestore(out processed, out failed);

            return new JsonResult { Data = new { Processed = processed, Failed = failed } };
        }

        [HttpPost]
        public JsonResult RestoreTo()
        {
            // "eid" is the target folder id. If it is empty, DoRestore takes the plain restore
            // path, so this action then behaves like Restore.
            object q = Request["eid"];
            string toFolderId = string.Empty;
            if (q != null)
            {
                toFolderId = q.ToString();
            }

            int processed;
            int failed;

            DoRestore(out processed, out failed, toFolderId);

            return new JsonResult { Data = new { Processed = processed, Failed = failed } };
        }

        /// <summary>
        /// Exports the selected items to an archive and answers with an HTML snippet holding either
        /// a download link or an error text.
        /// </summary>
        public JsonResult ExportZIP()
        {
            object q = Request["zipp"];
            string exportFileName = string.Empty;
            string zipPassword = null;
            if (q != null)
            {
                // A whitespace-only password counts as no password. A non-blank one is kept
                // untrimmed, so " ab " stays " ab ".
                zipPassword = q.ToString().Trim().Length > 0 ? q.ToString() : null;
            }

            // An absolute URL to DownloadZIP in the scheme of the current request. The encrypted
            // query is appended below.
            string link = Url.Action("DownloadZIP", "Search", new { }, Request.Url.Scheme);

            try
            {
                // Which items are selected is held by MailboxUtil. With nothing selected,
                // exportFileName stays empty and the failure text is returned.
                List<long> docIDs = MailboxUtil.GetSelectedItemsDOCSEQID();
                if (docIDs.Count > 0)
                {
                    ExportParameters exportParameters = new ExportParameters()
                    {
                        ZipPassword = zipPassword
                    };

                    exportFileName = ExportUtil.ExportXCHItemsToXLS(docIDs, exportParameters);
                }
            }
            catch (AggregateException aex)
            {
                foreach (Exception ex in aex.InnerExceptions)
                {
                    TraceWriter.Error(this, "SearchController.ExportZIP", ex);
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "SearchController.ExportZIP", ex);
            }

            Config config = Config.GetInstance;

            // On success the snippet is the message, a line break and an anchor. The anchor's
            // query comes from GenerateZIPDownloadLink on the path with ExportLocation stripped,
            // which DecodeZIPPath reads back as "P".
            return new JsonResult
            {
                Data = new
                {
                    ExportedFile = string.IsNullOrEmpty(exportFileName) ?
                        Resources.OWAResource.err_export_failed :
                        string.Format(@"{0}<br/><a href=""{1}"" title=""{2}"">{2}</a>",
                        Resources.OWAResource.message_menu_export_zip_download_link,
                        string.Format(@"{0}?{1}", link, MailboxUtil.GenerateZIPDownloadLink(exportFileName.Replace(config.ExportLocation, ""))),
                        Path.GetFileName(exportFileName))
                }
            };
        }

        public ActionResult FolderTreeView()
        {
            return PartialView("_folders");
        }

        /// <summary>
        /// A static callback for a DevExpress tree in virtual mode, called each time a node is
        /// expanded. A null NodeName means the root level, which maps to parent "-1". Each call
        /// loads the mailbox's folder list afresh and keeps the folders whose Parent string equals
        /// the parent key.
        /// </summary>
        public static void CreateFoldersTreeView(DevExpress.Web.TreeViewVirtualModeCreateChildrenEventArgs e)
        {
            List<DevExpress.Web.TreeViewVirtualNode> children = new List<DevExpress.Web.TreeViewVirtualNode>();

            try
            {
                // The method is static and has no controller context, so "ea" is read from the
                // current HttpContext. If it is missing or the mailbox cannot be resolved, the
                // tree gets an empty child list.
                object ea = System.Web.HttpContext.Current.Request["ea"];
                if (ea != null)
                {
                    IService mailboxService = ServiceFactory.Instance;

                    MailboxIdentitification mbxIdentification = mailboxService.ResolveUser(ea.ToString());

                    if (mbxIdentification != null)
                    {
                        // The parent key is the text before the first comma of the node name,
                        // which is the list index i the node was created with. Matching therefore
                        // relies on GetMailboxFolders returning the folders in the same order on
                        // every call.
                        string parentEntryId = (e.NodeName != null ? e.NodeName.ToString() : "-1").Split(',')[0];

                        List<ExpMBXFolderInfo> folderList = mailboxService.GetMailboxFolders(mbxIdentification.MBXID);

                        for (int i = 0; i < folderList.Count; i++)
                        {
                            if (folderList[i].Parent.ToString() == parentEntryId)
                            {
                                // Node names have the form "index,EntryID". IsLeaf comes from
                                // HasChild, so folders with no subfolders show no expander.
                                DevExpress.Web.TreeViewVirtualNode node = new DevExpress.Web.TreeViewVirtualNode(i.ToString() + "," + folderList[i].EntryID, folderList[i].Name)
                                {
                                    IsLeaf = !folderList[i].HasChild
                                };
                                children.Add(node);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The sender is null because there is no instance here. Children is still assigned
                // below, empty or partly filled.
                TraceWriter.Error(null, "SearchController.CreateFoldersTreeView", ex);
            }

            e.Children = children;
        }

        /// <summary>
        /// Previews one item. u is the combined id from a grid row. The method finds the document
        /// GUID, loads the item as MSG, converts its ENTRYID into an EWS id for the reply,
        /// reply-all and forward links, and chooses a partial view by message class. Every failure
        /// path and every unknown class ends in return null.
        /// </summary>
        public ActionResult GetPreview(long u, string ea, string l)
        {
            long docSEQ;
            long version;
            EncodeUtil.UncombineNumber(u, out docSEQ, out version);

            // A sequence id of zero or below counts as an invalid parameter.
            if (docSEQ > 0)
            {
                IService mailboxService = ServiceFactory.Instance;
                List<long> docids = new List<long>();
                docids.Add(docSEQ);

                List<string> docGuids = mailboxService.FindDOCGUIDToDOCIDOptimized(docids);
                if (docGuids.Count > 0)
                {
                    string docGuid = docGuids[0];

                    // The MSG form is loaded for the preview. The MSG and EML links built below
                    // ask Download for either form later.
                    Mail mail = MailboxUtil.GetItem(docGuid, (int)version, docSEQ, ea, "MSG");
                    if (mail != null)
                    {
                        string id = string.Empty;
                        string ewsId = string.Empty;

                        List<string> infotoGet = new List<string>();
                        infotoGet.Add("DOCGUID");
                        infotoGet.Add("ENTRYID");
                        // Column 1 of the first row is read as ENTRYID, so the columns are
                        // expected in the order they are listed here. With no row, ewsId stays
                        // empty and the action links carry an empty id0.
                        using (DataTable itemInfoTable = mailboxService.GetItemsInfo(docGuids, infotoGet))
                        {
                            if (itemInfoTable != null && itemInfoTable.Rows.Count > 0)
                            {
                                id = itemInfoTable.Rows[0][1].ToString();
                                ewsId = mailboxService.ConvertHexEntryIdToEWSId(ea, id);
                            }
                        }

                        // The bare Download URL. Each format gets its own encrypted query from
                        // GenerateDownloadLink, which DecodeDownload reads.
                        string downloadLink = Url.Action("Download", "Search", new { }, Request.Url.Scheme);
                        string actionReplyLink = Url.Action("Index", "Reply", new { ea = ea, id0 = ewsId, l = l, localToken = 1 }, Request.Url.Scheme);
                        string actionReplyAllLink = Url.Action("Index", "ReplyAll", new { ea = ea, id0 = ewsId, l = l, localToken = 1 }, Request.Url.Scheme);
                        string actionForwardLink = Url.Action("Index", "Forward", new { ea = ea, id0 = ewsId, l = l, localToken = 1 }, Request.Url.Scheme);

                        // The class is matched case-insensitively by prefix, so a subclass such as
                        // "IPM.Note.SMIME" takes the same branch as "IPM.Note".
                        string cls = mail.Class.ToLowerInvariant();
                        if (cls.StartsWith("ipm.appointment"))
                        {

                            // If a date property is missing or fails to parse, the date stays at
                            // DateTime.MinValue and is shown as such.
                            DateTime startDate = new DateTime();
                            DateTime endDate = new DateTime();
                            string appDates = string.Empty;
                            if (mail.Properties["AppointmentStartDate"] != null)
                            {
                                DateTime.TryParse(mail.Properties["AppointmentStartDate"].ToString(), out startDate);
                            }
                            if (mail.Properties["AppointmentEndDate"] != null)
                            {
                                DateTime.TryParse(mail.Properties["AppointmentEndDate"].ToString(), out endDate);
                            }

                            // The default text spans two days: weekday and short date at the
                            // start, the "to" resource, then weekday and short date at the end.
                            // When both fall on the same calendar day it is replaced with a single
                            // date and a start–end time range.
                            appDates = string.Format("{0} {1} {2} {3} {4}",
                                startDate.ToString("ddd"),
                                startDate.ToShortDateString(),
                                Resources.OWAResource.message_appointment_date_to,
                                endDate.ToString("ddd"),
                                endDate.ToShortDateString());

                            if (startDate.Date == endDate.Date)
                            {
                                appDates = string.Format("{0} {1} {2} - {3}",
                                    startDate.ToString("ddd"),
                                    startDate.ToShortDateString(),
                                    startDate.ToShortTimeString(),
                                    endDate.ToShortTimeString());
                            }

                            // Attendees are the ';'-separated To entries, skipping the one equal
                            // to From when case is ignored. Each entry is HTML-encoded inside its
                            // own div.
                            StringBuilder attendees = new StringBuilder();
                            foreach (string att in mail.Properties["To"].ToString().Split(';'))
                            {
                                if (mail.Properties["From"].ToString().ToLowerInvariant() != att.ToLowerInvariant())
                                {
                                    attendees.AppendFormat(@"<div>{0}</div>", HttpUtility.HtmlEncode(att));
                                }
                            }

                            return PartialView(@"_messageAppointment",
                                new MessageDetail()
                                {
                                    AttachmentsCount = mail.Attachments.Count,
                                    AttachmentsList = GetAttachmentsList(mail.Attachments),
                                    Body = GetMessageBody(mail),
                                    DocGUID = docGuid,
                                    DocSEQId = docSEQ,
                                    ExtraProperties = GetExtraProperties(mail.ExtraProperties),
                                    From = (string)mail.Properties["From"],
                                    RecDate = mail.RecDateString,
                                    Subject = mail.Name,
                                    To = (string)mail.Properties["To"],
                                    AppointmentDates = appDates,
                                    Attendees = attendees.ToString(),
                                    MSGDownloadLink = string.Format("{0}?{1}", downloadLink, MailboxUtil.GenerateDownloadLink(ea, docGuid, "MSG", (int)version)),
                                    EMLDownloadLink = string.Format("{0}?{1}", downloadLink, MailboxUtil.GenerateDownloadLink(ea, docGuid, "EML", (int)version)),
                                    ReplyAllLink = actionReplyAllLink,
                                    ReplyLink = actionReplyLink,
                                    ForwardLink = actionForwardLink,
                                    Version = mail.Version,
                                    LocationName = mail.LocationName,
                                    IsFullRestore = false,
                                    CanRestore = mailboxService.HasRestorePermission(ea)
                                });
                        }
                        else if (cls.StartsWith("ipm.contact"))
                        {
                            // The contact view gets no body, attachments or sender, only the
                            // title, the links and the restore flags.
                            return PartialView(@"_messageContact",
                                new MessageDetail()
                                {
                                    DocGUID = docGuid,
                                    DocSEQId = docSEQ,
                                    Subject = mail.Name,
                                    MSGDownloadLink = string.Format("{0}?{1}", downloadLink, MailboxUtil.GenerateDownloadLink(ea, docGuid, "MSG", (int)version)),
                                    EMLDownloadLink = string.Format("{0}?{1}", downloadLink, MailboxUtil.GenerateDownloadLink(ea, docGuid, "EML", (int)version)),
                                    ReplyAllLink = actionReplyAllLink,
                                    ReplyLink = actionReplyLink,
                                    ForwardLink = actionForwardLink,
                                    Version = mail.Version,
                                    LocationName = mail.LocationName,
                                    IsFullRestore = false,
                                    CanRestore = mailboxService.HasRestorePermission(ea)
                                });
                        }
                        else if (cls.StartsWith("ipm.note") ||
                            cls.StartsWith("ipm.stickynote") ||
                            cls.StartsWith("ipm.document") ||
                            cls.StartsWith("ipm.post") ||
                            cls.StartsWith("ipm.activity"))
                        {
                            // These note-like classes share one view, which adds the Cc and Bcc
                            // fields that the appointment view lacks.
                            return PartialView(@"_messageNote",
                                new MessageDetail()
                                {
                                    AttachmentsCount = mail.Attachments.Count,
                                    AttachmentsList = GetAttachmentsList(mail.Attachments),
                                    BCC = (string)mail.Properties["Bcc"],
                                    Body = GetMessageBody(mail),
                                    CC = (string)mail.Properties["Cc"],
                                    DocGUID = docGuid,
                                    DocSEQId = docSEQ,
                                    ExtraProperties = GetExtraProperties(mail.ExtraProperties),
                                    From = (string)mail.Properties["From"],
                                    RecDate = mail.RecDateString,
                                    Subject = mail.Name,
                                    To = (string)mail.Properties["To"],
                                    MSGDownloadLink = string.Format("{0}?{1}", downloadLink, MailboxUtil.GenerateDownloadLink(ea, docGuid, "MSG", (int)version)),
                                    EMLDownloadLink = string.Format("{0}?{1}", downloadLink, MailboxUtil.GenerateDownloadLink(ea, docGuid, "EML", (int)version)),
                                    ReplyAllLink = actionReplyAllLink,
                                    ReplyLink = actionReplyLink,
                                    ForwardLink = actionForwardLink,
                                    Version = mail.Version,
                                    LocationName = mail.LocationName,
                                    IsFullRestore = false,
                                    CanRestore = mailboxService.HasRestorePermission(ea)
                                });
                        }
                        else if (cls.StartsWith("ipm.task"))
                        {
                            // If FlagDueBy is absent, TryParse receives null and fails, so the due
                            // date shows DateTime.MinValue in long date format.
                            DateTime dueDate;
                            DateTime.TryParse(mail.Properties.ContainsKey("FlagDueBy") ? Convert.ToString(mail.Properties["FlagDueBy"]) : null, out dueDate);

                            return PartialView(@"_messageTask",
                                new MessageDetail()
                                {
                                    AttachmentsCount = mail.Attachments.Count,
                                    AttachmentsList = GetAttachmentsList(mail.Attachments),
                                    Body = GetMessageBody(mail),
                                    DocGUID = docGuid,
                                    DocSEQId = docSEQ,
                                    DueDate = dueDate.ToLongDateString(),
                                    From = mail.Properties["From"].ToString(),
                                    Importance = GetImportanceText(mail.Importance),
                                    PercentComplete = (Convert.ToDouble(mail.Properties["PercentComplete"] != null ? mail.Properties["PercentComplete"].ToString() : null) * 100),
                                    Status = GetTaskStatusText(mail.Properties["TaskStatus"]),
                                    Subject = mail.Name,
                                    MSGDownloadLink = string.Format("{0}?{1}", downloadLink, MailboxUtil.GenerateDownloadLink(ea, docGuid, "MSG", (int)version)),
                                    EMLDownloadLink = string.Format("{0}?{1}", downloadLink, MailboxUtil.GenerateDownloadLink(ea, docGuid, "EML", (int)version)),
                                    ReplyAllLink = actionReplyAllLink,
                                    ReplyLink = actionReplyLink,
                                    ForwardLink = actionForwardLink,
                                    Version = mail.Version,
                                    LocationName = mail.LocationName,
                                    IsFullRestore = false,
                                    CanRestore = mailboxService.HasRestorePermission(ea)
                                });
                        }
                        else
                        {
                            // An unsupported class is only logged and falls through to the null
                            // result.
                            TraceWriter.Error(this, "SearchController.GetPreview", string.Format("Unable to preview document, unsupported type: {0}", cls.ToUpperInvariant()));
                        }
                    }
                }
                else
                {
                    TraceWriter.Error(this, "SearchController.GetPreview", "Unable to get docGUID for docSeqId: " + docSEQ.ToString());
                }
            }
            else
            {
                TraceWriter.Error(this, "SearchController.GetPreview", string.Format("Invalid parameter provided : {0}", u.ToString()));
            }

            // In MVC a null action result is turned into an empty response, so the client gets no
            // content.
            return null;
        }

        #region Private Methods

        /// <summary>
        /// Turns one field and operation into zero, one or two filter elements. A size becomes a
        /// byte range, dates become the invariant pattern, and relative keywords become dates taken
        /// from the server clock. Operations outside the known cases are passed through unchanged.
        /// </summary>
        private void AddFiltersAdvanced(XmlDocument xmlDoc, string fieldname, string value, string operation)
        {
            operation = operation.ToUpper();
            if (fieldname == "MESSAGE_SIZE")
            {
                // The number may use '.' or ',' and must be followed by whitespace and an
                // upper-case unit, because there is no IgnoreCase here. A size that does not match
                // adds no filter at all, since the else branch is not taken.
                Match match = Regex.Match(value, @"^\s*(\d+([.,]\d+)?)\s+(KB|MB|GB)\s*$");
                if (match.Success)
                {
                    int multip = 1;
                    switch (match.Groups[3].Value)
                    {
                        case "KB":
                            multip = 1024;
                            break;
                        case "MB":
                            multip = 1024 * 1024;
                            break;
                        case "GB":
                            multip = 1024 * 1024 * 1024;
                            break;
                        default:
                            break;
                    }
                    // From - equal to or greater.
                    if (operation == "EQUAL" || operation == "GREATER")
                    {
                        // The lower bound is (n − 0.005) × unit. The upper bound, at 640, is (n +
                        // 0.005) × unit − 1. For "1.5 MB" that gives 1567621 and 1578106, so EQUAL
                        // covers every size that rounds to 1.50 MB. The number is parsed in the
                        // current culture.
                        value = Math.Round((Convert.ToDecimal(match.Groups[1].Value) - (decimal)0.005) * multip, 0).ToString();
                        AddFilter(xmlDoc, fieldname + "_FROM", value, operation);
                    }
                    // To - equal to or smaller.
                    if (operation == "EQUAL" || operation == "LESS")
                    {
                        value = Math.Round(((Convert.ToDecimal(match.Groups[1].Value) + (decimal)0.005) * multip) - 1, 0).ToString();
                        AddFilter(xmlDoc, fieldname + "_TO", value, operation);
                    }
                    return;
                }
            }
            else
            {
                // For ON, ON OR AFTER and ON OR BEFORE, a date that cannot be parsed becomes "",
                // which AddFilter drops. If that was the only filter, the free text is kept in
                // SearchPartialView.
                if (operation == "ON")
                {
                    AddFilter(xmlDoc, fieldname, GetDateTimeValue(value), operation);
                }
                else if (operation == "ON OR AFTER")
                {
                    AddFilter(xmlDoc, fieldname + "_FROM", GetDateTimeValue(value), operation);
                }
                else if (operation == "ON OR BEFORE")
                {
                    AddFilter(xmlDoc, fieldname + "_TO", GetDateTimeValue(value), operation);
                }
                else if (operation == "TODAY")
                {
                    // TODAY and YESTERDAY use the web server's local clock, not the user's time
                    // zone.
                    AddFilter(xmlDoc, fieldname, DateTime.Now.ToString(_dateXmlPattern, System.Globalization.DateTimeFormatInfo.InvariantInfo), operation);
                }
                else if (operation == "YESTERDAY")
                {
                    AddFilter(xmlDoc, fieldname, DateTime.Now.AddDays(-1).ToString(_dateXmlPattern, System.Globalization.DateTimeFormatInfo.InvariantInfo), operation);
                }
                else if (operation == "THIS WEEK" || operation == "LAST WEEK")
                {
                    // Weeks start on Monday. Sunday goes back 6 days, and every other day goes
                    // back (day − 1) days, so Wednesday (3) moves back 2 days. THIS WEEK sets only
                    // a lower bound at that Monday. LAST WEEK runs from the Monday before it
                    // through the Sunday just before it.
                    DateTime date = DateTime.Today;
                    if (date.DayOfWeek == DayOfWeek.Sunday)
                    {
                        date = date.AddDays(-6);
                    }
                    else
                    {
                        date = date.AddDays(((int)DayOfWeek.Monday - (int)date.DayOfWeek));
                    }
                    if (operation == "THIS WEEK")
                    {
                        AddFilter(xmlDoc, fieldname + "_FROM", date.ToString(_dateXmlPattern, System.Globalization.DateTimeFormatInfo.InvariantInfo), operation);
                    }
                    else
                    {
                        AddFilter(xmlDoc, fieldname + "_FROM", date.AddDays(-7).ToString(_dateXmlPattern, System.Globalization.DateTimeFormatInfo.InvariantInfo), operation);
                        AddFilter(xmlDoc, fieldname + "_TO", date.AddDays(-1).ToString(_dateXmlPattern, System.Globalization.DateTimeFormatInfo.InvariantInfo), operation);
                    }
                }
                else
                {
                    AddFilter(xmlDoc, fieldname, value, operation);
                }
            }
        }

        /// <summary>
        /// Reads a date in the current culture's short pattern and rewrites it in the invariant XML
        /// pattern. In a day-first culture, input for day 3 of month 2 comes out with 02 before 03.
        /// Any failure is logged and returns "", which AddFilter then skips.
        /// </summary>
        private string GetDateTimeValue(string date)
        {
            try
            {
                DateTime sourceTime = DateTime.ParseExact(date, _dateFormat, Thread.CurrentThread.CurrentCulture);
                return sourceTime.ToString(_dateXmlPattern, System.Globalization.DateTimeFormatInfo.InvariantInfo);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "SearchController.GetDateTimeValue", ex);
                return "";
            }
        }

        /// <summary>
        /// One filter is added per ';'-separated part, and blank parts are dropped by AddFilter.
        /// "x; y;" gives two filters, with values "x" and "y".
        /// </summary>
        private void AddFilters(XmlDocument xmlDoc, string fieldname, string value, string operation)
        {
            foreach (string str in value.Split(';'))
            {
                AddFilter(xmlDoc, fieldname, str, operation);
            }
        }

        /// <summary>
        /// The value is trimmed, and an empty result adds nothing. This is the only place where
        /// filter elements are created, and each one carries the fieldname, value and operation
        /// attributes. SetAttribute escapes XML special characters.
        /// </summary>
        private void AddFilter(XmlDocument xmlDoc, string fieldname, string value, string operation)
        {
            string processedValue = value.Trim();
            if (string.IsNullOrEmpty(processedValue))
            {
                return;
            }

            XmlElement filterNode = xmlDoc.CreateElement("filter");
            filterNode.SetAttribute("fieldname", fieldname);
            filterNode.SetAttribute("value", processedValue);
            filterNode.SetAttribute("operation", operation);
            xmlDoc.DocumentElement.AppendChild(filterNode);
        }

        /// <summary>
        /// The whole query string, without its '?', is URL-decoded and then decrypted. The plain
        /// text is URL-decoded again and read as '&amp;'-separated name=value pairs with one-letter
        /// names in any case. Unknown names are ignored, and a repeated name keeps its last value.
        /// If decryption fails, the outputs keep their defaults: empty strings and version -1.
        /// </summary>
        private void DecodeDownload(out string ea, out string docGUID, out string itemFormat, out int version)
        {
            ea = string.Empty;
            docGUID = string.Empty;
            itemFormat = string.Empty;
            version = -1;
            object o = Request.QueryString;
            if (o != null)
            {
                string docString = string.Empty;
                try
                {
                    docString = Crypter.Decrypt(HttpUtility.UrlDecode(Request.Url.Query.TrimStart('?')), Crypter.CryptoVectors);
                }
                catch (Exception ex)
                {
                    TraceWriter.Error(this, "SearchController.DecodeDownload", ex);
                }
                docString = HttpUtility.UrlDecode(docString);
                string[] attributes = docString.Split('&');
                foreach (string attribute in attributes)
                {
                    // Only the text between the first and second '=' becomes the value, so a value
                    // containing '=' is cut short.
                    string[] param = attribute.Split('=');

                    if (param.Length > 1)
                    {
                        string name = param[0];
                        string value = param[1];

                        switch (name.ToUpperInvariant())
                        {
                            case "F": //mailbox's email
                                ea = value;
                                break;
                            case "G": //docGuid
                                docGUID = value;
                                break;
                            case "I": //item format (EML or MSG)
                                itemFormat = value.ToUpper();
                                break;
                            case "V": //version
                                // A V value that cannot be parsed sets version to 0, not -1,
                                // because TryParse writes 0 when it fails.
                                int.TryParse(value.ToString(), out version);
                                break;
                        }
                    }
                }
            }

            // Logs the decoded values at info level, which helps trace failed downloads.
            TraceWriter.Info(this, "SearchController.DecodeDownload", string.Format("F = {0}, G = {1}, I = {2}, V = {3}", ea, docGUID, itemFormat, version.ToString()));
        }

        /// <summary>
        /// Decrypts the ZIP link in the same way as DecodeDownload, but expects one "P=path" pair.
        /// Any other name, a missing '=' or a failed decryption returns "".
        /// </summary>
        private string DecodeZIPPath()
        {
            string filePath = string.Empty;
            object o = Request.QueryString;
            if (o != null)
            {
                string decodedString = string.Empty;
                try
                {
                    decodedString = Crypter.Decrypt(HttpUtility.UrlDecode(Request.Url.Query.TrimStart('?')), Crypter.CryptoVectors);
                }
                catch (Exception ex)
                {
                    TraceWriter.Error(this, "SearchController.DecodeZIPPath", ex);
                }
                decodedString = HttpUtility.UrlDecode(decodedString);
                string[] param = decodedString.Split('=');
                if (param.Length > 1)
                {
                    if (string.Equals(param[0], "P", StringComparison.InvariantCultureIgnoreCase))
                    {
                        filePath = param[1];
                    }
                }
            }

            return filePath;
        }

        /// <summary>
        /// Resolves the mailbox, runs the full-text search and maps the XML reply into a list. It
        /// returns null when the mailbox is unknown, the reply is empty, or the reply has no
        /// "results" node; in the last case any "result" node with an "error" attribute is logged.
        /// Otherwise it returns a list, which may be empty.
        /// </summary>
        private List<SearchResultInfo> GetSearchResults(string emailAddress, string query, string additionalSearchParams, int resCount)
        {
            IService service = ServiceFactory.Instance;

            MailboxIdentitification identification = service.ResolveUser(emailAddress);

            if (identification != null)
            {
                int mbxId = identification.MBXID;

                string result = service.FulltextSearch(mbxId, query, additionalSearchParams, resCount);

                if (!string.IsNullOrEmpty(result))
                {
                    XmlDocument xmlResult = new XmlDocument();
                    // Malformed XML makes LoadXml throw, and the exception reaches the catch in
                    // SearchPartialView.
                    xmlResult.LoadXml(result);

                    XmlNode resultNode = xmlResult.SelectSingleNode("//results");

                    if (resultNode == null)
                    {
                        TraceWriter.Info(this, "SearchController.GetSearchResults", "No result node, looking for faultstring");
                        resultNode = xmlResult.SelectSingleNode("//result");

                        if (resultNode == null)
                        {
                            TraceWriter.Info(this, "SearchController.GetSearchResults", "Faultstring not found, result: " + xmlResult.OuterXml);
                        }
                        else
                        {
                            string resultInfo = string.Empty;
                            if (resultNode.Attributes["error"] != null)
                            {
                                resultInfo = resultNode.Attributes["error"].InnerText;
                            }
                            else
                            {
                                resultInfo = "Result: " + resultNode.OuterXml;
                            }
                            TraceWriter.Info(this, "SearchController.GetSearchResults", "Faultstring found, " + resultInfo);
                        }
                    }
                    else
                    {
                        List<SearchResultInfo> searchResultInfoList = new List<SearchResultInfo>();

                        // In XPath a leading "//" searches from the document root even when called
                        // on resultNode, so every "item" element in the reply is included.
                        XmlNodeList nodeList = resultNode.SelectNodes("//item");

                        // Declared outside the loop, so it keeps the last DOCSEQID text it read
                        // and is not cleared between items.
                        string docSeqId = string.Empty;
                        if (nodeList != null)
                        {
                            foreach (XmlNode rowNode in nodeList)
                            {
                                SearchResultInfo searchResultInfo = new SearchResultInfo();
                                foreach (XmlAttribute fieldAttr in rowNode.Attributes)
                                {
                                    string fieldValue = fieldAttr.Value;
                                    // Empty attributes are skipped and leave the property at its
                                    // default.
                                    if (fieldAttr.Value != string.Empty)
                                    {
                                        // Attribute names are compared after upper-casing, so
                                        // their case in the XML does not matter. Unknown
                                        // attributes are ignored.
                                        string attributeName = fieldAttr.Name.ToUpperInvariant();
                                        switch (attributeName)
                                        {
                                            case "FROM":
                                                searchResultInfo.From = fieldValue;
                                                break;

                                            case "SUBJECT":
                                                searchResultInfo.Subject = fieldValue;
                                                break;

                                            case "RANK":
                                                // Digits after the point are cut off before parsing,
                                                // so "12.9" becomes 12, not 13.
                                                if (fieldValue.Contains("."))
                                                {
                                                    fieldValue = fieldValue.Remove(fieldValue.IndexOf("."));
                                                }
                                                double rank = 0;
                                                double.TryParse(fieldValue, out rank);
                                                searchResultInfo.Rank = (long)Math.Round(rank);
                                                break;

                                            case "SIZE":
                                                // Convert.ToInt64 and the other Convert calls below
                                                // throw on text that is not a number, which ends the
                                                // whole search with the generic error.
                                                searchResultInfo.Size = Convert.ToInt64(fieldValue);
                                                break;

                                            case "DOCVERSION":
                                                searchResultInfo.Version = Convert.ToInt32(fieldValue);
                                                break;

                                            case "CREATIONDATE":
                                                searchResultInfo.Created = EncodeUtil.StringToDate(fieldValue);
                                                break;

                                            case "MSGCLASS":
                                                // Only these four exact classes are mapped.
                                                // Subclasses such as "IPM.Note.X" get NONE.
                                                switch (fieldValue.ToUpper())
                                                {
                                                    case "IPM.NOTE":
                                                        searchResultInfo.MessageClass = Models.MessageClass.NOTE;
                                                        break;
                                                    case "IPM.APPOINTMENT":
                                                        searchResultInfo.MessageClass = Models.MessageClass.APPOINTMENT;
                                                        break;
                                                    case "IPM.TASK":
                                                        searchResultInfo.MessageClass = Models.MessageClass.TASK;
                                                        break;
                                                    case "IPM.CONTACT":
                                                        searchResultInfo.MessageClass = Models.MessageClass.CONTACT;
                                                        break;
                                                    default:
                                                        searchResultInfo.MessageClass = Models.MessageClass.NONE;
                                                        break;
                                                }
                                                break;

                                            case "DOCSEQID":
                                                docSeqId = fieldValue;
                                                searchResultInfo.DocSeqId = Convert.ToInt64(fieldValue);
                                                break;

                                            case "TABLEID":
                                                searchResultInfo.TableID = Convert.ToInt32(fieldValue);
                                                break;

                                            case "RECDATE":
                                                searchResultInfo.Received = EncodeUtil.StringToDate(fieldValue);
                                                break;

                                            case "FOLDER":
                                                searchResultInfo.ParentFolder = fieldValue;
                                                break;

                                            case "DOCGUID":
                                                searchResultInfo.NorneniaID = fieldValue;
                                                break;

                                            case "MBXID":
                                                searchResultInfo.OwnerMBXID = Convert.ToInt32(fieldValue);
                                                break;

                                            case "ATTACHMENTNAME":
                                                searchResultInfo.AttachmentName = fieldValue;
                                                break;

                                            case "ENTRYID":
                                                searchResultInfo.EntryID = fieldValue;
                                                break;

                                            case "ISARCHIVED":
                                                // Only 1 means true. Other numbers mean false, and
                                                // text that is not a number throws.
                                                searchResultInfo.IsArchived = Convert.ToInt32(fieldValue) == 1;
                                                break;

                                            case "HASATTACHMENT":
                                                searchResultInfo.HasAttachment = Convert.ToInt32(fieldValue) == 1;
                                                break;
                                        }
                                    }
                                }
                                // An item with no DOCGUID attribute falls back to the DOCSEQID
                                // text held in docSeqId.
                                if (string.IsNullOrEmpty(searchResultInfo.NorneniaID))
                                {
                                    searchResultInfo.NorneniaID = docSeqId;
                                }
                                searchResultInfoList.Add(searchResultInfo);
                            }
                        }
                        else
                        {
                            TraceWriter.Error(this, "SearchController.GetSearchResults", "Failed to locate ResultRow elements");
                        }

                        TraceWriter.Info(this, "SearchController.GetSearchResults", "Number of records = " + searchResultInfoList.Count);

                        return searchResultInfoList;
                    }
                }
            }
            else
            {
                TraceWriter.Error(this, "SearchController.GetSearchResults", string.Format("Unable to determine mbxId for email: '{0}'", emailAddress));
            }

            return null;
        }

        /// <summary>
        /// Restores either the single positive id in "s" or, if there is none, the current
        /// selection from MailboxUtil. It needs "ea" and restore permission for that mailbox.
        /// Locked rows count as failed. Other rows are restored to toFolderId when it is given,
        /// otherwise to their original place. Every early exit leaves both counts at 0.
        /// </summary>
        private void DoRestore(out int processed, out int failed, string toFolderId = "")
        {
            processed = failed = 0;
            List<long> selectedDocSeqIDs = new List<long>();

            object s = Request["s"];
            if (s != null)
            {
                long selectedId;
                // An "s" that is not a number parses to 0 and is ignored, so the selection is used
                // instead.
                long.TryParse(s.ToString(), out selectedId);

                if (selectedId > 0)
                {
                    selectedDocSeqIDs.Add(selectedId);
                }
            }

            if (selectedDocSeqIDs.Count == 0)
            {
                selectedDocSeqIDs = MailboxUtil.GetSelectedItemsDOCSEQID();
            }

            if (selectedDocSeqIDs.Count > 0)
            {
                IService service = ServiceFactory.Instance;

                object ea = Request["ea"];
                if (ea != null)
                {
                    string email = ea.ToString();
                    if (!service.HasRestorePermission(email))
                    {
                        TraceWriter.Error(this, "SearchController.DoRestore", "Restore is not permitted for this mailbox");
                        return;
                    }
                    List<string> docGuids = service.FindDOCGUIDToDOCIDOptimized(selectedDocSeqIDs);
                    if (docGuids != null && docGuids.Count > 0)
                    {
                        List<string> info = new List<string>();
                        info.Add("DOCSEQID");
                        info.Add("LOCKDOCUMENT");
                        info.Add("DOCGUID");
                        info.Add("EntryID");
                        info.Add("D.MBXID");

                        using (DataTable table = service.GetItemsInfo(docGuids, info))
                        {
                            // If the mailbox cannot be resolved, mbxId stays 0 and the loop still
                            // runs with it.
                            int mbxId = 0;

                            MailboxIdentitification indentification = service.ResolveUser(email);
                            if (indentification != null)
                            {
                                mbxId = indentification.MBXID;
                            }

                            foreach (DataRow row in table.Rows)
                            {
                                long docSeqId;
                                long.TryParse(row["DOCSEQID"].ToString(), out docSeqId);

                                int isLocked;
                                // A LOCKDOCUMENT value that cannot be parsed becomes 0, so that
                                // row is treated as unlocked.
                                int.TryParse(row["LOCKDOCUMENT"].ToString(), out isLocked);

                                int itemMbxId;
                                int.TryParse(row["D.MBXID"].ToString(), out itemMbxId);

                                string docGuid = row["DOCGUID"].ToString();
                                string entryId = row["EntryID"].ToString();

                                if (isLocked == 0)
                                {
                                    string eId;
                                    if (!string.IsNullOrEmpty(toFolderId))
                                    {
                                        eId = service.RestoreTo(mbxId, toFolderId, docSeqId, true);
                                    }
                                    else
                                    {
                                        // A negative mailbox id from the row is passed on as it
                                        // is. Otherwise the id resolved for "ea" is used, so -5
                                        // stays -5 while 12 becomes mbxId.
                                        eId = service.Restore(email, itemMbxId < 0 ? itemMbxId : mbxId, string.Empty, docGuid, entryId, true);
                                    }
                                    // The service reply counts as success when it is empty or
                                    // starts with "0". Any other text counts as a failure.
                                    if (string.IsNullOrEmpty(eId) || eId.StartsWith("0", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        processed++;
                                    }
                                    else
                                    {
                                        failed++;
                                    }
                                }
                                else
                                {
                                    TraceWriter.Error(this, "SearchController.DoRestore", string.Format("Item Id: {0} has legal hold flag, restore is not possible", docSeqId.ToString()));
                                    failed++;
                                }
                            }
                        }

                        // The early return makes the "no docGUIDs" log below run only when the
                        // lookup found nothing.
                        return;
                    }
                    else
                    {
                        TraceWriter.Error(this, "SearchController.DoRestore", "Unable to determine docGUIDs for selected items");
                    }
                }
                else
                {
                    TraceWriter.Error(this, "SearchController.DoRestore", "Missing 'ea' parameter");
                }
            }
        }

        /// <summary>
        /// Builds one anchor with class "dwn" per attachment, each pointing at Open with the query
        /// from GenerateAttachmentDownloadLink. Only the visible name is HTML-encoded. A null list
        /// gives "".
        /// </summary>
        private string GetAttachmentsList(List<IAttachment> attachments)
        {
            StringBuilder attachList = new StringBuilder();
            if (attachments != null)
            {
                string downloadAttachLink = Url.Action("Open", "Search", new { }, Request.Url.Scheme);

                foreach (IAttachment attach in attachments)
                {
                    Path.GetExtension(attach.Name);

                    attachList.AppendFormat(@"<a class=""dwn"" href=""{0}?{1}"" title=""{2}"">{2}</a>",
                        downloadAttachLink,
                        MailboxUtil.GenerateAttachmentDownloadLink(attach.AbsolutePath, attach.Name),
                        HttpUtility.HtmlEncode(attach.Name));
                }
            }

            return attachList.ToString();
        }

        /// <summary>
        /// Chooses the first non-empty body in the order HTML, then RTF, then text. HTML and RTF
        /// are inserted as they are, while text is HTML-encoded inside &lt;pre&gt;. With an empty
        /// HTML body and RTF "x", the result is "x". With no bodies at all the result is
        /// "&lt;pre&gt;&lt;/pre&gt;".
        /// </summary>
        private string GetMessageBody(Mail mail)
        {
            StringBuilder mailBody = new StringBuilder();

            string htmlBody = mail.Properties.ContainsKey("HTMLBody") ? (string)mail.Properties["HTMLBody"] : string.Empty;
            string rtfBody = mail.Properties.ContainsKey("RTFBody") ? (string)mail.Properties["RTFBody"] : string.Empty;
            string textBody = mail.Properties.ContainsKey("TextBody") ? (string)mail.Properties["TextBody"] : string.Empty;

            string addedType = "txt";
            bool added = false;
            if (!added && !string.IsNullOrEmpty(htmlBody))
            {
                addedType = "html";
                added = true;
            }

            if (!added && !string.IsNullOrEmpty(rtfBody))
            {
                addedType = "rtf";
                added = true;
            }

            switch (addedType)
            {
                case "txt":
                    mailBody.AppendFormat("<pre>{0}</pre>", HttpUtility.HtmlEncode(textBody));
                    break;
                case "rtf":
                    mailBody.Append(rtfBody);
                    break;
                case "html":
                    mailBody.Append(htmlBody);
                    break;
            }

            return mailBody.ToString();
        }

        /// <summary>
        /// Returns bare &lt;li&gt; items with no surrounding list: replied or forwarded with the
        /// action date, low or high importance, and confidential, personal or private sensitivity.
        /// Normal importance and sensitivity values outside these add nothing, and a null argument
        /// gives "".
        /// </summary>
        private string GetExtraProperties(MailProperties extraProp)
        {
            StringBuilder mailExtraProperties = new StringBuilder();

            if (extraProp != null)
            {
                StringBuilder actionInfo = new StringBuilder();

                switch (extraProp.Action)
                {
                    case (int)MAPIACTION.REPLIED:
                        actionInfo.AppendFormat(@"<li>{0}</li>", string.Format(Resources.OWAResource.message_reply_text, extraProp.ActionDate));
                        break;

                    case (int)MAPIACTION.FORWARDED:
                        actionInfo.AppendFormat(@"<li>{0}</li>", string.Format(Resources.OWAResource.message_forward_text, extraProp.ActionDate));
                        break;
                }

                switch ((ImportanceFlag)extraProp.Importance)
                {
                    case ImportanceFlag.Low:
                        actionInfo.AppendFormat(@"<li>{0}</li>", Resources.OWAResource.message_low_importance);
                        break;

                    case ImportanceFlag.High:
                        actionInfo.AppendFormat(@"<li>{0}</li>", Resources.OWAResource.message_high_importance);
                        break;
                }

                switch (extraProp.Sensitivity)
                {
                    case SensitivityFlag.Confidential:
                        actionInfo.AppendFormat(@"<li>{0}</li>", Resources.OWAResource.message_sensitivity_confidential);
                        break;

                    case SensitivityFlag.Personal:
                        actionInfo.AppendFormat(@"<li>{0}</li>", Resources.OWAResource.message_sensitivity_personal);
                        break;

                    case SensitivityFlag.Private:
                        actionInfo.AppendFormat(@"<li>{0}</li>", Resources.OWAResource.message_sensitivity_private);
                        break;
                }

                if (actionInfo.Length > 0)
                {
                    mailExtraProperties.Append(actionInfo.ToString());
                }
            }

            return mailExtraProperties.ToString();
        }

        /// <summary>
        /// Only low and high importance have text. Every other value yields "".
        /// </summary>
        private string GetImportanceText(ImportanceFlag importance)
        {
            switch (importance)
            {
                case ImportanceFlag.Low:
                    return Resources.OWAResource.message_low_importance;

                case ImportanceFlag.High:
                    return Resources.OWAResource.message_high_importance;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Status 0, 1 and 2 map to not started, in progress and completed, and any other number
        /// gives "". Text that is not a number parses to 0 and so reads as not started. A null
        /// status gives "".
        /// </summary>
        private string GetTaskStatusText(object status)
        {
            if (status != null)
            {
                int taskStatus;
                int.TryParse(status.ToString(), out taskStatus);
                switch (taskStatus)
                {
                    case 0:
                        return Resources.OWAResource.message_task_status_not_started;

                    case 1:
                        return Resources.OWAResource.message_task_status_in_progress;

                    case 2:
                        return Resources.OWAResource.message_task_status_completed;
                }
            }

            return string.Empty;
        }
        #endregion


        /// <summary>
        /// Calls the service again on every access; nothing is cached. The current request must
        /// carry an "ea" value, because it is converted with ToString before the call.
        /// </summary>
        public static bool HasSearchPermission
        {
            get
            {
                return (ServiceFactory.Instance).HasFulltextSearchPermission(System.Web.HttpContext.Current.Request["ea"].ToString());
            }
        }
    }
}
