// Stand-in for Exchange Web Services (EWS/Exchange.asmx, SOAP 1.1): reads the request the proxy sends and answers
// GetItem, GetFolder, FindItem, FindFolder, CopyItem, DeleteItem, ConvertId, CreateItem, SendItem and CreateAttachment
// from the folder of mailboxes (MailboxStore). The mailbox is the one named in the ExchangeImpersonation header.
// Per-id failures come back as response messages with ResponseClass="Error"; a request it cannot read gets a SOAP fault.
namespace ExchangeServer
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Xml;
    using System.Xml.Linq;

    public class ExchangeHandler : IHttpHandler
    {
        internal static readonly XNamespace S = "http://schemas.xmlsoap.org/soap/envelope/";
        internal static readonly XNamespace M = "http://schemas.microsoft.com/exchange/services/2006/messages";
        internal static readonly XNamespace T = "http://schemas.microsoft.com/exchange/services/2006/types";
        internal static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            XElement response;
            try
            {
                XElement envelope = XElement.Load(context.Request.InputStream);
                XElement request = envelope.Element(S + "Body").Elements().First();
                // The mailbox is taken from ConnectingSID without any check of impersonation
                // rights, unlike Exchange, which refuses callers that lack them.
                XElement sid = envelope.Descendants(T + "ConnectingSID").Elements().FirstOrDefault();
                string root = Environment.GetEnvironmentVariable("EWS_MAILBOXES");
                if (string.IsNullOrEmpty(root))
                    root = Path.Combine(HttpRuntime.AppDomainAppPath, ConfigurationManager.AppSettings["MailboxFolder"] ?? "App_Data/Mailboxes");
                response = new Operations(new MailboxStore(root), sid == null ? null : sid.Value).Run(request);
                context.Response.StatusCode = 200;
            }
            catch (Exception ex)
            {
                response = new XElement(S + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", ex.Message));
                context.Response.StatusCode = 500;
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            XElement body = new XElement(S + "Body", new XAttribute(XNamespace.Xmlns + "m", M), new XAttribute(XNamespace.Xmlns + "t", T),
                new XAttribute(XNamespace.Xmlns + "xsi", Xsi), response);
            XDocument doc = new XDocument(new XElement(S + "Envelope", new XAttribute(XNamespace.Xmlns + "s", S), body));
            using (XmlWriter writer = XmlWriter.Create(context.Response.OutputStream, new XmlWriterSettings { Encoding = new System.Text.UTF8Encoding(false) }))
            {
                doc.Save(writer);
            }
        }
    }

    /// <summary>The EWS operations over the store, for one request.</summary>
    internal class Operations
    {
        private static readonly XNamespace M = ExchangeHandler.M;
        private static readonly XNamespace T = ExchangeHandler.T;
        private static readonly string[] DefaultItemFields = { "item:ItemId", "item:ParentFolderId", "item:ItemClass", "item:Subject", "item:DateTimeReceived", "item:Size",
            "item:DateTimeSent", "item:HasAttachments", "item:DisplayTo", "item:DisplayCc", "message:Sender", "message:ToRecipients", "message:CcRecipients", "message:From" };
        private static readonly string[] DefaultFolderFields = { "folder:FolderId", "folder:DisplayName", "folder:TotalCount", "folder:ChildFolderCount" };

        private readonly MailboxStore _store;
        private readonly string _mailbox;

        public Operations(MailboxStore store, string mailbox)
        {
            _store = store;
            _mailbox = mailbox;
        }

        public XElement Run(XElement request)
        {
            string op = request.Name.LocalName;
            List<XElement> messages;
            switch (op)
            {
                case "GetItem":
                    messages = Each(op, Ids(request, "ItemIds"), id => new object[] { new XElement(M + "Items", ItemXml(_store.ItemFile(ItemKey(id)), request.Element(M + "ItemShape"))) });
                    break;
                case "GetFolder":
                    messages = Each(op, Ids(request, "FolderIds"), id => new object[] { new XElement(M + "Folders", FolderXml(FolderPath(id), request.Element(M + "FolderShape"))) });
                    break;
                case "FindFolder":
                    messages = Each(op, Ids(request, "ParentFolderIds"), id => FindFolder(request, FolderPath(id)));
                    break;
                case "FindItem":
                    messages = Each(op, Ids(request, "ParentFolderIds"), id => FindItem(request, FolderPath(id)));
                    break;
                case "CopyItem":
                    messages = Each(op, Ids(request, "ItemIds"), id => CopyItem(request, id));
                    break;
                case "DeleteItem":
                    messages = Each(op, Ids(request, "ItemIds"), id => DeleteItem(request, id));
                    break;
                case "ConvertId":
                    messages = Each(op, request.Element(M + "SourceIds").Elements(), id => ConvertId(request, id));
                    break;
                case "CreateItem":
                    messages = Each(op, request.Element(M + "Items").Elements(), item => CreateItem(request, item));
                    break;
                case "SendItem":
                    messages = Each(op, Ids(request, "ItemIds"), id => SendItem(request, id));
                    break;
                case "CreateAttachment":
                    messages = Each(op, new[] { request.Element(M + "ParentItemId") }, id => CreateAttachment(request, id));
                    break;
                default:
                    throw new NotSupportedException("The operation " + op + " is not served by this stand-in.");
            }
            return new XElement(M + (op + "Response"), new XElement(M + "ResponseMessages", messages));
        }

        private static IEnumerable<XElement> Ids(XElement request, string name)
        {
            XElement ids = request.Element(M + name);
            return ids == null ? Enumerable.Empty<XElement>() : ids.Elements();
        }

        /// <summary>One response message per id; an EwsException becomes an error message with the operation's empty container.</summary>
        private static List<XElement> Each(string op, IEnumerable<XElement> ids, Func<XElement, object[]> work)
        {
            XName name = M + (op + "ResponseMessage");
            List<XElement> result = new List<XElement>();
            foreach (XElement id in ids)
            {
                try
                {
                    result.Add(new XElement(name, new XAttribute("ResponseClass", "Success"), new XElement(M + "ResponseCode", "NoError"), work(id)));
                }
                catch (EwsException ex)
                {
                    XElement empty = op == "GetItem" || op == "CopyItem" || op == "CreateItem" ? new XElement(M + "Items")
                        : op == "GetFolder" ? new XElement(M + "Folders") : op == "CreateAttachment" ? new XElement(M + "Attachments") : null;
                    result.Add(new XElement(name, new XAttribute("ResponseClass", "Error"), new XElement(M + "MessageText", ex.Message),
                        new XElement(M + "ResponseCode", ex.Code), empty));
                }
            }
            return result;
        }

        #region ids

        private string ItemKey(XElement id)
        {
            return MailboxStore.Decode((string)id.Attribute("Id") ?? (string)id.Attribute("RootItemId"), "EwsId");
        }

        private string FolderPath(XElement id)
        {
            if (id.Name.LocalName == "DistinguishedFolderId")
            {
                XElement address = id.Descendants(T + "EmailAddress").FirstOrDefault();
                return _store.DistinguishedFolder(_store.MailboxDir(address != null ? address.Value : _mailbox), (string)id.Attribute("Id"), false);
            }
            return _store.FolderDir(MailboxStore.Decode((string)id.Attribute("Id"), "EwsId"));
        }

        private string TargetFolder(XElement target, string fallback)
        {
            XElement id = target == null ? null : target.Elements().FirstOrDefault();
            if (id == null) return _store.DistinguishedFolder(_store.MailboxDir(_mailbox), fallback, true);
            if (id.Name.LocalName == "DistinguishedFolderId")
            {
                XElement address = id.Descendants(T + "EmailAddress").FirstOrDefault();
                return _store.DistinguishedFolder(_store.MailboxDir(address != null ? address.Value : _mailbox), (string)id.Attribute("Id"), true);
            }
            return FolderPath(id);
        }

        private XElement IdXml(XName name, string path)
        {
            return new XElement(name, new XAttribute("Id", MailboxStore.Encode(_store.Key(path), "EwsId")), new XAttribute("ChangeKey", MailboxStore.ChangeKey(path)));
        }

        private object[] ConvertId(XElement request, XElement source)
        {
            string dest = (string)request.Attribute("DestinationFormat");
            string format = (string)source.Attribute("Format");
            XElement result = new XElement(M + "AlternateId", new XAttribute(ExchangeHandler.Xsi + "type", "t:" + source.Name.LocalName + "Type"), new XAttribute("Format", dest));
            if (source.Name.LocalName == "AlternateId")
            {
                string key = MailboxStore.Decode((string)source.Attribute("Id"), format);
                if (!File.Exists(_store.PathOf(key)) && !Directory.Exists(_store.PathOf(key)))
                    throw new EwsException("ErrorItemNotFound", "The specified object was not found in the store.");
                result.Add(new XAttribute("Id", MailboxStore.Encode(key, dest)), new XAttribute("Mailbox", MailboxStore.MailboxOf(key) ?? (string)source.Attribute("Mailbox") ?? string.Empty));
            }
            else if (source.Name.LocalName == "AlternatePublicFolderItemId")
            {
                string key = MailboxStore.Decode((string)source.Attribute("ItemId"), format);
                string file = _store.ItemFile(key);
                result.Add(new XAttribute("FolderId", MailboxStore.Encode(_store.Key(Path.GetDirectoryName(file)), dest)), new XAttribute("ItemId", MailboxStore.Encode(key, dest)));
            }
            else
            {
                string key = MailboxStore.Decode((string)source.Attribute("FolderId"), format);
                _store.FolderDir(key);
                result.Add(new XAttribute("FolderId", MailboxStore.Encode(key, dest)));
            }
            return new object[] { result };
        }

        #endregion

        #region items

        private static HashSet<string> Fields(XElement shape, string[] defaults)
        {
            string baseShape = shape == null ? "Default" : (string)shape.Element(T + "BaseShape");
            HashSet<string> fields = new HashSet<string>(baseShape == "IdOnly" ? defaults.Take(1) : defaults);
            if (baseShape == "AllProperties")
                fields.UnionWith(new[] { "item:Body", "item:Categories", "item:Attachments", "folder:ParentFolderId" });
            if (shape != null && shape.Element(T + "AdditionalProperties") != null)
                fields.UnionWith(shape.Element(T + "AdditionalProperties").Elements(T + "FieldURI").Select(f => (string)f.Attribute("FieldURI")));
            return fields;
        }

        private static IEnumerable<XElement> ExtendedPaths(XElement shape)
        {
            XElement additional = shape == null ? null : shape.Element(T + "AdditionalProperties");
            return additional == null ? Enumerable.Empty<XElement>() : additional.Elements(T + "ExtendedFieldURI");
        }

        /// <summary>The values of the stored properties that an ExtendedFieldURI names (by PropertyName, or by PropertyTag).</summary>
        private static IEnumerable<XElement> Properties(XElement item, XElement path)
        {
            string name = (string)path.Attribute("PropertyName");
            string tag = (string)path.Attribute("PropertyTag");
            return item.Elements("Property").Where(p => name != null
                ? string.Equals((string)p.Attribute("Name"), name, StringComparison.OrdinalIgnoreCase)
                : tag != null && p.Attribute("Tag") != null && ParseTag(tag) == ParseTag((string)p.Attribute("Tag")));
        }

        private static int ParseTag(string tag)
        {
            return tag.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt32(tag.Substring(2), 16) : int.Parse(tag);
        }

        private static XElement Mailbox(XName name, XElement address)
        {
            return new XElement(name, new XElement(T + "Name", (string)address.Attribute("Name") ?? (string)address.Attribute("Address")),
                new XElement(T + "EmailAddress", (string)address.Attribute("Address")), new XElement(T + "RoutingType", "SMTP"));
        }

        private static string Display(XElement item, string name)
        {
            return string.Join("; ", item.Elements(name).Select(a => (string)a.Attribute("Name") ?? (string)a.Attribute("Address")));
        }

        private XElement ItemXml(string file, XElement shape)
        {
            XElement item = XElement.Load(file);
            string itemClass = (string)item.Attribute("Class") ?? "IPM.Note";
            bool message = !itemClass.StartsWith("IPM.Post", StringComparison.OrdinalIgnoreCase);
            HashSet<string> f = Fields(shape, DefaultItemFields);
            XElement x = new XElement(T + (message ? "Message" : "Item"));
            x.Add(IdXml(T + "ItemId", file));
            if (f.Contains("item:ParentFolderId")) x.Add(IdXml(T + "ParentFolderId", Path.GetDirectoryName(file)));
            if (f.Contains("item:ItemClass")) x.Add(new XElement(T + "ItemClass", itemClass));
            if (f.Contains("item:Subject")) x.Add(new XElement(T + "Subject", (string)item.Element("Subject") ?? string.Empty));
            XElement body = item.Element("Body");
            // The body is returned as stored, and the BodyType asked for in ItemShape is ignored,
            // whereas Exchange converts between HTML and text on request.
            if (f.Contains("item:Body") && body != null) x.Add(new XElement(T + "Body", new XAttribute("BodyType", (string)body.Attribute("Type") ?? "Text"), body.Value));
            List<XElement> attachments = item.Elements("Attachment").ToList();
            if (f.Contains("item:Attachments") && attachments.Count > 0)
                x.Add(new XElement(T + "Attachments", attachments.Select((a, i) => AttachmentXml(file, a, i))));
            if (f.Contains("item:DateTimeReceived") && item.Element("Received") != null) x.Add(new XElement(T + "DateTimeReceived", item.Element("Received").Value));
            // Size here is the length of the stored XML file, not the item's size in the store as
            // Exchange reports it.
            if (f.Contains("item:Size")) x.Add(new XElement(T + "Size", new FileInfo(file).Length));
            if (f.Contains("item:Categories") && item.Element("Category") != null)
                x.Add(new XElement(T + "Categories", item.Elements("Category").Select(c => new XElement(T + "String", c.Value))));
            if (f.Contains("item:DateTimeSent") && item.Element("Sent") != null) x.Add(new XElement(T + "DateTimeSent", item.Element("Sent").Value));
            if (f.Contains("item:DisplayCc")) x.Add(new XElement(T + "DisplayCc", Display(item, "Cc")));
            if (f.Contains("item:DisplayTo")) x.Add(new XElement(T + "DisplayTo", Display(item, "To")));
            if (f.Contains("item:HasAttachments")) x.Add(new XElement(T + "HasAttachments", attachments.Count > 0 ? "true" : "false"));
            foreach (XElement path in ExtendedPaths(shape))
                foreach (XElement property in Properties(item, path))
                    x.Add(new XElement(T + "ExtendedProperty", new XElement(T + "ExtendedFieldURI", path.Attributes()), new XElement(T + "Value", property.Value)));
            if (message)
            {
                XElement from = item.Element("From");
                if (f.Contains("message:Sender") && from != null) x.Add(new XElement(T + "Sender", Mailbox(T + "Mailbox", from)));
                if (f.Contains("message:ToRecipients") && item.Element("To") != null) x.Add(new XElement(T + "ToRecipients", item.Elements("To").Select(a => Mailbox(T + "Mailbox", a))));
                if (f.Contains("message:CcRecipients") && item.Element("Cc") != null) x.Add(new XElement(T + "CcRecipients", item.Elements("Cc").Select(a => Mailbox(T + "Mailbox", a))));
                if (f.Contains("message:From") && from != null) x.Add(new XElement(T + "From", Mailbox(T + "Mailbox", from)));
            }
            return x;
        }

        private XElement AttachmentXml(string file, XElement attachment, int index)
        {
            return new XElement(T + "FileAttachment",
                new XElement(T + "AttachmentId", new XAttribute("Id", MailboxStore.Encode(_store.Key(file) + "#" + index, "EwsId")),
                    new XAttribute("RootItemId", MailboxStore.Encode(_store.Key(file), "EwsId")), new XAttribute("RootItemChangeKey", MailboxStore.ChangeKey(file))),
                new XElement(T + "Name", (string)attachment.Attribute("Name")),
                new XElement(T + "ContentType", (string)attachment.Attribute("ContentType") ?? "application/octet-stream"),
                new XElement(T + "Size", Convert.FromBase64String(attachment.Value.Trim()).Length));
        }

        private object[] FindItem(XElement request, string folder)
        {
            XElement restriction = request.Element(M + "Restriction");
            List<XElement> items = new List<XElement>();
            // Only Shallow traversal lists items here; SoftDeleted and Associated give an empty
            // view, unlike Exchange, which returns those items.
            if ((string)request.Attribute("Traversal") == "Shallow")
            {
                foreach (string file in Directory.GetFiles(folder, "*.xml").OrderBy(p => p, StringComparer.Ordinal))
                {
                    XElement item = XElement.Load(file);
                    if (restriction == null || Matches(restriction.Elements().First(), path => ItemValues(file, item, path)))
                        items.Add(ItemXml(file, request.Element(M + "ItemShape")));
                }
            }
            // Paging views are ignored, so every match comes back and IncludesLastItemInRange is
            // always true; FindFolder below does the same, whereas Exchange returns one page at a
            // time.
            return new object[] { new XElement(M + "RootFolder", new XAttribute("TotalItemsInView", items.Count), new XAttribute("IncludesLastItemInRange", "true"),
                new XElement(T + "Items", items)) };
        }

        private IEnumerable<string> ItemValues(string file, XElement item, XElement path)
        {
            if (path.Name.LocalName == "ExtendedFieldURI") return Properties(item, path).Select(p => p.Value.Trim());
            switch ((string)path.Attribute("FieldURI"))
            {
                case "item:Subject": return new[] { (string)item.Element("Subject") ?? string.Empty };
                case "item:ItemClass": return new[] { (string)item.Attribute("Class") ?? "IPM.Note" };
                case "item:ItemId": return new[] { MailboxStore.Encode(_store.Key(file), "EwsId") };
                case "item:ParentFolderId": return new[] { MailboxStore.Encode(_store.Key(Path.GetDirectoryName(file)), "EwsId") };
                case "item:Categories": return item.Elements("Category").Select(c => c.Value);
                case "item:Body": return item.Elements("Body").Select(b => b.Value);
                case "message:From":
                case "message:Sender": return item.Elements("From").Select(a => (string)a.Attribute("Address"));
                case "message:ToRecipients": return item.Elements("To").Select(a => (string)a.Attribute("Address"));
                case "message:CcRecipients": return item.Elements("Cc").Select(a => (string)a.Attribute("Address"));
            }
            throw new EwsException("ErrorInvalidRequest", "The restriction uses a property this stand-in does not search: " + (string)path.Attribute("FieldURI"));
        }

        private object[] CopyItem(XElement request, XElement id)
        {
            string file = _store.ItemFile(ItemKey(id));
            string copy = MailboxStore.SaveNew(TargetFolder(request.Element(M + "ToFolderId"), "drafts"), XElement.Load(file));
            return new object[] { new XElement(M + "Items", new XElement(T + "Message", IdXml(T + "ItemId", copy))) };
        }

        private object[] DeleteItem(XElement request, XElement id)
        {
            string file = _store.ItemFile(ItemKey(id));
            if ((string)request.Attribute("DeleteType") == "MoveToDeletedItems")
                MailboxStore.SaveNew(_store.DistinguishedFolder(_store.MailboxDir(MailboxStore.MailboxOf(_store.Key(file)) ?? _mailbox), "deleteditems", true), XElement.Load(file));
            File.Delete(file);
            return new object[0];
        }

        /// <summary>Saves a new message, or the reply/reply-all/forward of a stored one, in Drafts (SaveOnly) or sends it.</summary>
        private object[] CreateItem(XElement request, XElement source)
        {
            string kind = source.Name.LocalName;
            XElement item = new XElement("Item", new XAttribute("Class", (string)source.Element(T + "ItemClass") ?? "IPM.Note"),
                new XElement("Subject", (string)source.Element(T + "Subject")));
            XElement reference = source.Element(T + "ReferenceItemId");
            XElement original = reference == null ? null : XElement.Load(_store.ItemFile(ItemKey(reference)));
            if (original != null && source.Element(T + "Subject") == null)
                item.Element("Subject").Value = (kind == "ForwardItem" ? "FW: " : "RE: ") + (string)original.Element("Subject");
            string mailboxDir = _store.MailboxDir(_mailbox);
            if (mailboxDir != null) item.Add(new XElement("From", new XAttribute("Address", Path.GetFileName(mailboxDir))));
            List<XElement> to = Recipients(source, "ToRecipients", "To").ToList();
            if (to.Count == 0 && original != null && kind != "ForwardItem")
            {
                to.AddRange(original.Elements("From").Select(a => new XElement("To", a.Attributes())));
                if (kind == "ReplyAllToItem")
                    to.AddRange(original.Elements("To").Where(a => !string.Equals((string)a.Attribute("Address"), _mailbox, StringComparison.OrdinalIgnoreCase)).Select(a => new XElement("To", a.Attributes())));
            }
            item.Add(to, Recipients(source, "CcRecipients", "Cc"));
            XElement body = source.Element(T + "Body") ?? source.Element(T + "NewBodyContent");
            string text = (body == null ? string.Empty : body.Value) + (original != null && original.Element("Body") != null ? original.Element("Body").Value : string.Empty);
            item.Add(new XElement("Body", new XAttribute("Type", body == null ? "Text" : (string)body.Attribute("BodyType") ?? "Text"), text));
            if (original != null && kind == "ForwardItem") item.Add(original.Elements("Attachment"));
            string disposition = (string)request.Attribute("MessageDisposition") ?? "SaveOnly";
            if (disposition == "SaveOnly")
            {
                string saved = MailboxStore.SaveNew(TargetFolder(request.Element(M + "SavedItemFolderId"), "drafts"), item);
                return new object[] { new XElement(M + "Items", new XElement(T + "Message", IdXml(T + "ItemId", saved))) };
            }
            Send(item, disposition == "SendAndSaveCopy" ? TargetFolder(request.Element(M + "SavedItemFolderId"), "sentitems") : null);
            return new object[] { new XElement(M + "Items") };
        }

        private static IEnumerable<XElement> Recipients(XElement source, string list, string name)
        {
            XElement recipients = source.Element(T + list);
            if (recipients == null) return Enumerable.Empty<XElement>();
            return recipients.Elements(T + "Mailbox").Select(m => new XElement(name, new XAttribute("Address", (string)m.Element(T + "EmailAddress") ?? string.Empty),
                m.Element(T + "Name") == null ? null : new XAttribute("Name", (string)m.Element(T + "Name"))));
        }

        /// <summary>Delivers a message to the Inbox of each recipient whose mailbox is in the store and keeps a copy in a folder.</summary>
        private void Send(XElement item, string copyFolder)
        {
            item.SetElementValue("Sent", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ"));
            foreach (string address in item.Elements("To").Concat(item.Elements("Cc")).Select(a => (string)a.Attribute("Address")).Distinct(StringComparer.OrdinalIgnoreCase))
            {
                string dir = _store.MailboxDir(address);
                if (dir != null)
                {
                    XElement delivered = new XElement(item);
                    delivered.SetElementValue("Received", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ"));
                    MailboxStore.SaveNew(_store.DistinguishedFolder(dir, "inbox", true), delivered);
                }
            }
            if (copyFolder != null) MailboxStore.SaveNew(copyFolder, item);
        }

        private object[] SendItem(XElement request, XElement id)
        {
            string file = _store.ItemFile(ItemKey(id));
            bool save = (string)request.Attribute("SaveItemToFolder") != "false";
            Send(XElement.Load(file), save ? TargetFolder(request.Element(M + "SavedItemFolderId"), "sentitems") : null);
            File.Delete(file);
            return new object[0];
        }

        private object[] CreateAttachment(XElement request, XElement parent)
        {
            string file = _store.ItemFile(ItemKey(parent));
            XElement item = XElement.Load(file);
            int first = item.Elements("Attachment").Count();
            List<XElement> added = new List<XElement>();
            // Only FileAttachment elements are stored, and ItemAttachment entries are dropped
            // silently, unlike Exchange, which attaches items too.
            foreach (XElement attachment in request.Element(M + "Attachments").Elements(T + "FileAttachment"))
            {
                XElement stored = new XElement("Attachment", new XAttribute("Name", (string)attachment.Element(T + "Name") ?? "attachment"),
                    new XAttribute("ContentType", (string)attachment.Element(T + "ContentType") ?? "application/octet-stream"), ((string)attachment.Element(T + "Content") ?? string.Empty).Trim());
                item.Add(stored);
                added.Add(stored);
            }
            item.Save(file);
            return new object[] { new XElement(M + "Attachments", added.Select((a, i) => AttachmentXml(file, a, first + i))) };
        }

        #endregion

        #region folders

        private XElement FolderXml(string dir, XElement shape)
        {
            HashSet<string> f = Fields(shape, DefaultFolderFields);
            XElement x = new XElement(T + "Folder", IdXml(T + "FolderId", dir));
            string key = _store.Key(dir);
            if (f.Contains("folder:ParentFolderId") && key.Contains("/")) x.Add(IdXml(T + "ParentFolderId", Path.GetDirectoryName(dir)));
            if (f.Contains("folder:DisplayName")) x.Add(new XElement(T + "DisplayName", key.Contains("/") ? Path.GetFileName(dir) : "Top of Information Store"));
            if (f.Contains("folder:TotalCount")) x.Add(new XElement(T + "TotalCount", Directory.GetFiles(dir, "*.xml").Length));
            if (f.Contains("folder:ChildFolderCount")) x.Add(new XElement(T + "ChildFolderCount", Directory.GetDirectories(dir).Length));
            return x;
        }

        private object[] FindFolder(XElement request, string parent)
        {
            XElement restriction = request.Element(M + "Restriction");
            SearchOption depth = (string)request.Attribute("Traversal") == "Deep" ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            List<XElement> folders = Directory.GetDirectories(parent, "*", depth).OrderBy(d => d, StringComparer.Ordinal)
                .Where(d => restriction == null || Matches(restriction.Elements().First(), path => FolderValues(d, path)))
                .Select(d => FolderXml(d, request.Element(M + "FolderShape"))).ToList();
            return new object[] { new XElement(M + "RootFolder", new XAttribute("TotalItemsInView", folders.Count), new XAttribute("IncludesLastItemInRange", "true"),
                new XElement(T + "Folders", folders)) };
        }

        private IEnumerable<string> FolderValues(string dir, XElement path)
        {
            switch ((string)path.Attribute("FieldURI"))
            {
                case "folder:DisplayName": return new[] { Path.GetFileName(dir) };
                // Every folder reports IPF.Note here, whereas Exchange gives each folder its own
                // class, such as calendar or contacts folders.
                case "folder:FolderClass": return new[] { "IPF.Note" };
                case "folder:FolderId": return new[] { MailboxStore.Encode(_store.Key(dir), "EwsId") };
                case "folder:ParentFolderId": return new[] { MailboxStore.Encode(_store.Key(Path.GetDirectoryName(dir)), "EwsId") };
            }
            // A folder field this code does not know matches nothing, where Exchange would
            // evaluate it; item fields throw instead.
            return Enumerable.Empty<string>();
        }

        #endregion

        /// <summary>Evaluates a search expression (And, Or, Not, IsEqualTo, IsNotEqualTo, Contains) over the values of its paths.</summary>
        private static bool Matches(XElement expression, Func<XElement, IEnumerable<string>> values)
        {
            XElement path = expression.Elements().FirstOrDefault(e => e.Name.LocalName.EndsWith("FieldURI"));
            switch (expression.Name.LocalName)
            {
                case "And": return expression.Elements().All(e => Matches(e, values));
                case "Or": return expression.Elements().Any(e => Matches(e, values));
                case "Not": return !Matches(expression.Elements().First(), values);
                case "IsEqualTo":
                case "IsNotEqualTo":
                    XElement other = expression.Element(T + "FieldURIOrConstant").Elements().First();
                    IEnumerable<string> right = other.Name.LocalName == "Constant" ? new[] { (string)other.Attribute("Value") } : values(other);
                    bool equal = values(path).Any(v => right.Any(r => string.Equals(v, r, StringComparison.OrdinalIgnoreCase)));
                    return expression.Name.LocalName == "IsEqualTo" ? equal : !equal;
                case "Contains":
                    string constant = (string)expression.Element(T + "Constant").Attribute("Value") ?? string.Empty;
                    string mode = (string)expression.Attribute("ContainmentMode") ?? "FullString";
                    StringComparison comparison = ((string)expression.Attribute("ContainmentComparison") ?? "Exact").Contains("IgnoreCase")
                        ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
                    // Any mode other than FullString or Prefixed is treated as a plain substring
                    // search, so PrefixOnWords and ExactPhrase do not behave as they do in
                    // Exchange.
                    return values(path).Any(v => mode == "FullString" ? string.Equals(v, constant, comparison)
                        : mode == "Prefixed" ? v.StartsWith(constant, comparison) : v.IndexOf(constant, comparison) >= 0);
            }
            throw new EwsException("ErrorInvalidRequest", "The restriction " + expression.Name.LocalName + " is not served by this stand-in.");
        }
    }
}
