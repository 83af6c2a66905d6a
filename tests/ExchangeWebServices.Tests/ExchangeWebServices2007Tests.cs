using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using exchangeNorneniaOwaNet.ExchangeWebServices;
using Xunit;

namespace ExchangeWebServices.Tests
{
    /// <summary>004's Exchange 2007 proxy (Render2k7) against the EWS stand-in.</summary>
    public class ExchangeWebServices2007Tests : IClassFixture<EwsHost>
    {
        /// <summary>
        /// One EwsHost and its store serve every fact in this class. The copy fact deletes its copy
        /// so that the Archive folder is left with no copied file.
        /// </summary>
        private readonly EwsHost _host;

        public ExchangeWebServices2007Tests(EwsHost host)
        {
            _host = host;
        }

        // as Render2k7.CreateESB
        private ExchangeServiceBinding Binding()
        {
            ExchangeServiceBinding esb = new ExchangeServiceBinding();
            esb.RequestServerVersionValue = new RequestServerVersion();
            esb.RequestServerVersionValue.Version = ExchangeVersionType.Exchange2007_SP1;
            esb.Url = _host.Url;
            // Every call goes out with the process's own Windows credentials and impersonates the
            // mailbox named below.
            esb.Credentials = CredentialCache.DefaultNetworkCredentials;
            esb.ExchangeImpersonation = new ExchangeImpersonationType();
            esb.ExchangeImpersonation.ConnectingSID = new ConnectingSIDType();
            // The 2007 schema takes the SMTP address as a plain property. The 2010 and 2013
            // proxies set it through a choice item instead.
            esb.ExchangeImpersonation.ConnectingSID.PrimarySmtpAddress = "alice@contoso.test";
            return esb;
        }

        private static string Convert(ExchangeServiceBinding esb, string id, IdFormatType from, IdFormatType to)
        {
            ConvertIdType request = new ConvertIdType();
            AlternateIdType source = new AlternateIdType();
            source.Id = id;
            source.Mailbox = "alice@contoso.test";
            source.Format = from;
            request.SourceIds = new AlternateIdBaseType[] { source };
            request.DestinationFormat = to;
            // One source id gives one response message, so Items[0] is the only answer. The
            // Success check makes a failed conversion fail here, not later as a bad cast or a null
            // id.
            ConvertIdResponseMessageType message = (ConvertIdResponseMessageType)esb.ConvertId(request).ResponseMessages.Items[0];
            Assert.Equal(ResponseClassType.Success, message.ResponseClass);
            return ((AlternateIdType)message.AlternateId).Id;
        }

        private static PathToExtendedFieldType Named(string name, MapiPropertyTypeType type)
        {
            PathToExtendedFieldType path = new PathToExtendedFieldType();
            // Without the Specified flag, XmlSerializer leaves DistinguishedPropertySetId out of
            // the request, and the name would not be looked up within PublicStrings.
            path.DistinguishedPropertySetIdSpecified = true;
            path.DistinguishedPropertySetId = DistinguishedPropertySetType.PublicStrings;
            path.PropertyType = type;
            path.PropertyName = name;
            return path;
        }

        [Fact]
        public void ConvertsAnOwaIdAndGetsTheShortcutWithItsExtendedProperties()
        {
            ExchangeServiceBinding esb = Binding();
            // A HexEntryId is two uppercase hex digits per UTF-8 byte of the store path, so "a"
            // becomes "61".
            string hex = string.Concat(Encoding.UTF8.GetBytes("alice@contoso.test/Inbox/shortcut.xml").Select(b => b.ToString("X2")));
            string owaId = Convert(esb, hex, IdFormatType.HexEntryId, IdFormatType.OwaId);
            // Render2k7 decodes the OWA id from its URL and encodes it again for ConvertId
            string ewsId = Convert(esb, HttpUtility.UrlEncode(HttpUtility.UrlDecode(owaId)), IdFormatType.OwaId, IdFormatType.EwsId);

            GetItemType request = new GetItemType();
            request.ItemIds = new BaseItemIdType[] { new ItemIdType { Id = ewsId } };
            request.ItemShape = new ItemResponseShapeType();
            // IdOnly plus the listed fields keeps the body out of the response, which the null
            // Body check at the end relies on.
            request.ItemShape.BaseShape = DefaultShapeNamesType.IdOnly;
            request.ItemShape.AdditionalProperties = new BasePathToElementType[] { Named("DOCID", MapiPropertyTypeType.String), Named("NorneniaSaveType", MapiPropertyTypeType.Integer),
                new PathToUnindexedFieldType { FieldURI = UnindexedFieldURIType.messageFrom }, new PathToUnindexedFieldType { FieldURI = UnindexedFieldURIType.itemSubject },
                new PathToUnindexedFieldType { FieldURI = UnindexedFieldURIType.itemParentFolderId }, new PathToUnindexedFieldType { FieldURI = UnindexedFieldURIType.itemDateTimeSent },
                new PathToUnindexedFieldType { FieldURI = UnindexedFieldURIType.itemItemClass }, new PathToUnindexedFieldType { FieldURI = UnindexedFieldURIType.itemCategories } };
            ItemInfoResponseMessageType message = (ItemInfoResponseMessageType)esb.GetItem(request).ResponseMessages.Items[0];

            Assert.Equal(ResponseClassType.Success, message.ResponseClass);
            MessageType item = (MessageType)message.Items.Items[0];
            Assert.Equal("Quarterly report", item.Subject);
            Assert.Equal("IPM.Note.NorneniaMessage", item.ItemClass);
            // Extended properties are read by position, so they must come back in the order
            // requested: DOCID first, then NorneniaSaveType.
            Assert.Equal("DOC-0001", (string)item.ExtendedProperty[0].Item);
            // An Integer extended property still arrives as text, hence the conversion.
            Assert.Equal(2, System.Convert.ToInt32(item.ExtendedProperty[1].Item));
            Assert.Equal(new[] { "Finance" }, item.Categories);
            // The value is compared in UTC so the check does not depend on the time zone the
            // deserialized value carries.
            Assert.Equal(new DateTime(2024, 1, 31, 10, 0, 0, DateTimeKind.Utc), item.DateTimeSent.ToUniversalTime());
            Assert.Equal("bob@contoso.test", item.From.Item.EmailAddress);
            Assert.Null(item.Body);
        }

        [Fact]
        public void FindsAFolderByNameDeepAndGetsItsParentsName()
        {
            ExchangeServiceBinding esb = Binding();
            // as Render2k7.FindFolder
            FindFolderType request = new FindFolderType();
            // Deep traversal from the message root means Single() needs exactly one folder called
            // Alpha anywhere in the mailbox, however far down it sits.
            request.Traversal = FolderQueryTraversalType.Deep;
            request.FolderShape = new FolderResponseShapeType { BaseShape = DefaultShapeNamesType.Default };
            request.ParentFolderIds = new BaseFolderIdType[] { new DistinguishedFolderIdType { Id = DistinguishedFolderIdNameType.msgfolderroot } };
            IsEqualToType equalTo = new IsEqualToType();
            equalTo.Item = new PathToUnindexedFieldType { FieldURI = UnindexedFieldURIType.folderDisplayName };
            equalTo.FieldURIOrConstant = new FieldURIOrConstantType { Item = new ConstantValueType { Value = "Alpha" } };
            request.Restriction = new RestrictionType { Item = equalTo };
            FindFolderResponseMessageType found = (FindFolderResponseMessageType)esb.FindFolder(request).ResponseMessages.Items[0];
            FolderType alpha = (FolderType)found.RootFolder.Folders.Single();
            Assert.Equal("Alpha", alpha.DisplayName);

            // as Render2k7.GetParentFolderName
            GetFolderType get = new GetFolderType();
            get.FolderIds = new FolderIdType[] { alpha.FolderId };
            // AllProperties is what brings ParentFolderId back. The same request is then reused
            // for the parent with only the id swapped.
            get.FolderShape = new FolderResponseShapeType { BaseShape = DefaultShapeNamesType.AllProperties };
            FolderInfoResponseMessageType self = (FolderInfoResponseMessageType)esb.GetFolder(get).ResponseMessages.Items[0];
            get.FolderIds = new FolderIdType[] { self.Folders[0].ParentFolderId };
            FolderInfoResponseMessageType parent = (FolderInfoResponseMessageType)esb.GetFolder(get).ResponseMessages.Items[0];
            Assert.Equal(ResponseClassType.Success, parent.ResponseClass);
            // Alpha sits inside Projects.
            Assert.Equal("Projects", parent.Folders[0].DisplayName);
        }

        [Fact]
        public void CopiesAnItemFindsTheCopyBySearchKeyAndDeletesIt()
        {
            ExchangeServiceBinding esb = Binding();
            // This is the same item as in the first fact, here as an EntryId: the store path in
            // base64 rather than hex.
            string ewsId = Convert(esb, System.Convert.ToBase64String(Encoding.UTF8.GetBytes("alice@contoso.test/Inbox/shortcut.xml")), IdFormatType.EntryId, IdFormatType.EwsId);
            FindFolderType findArchive = new FindFolderType { Traversal = FolderQueryTraversalType.Shallow, FolderShape = new FolderResponseShapeType { BaseShape = DefaultShapeNamesType.IdOnly } };
            findArchive.ParentFolderIds = new BaseFolderIdType[] { new DistinguishedFolderIdType { Id = DistinguishedFolderIdNameType.inbox } };
            // The lowercase constant still finds the folder stored as Archive, so this relies on
            // the display-name match ignoring case.
            findArchive.Restriction = new RestrictionType { Item = new IsEqualToType { Item = new PathToUnindexedFieldType { FieldURI = UnindexedFieldURIType.folderDisplayName },
                FieldURIOrConstant = new FieldURIOrConstantType { Item = new ConstantValueType { Value = "archive" } } } };
            FolderIdType archive = ((FindFolderResponseMessageType)esb.FindFolder(findArchive).ResponseMessages.Items[0]).RootFolder.Folders.Single().FolderId;

            // as Render2k7.CopyItemEx: read the search key, copy, find the copy by its search key
            PathToExtendedFieldType searchKey = new PathToExtendedFieldType { PropertyTag = "0x300B", PropertyType = MapiPropertyTypeType.Binary };
            ItemResponseShapeType shape = new ItemResponseShapeType { BaseShape = DefaultShapeNamesType.IdOnly, AdditionalProperties = new BasePathToElementType[] { searchKey } };
            GetItemType get = new GetItemType { ItemShape = shape, ItemIds = new BaseItemIdType[] { new ItemIdType { Id = ewsId } } };
            string key = (string)((ItemInfoResponseMessageType)esb.GetItem(get).ResponseMessages.Items[0]).Items.Items[0].ExtendedProperty[0].Item;
            // This reuses the id array from the GetItem request, so the copy is of exactly the
            // item whose key was read.
            CopyItemType copy = new CopyItemType { ToFolderId = new TargetFolderIdType { Item = archive }, ItemIds = get.ItemIds };
            Assert.Equal(ResponseClassType.Success, esb.CopyItem(copy).ResponseMessages.Items[0].ResponseClass);
            FindItemType find = new FindItemType { ItemShape = shape, ParentFolderIds = new BaseFolderIdType[] { archive }, Traversal = ItemQueryTraversalType.Shallow };
            // The source in the inbox carries the same key, but the search is shallow inside
            // Archive, so only the copy is looked at. Single() fails if any other Archive item
            // matches either constant.
            OrType or = new OrType { Items = new SearchExpressionType[] {
                new IsEqualToType { Item = searchKey, FieldURIOrConstant = new FieldURIOrConstantType { Item = new ConstantValueType { Value = key } } },
                new IsEqualToType { Item = searchKey, FieldURIOrConstant = new FieldURIOrConstantType { Item = new ConstantValueType { Value = "BQYHCA==" } } } } };
            find.Restriction = new RestrictionType { Item = or };
            FindItemResponseMessageType found = (FindItemResponseMessageType)esb.FindItem(find).ResponseMessages.Items[0];
            ItemType copied = ((ArrayOfRealItemsType)found.RootFolder.Item).Items.Single();
            // A copy gets a new item id even though its search key is the source's.
            Assert.NotEqual(ewsId, copied.ItemId.Id);
            // GetFiles counts files only, so the copy must be the one file directly in Archive.
            Assert.Single(Directory.GetFiles(_host.StorePath("alice@contoso.test", "Inbox", "Archive")));

            // as Render2k7.DeleteMailFromDraft
            DeleteItemType delete = new DeleteItemType { DeleteType = DisposalType.HardDelete, ItemIds = new BaseItemIdType[] { copied.ItemId } };
            Assert.Equal(ResponseClassType.Success, esb.DeleteItem(delete).ResponseMessages.Items[0].ResponseClass);
            Assert.Empty(Directory.GetFiles(_host.StorePath("alice@contoso.test", "Inbox", "Archive")));
            // Deleting an id that is already gone comes back as an error message with
            // ErrorItemNotFound, so the proxy call itself returns instead of throwing.
            ResponseMessageType again = esb.DeleteItem(delete).ResponseMessages.Items[0];
            Assert.Equal(ResponseClassType.Error, again.ResponseClass);
            Assert.Equal(ResponseCodeType.ErrorItemNotFound, again.ResponseCode);
        }

        [Fact]
        public void ConvertsAPublicFolderItemId()
        {
            ExchangeServiceBinding esb = Binding();
            // as Render2k7.ConvertOWAID for an id that starts with "PSI."
            string owaId = "PSI." + System.Convert.ToBase64String(Encoding.UTF8.GetBytes("Public Folders/Team/post.xml"));
            ConvertIdType request = new ConvertIdType();
            // The public-folder form carries the OWA item id, URL-encoded, together with a folder
            // id.
            request.SourceIds = new AlternatePublicFolderItemIdType[] { new AlternatePublicFolderItemIdType { ItemId = HttpUtility.UrlEncode(owaId), FolderId = "aaaaa", Format = IdFormatType.OwaId } };
            request.DestinationFormat = IdFormatType.EwsId;
            ConvertIdResponseMessageType message = (ConvertIdResponseMessageType)esb.ConvertId(request).ResponseMessages.Items[0];
            AlternatePublicFolderItemIdType converted = (AlternatePublicFolderItemIdType)message.AlternateId;

            GetItemType get = new GetItemType { ItemIds = new BaseItemIdType[] { new ItemIdType { Id = converted.ItemId } }, ItemShape = new ItemResponseShapeType { BaseShape = DefaultShapeNamesType.Default } };
            ItemType post = ((ItemInfoResponseMessageType)esb.GetItem(get).ResponseMessages.Items[0]).Items.Items[0];
            Assert.Equal("Team news", post.Subject);
            // The converted folder id must be the post's actual parent, so the conversion is
            // checked against the item rather than just accepted.
            Assert.Equal(converted.FolderId, post.ParentFolderId.Id);
        }

        [Fact]
        public void AnUnknownIdComesBackAsAnErrorResponse()
        {
            ExchangeServiceBinding esb = Binding();
            string missing = System.Convert.ToBase64String(Encoding.UTF8.GetBytes("EWS:alice@contoso.test/Inbox/gone.xml"));
            // Response messages come back in the order of the ids. The first is well formed but
            // names no stored file; the second cannot be read as an id at all.
            GetItemType get = new GetItemType { ItemIds = new BaseItemIdType[] { new ItemIdType { Id = missing }, new ItemIdType { Id = "not an id" } },
                ItemShape = new ItemResponseShapeType { BaseShape = DefaultShapeNamesType.IdOnly } };
            ResponseMessageType[] messages = esb.GetItem(get).ResponseMessages.Items;

            // One bad id does not turn the whole call into a fault; each id gets its own error
            // message.
            Assert.All(messages, m => Assert.Equal(ResponseClassType.Error, m.ResponseClass));
            Assert.Equal(ResponseCodeType.ErrorItemNotFound, messages[0].ResponseCode);
            Assert.Equal(ResponseCodeType.ErrorInvalidIdMalformed, messages[1].ResponseCode);
            Assert.False(string.IsNullOrEmpty(messages[0].MessageText));
        }
    }
}
