using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using exchangeNorneniaOwaNet.ExchangeWebServices2k10;
using Xunit;

namespace ExchangeWebServices.Tests
{
    /// <summary>004's Exchange 2010 proxy (ServiceBase) against the EWS stand-in.</summary>
    public class ExchangeWebServices2k10Tests : IClassFixture<EwsHost>
    {
        /// <summary>
        /// Facts here write to the shared store. The copy fact leaves one item in Deleted Items,
        /// and Single() there assumes the folder held nothing else.
        /// </summary>
        private readonly EwsHost _host;

        public ExchangeWebServices2k10Tests(EwsHost host)
        {
            _host = host;
        }

        // as 004 ServiceBase.CreateESB with UsePrincipalName
        private ExchangeServiceBinding Binding(string mailbox)
        {
            ExchangeServiceBinding esb = new ExchangeServiceBinding();
            esb.RequestServerVersionValue = new RequestServerVersion();
            esb.RequestServerVersionValue.Version = ExchangeVersionType.Exchange2010_SP1;
            esb.Url = _host.Url;
            esb.Credentials = CredentialCache.DefaultNetworkCredentials;
            ConnectingSIDType connectingSID = new ConnectingSIDType();
            // ItemElementName tells the serializer which choice Item holds. It must match, or the
            // mailbox string goes out under the wrong element.
            connectingSID.ItemElementName = ItemChoiceType.PrincipalName;
            connectingSID.Item = mailbox;
            esb.ExchangeImpersonation = new ExchangeImpersonationType();
            esb.ExchangeImpersonation.ConnectingSID = connectingSID;
            return esb;
        }

        /// <summary>
        /// The message is returned unchecked so callers can assert on error responses as well as
        /// read results.
        /// </summary>
        private static ConvertIdResponseMessageType Convert(ExchangeServiceBinding esb, string id, IdFormatType from, IdFormatType to)
        {
            ConvertIdType request = new ConvertIdType();
            request.SourceIds = new AlternateIdType[] { new AlternateIdType { Id = id, Mailbox = "alice@contoso.test", Format = from } };
            request.DestinationFormat = to;
            return (ConvertIdResponseMessageType)esb.ConvertId(request).ResponseMessages.Items[0];
        }

        [Fact]
        public void ConvertsAnOwaIdToAnEntryIdAndGetsTheItemWithItsExtendedProperties()
        {
            // The mixed case relies on the principal name matching the mailbox without regard to
            // case.
            ExchangeServiceBinding esb = Binding("Alice@Contoso.test");
            // The base64 part can hold '+', '/' and '=', so the whole OWA id is URL-encoded before
            // ConvertId.
            string owaId = HttpUtility.UrlEncode("Rg." + System.Convert.ToBase64String(Encoding.UTF8.GetBytes("alice@contoso.test/Inbox/shortcut.xml")));
            // as ServiceBase.ArchiveEx: the OWA id becomes the store's entry id
            string entryId = ((AlternateIdType)Convert(esb, owaId, IdFormatType.OwaId, IdFormatType.EntryId).AlternateId).Id;
            // An EntryId here is the store path in base64, which this check spells out.
            Assert.Equal("alice@contoso.test/Inbox/shortcut.xml", Encoding.UTF8.GetString(System.Convert.FromBase64String(entryId)));
            string ewsId = ((AlternateIdType)Convert(esb, entryId, IdFormatType.EntryId, IdFormatType.EwsId).AlternateId).Id;

            PathToExtendedFieldType docId = new PathToExtendedFieldType { DistinguishedPropertySetIdSpecified = true, DistinguishedPropertySetId = DistinguishedPropertySetType.PublicStrings,
                PropertyType = MapiPropertyTypeType.String, PropertyName = "DOCID" };
            GetItemType get = new GetItemType { ItemIds = new BaseItemIdType[] { new ItemIdType { Id = ewsId } },
                ItemShape = new ItemResponseShapeType { BaseShape = DefaultShapeNamesType.AllProperties, AdditionalProperties = new BasePathToElementType[] { docId } } };
            ItemInfoResponseMessageType message = (ItemInfoResponseMessageType)esb.GetItem(get).ResponseMessages.Items[0];
            MessageType item = (MessageType)message.Items.Items[0];
            Assert.Equal("DOC-0001", (string)item.ExtendedProperty.Single().Item);
            Assert.Equal("<p>Figures</p>", item.Body.Value);
            // BodyType1 is the generated name for the body's type attribute.
            Assert.Equal(BodyTypeType.HTML, item.Body.BodyType1);
            Assert.Equal("alice@contoso.test", item.ToRecipients.Single().EmailAddress);
        }

        [Fact]
        public void FindsFoldersDeepAndItemsWithARestriction()
        {
            ExchangeServiceBinding esb = Binding("alice@contoso.test");
            FindFolderType findFolders = new FindFolderType { Traversal = FolderQueryTraversalType.Deep, FolderShape = new FolderResponseShapeType { BaseShape = DefaultShapeNamesType.Default },
                ParentFolderIds = new BaseFolderIdType[] { new DistinguishedFolderIdType { Id = DistinguishedFolderIdNameType.inbox } } };
            BaseFolderType[] folders = ((FindFolderResponseMessageType)esb.FindFolder(findFolders).ResponseMessages.Items[0]).RootFolder.Folders;
            // The names are ordered before comparing because FindFolder gives no order. Deep
            // traversal includes Alpha, which sits below Projects.
            Assert.Equal(new[] { "Alpha", "Archive", "Projects" }, folders.Select(f => f.DisplayName).OrderBy(n => n).ToArray());

            FindItemType findItems = new FindItemType { Traversal = ItemQueryTraversalType.Shallow, ItemShape = new ItemResponseShapeType { BaseShape = DefaultShapeNamesType.Default },
                ParentFolderIds = new BaseFolderIdType[] { new DistinguishedFolderIdType { Id = DistinguishedFolderIdNameType.inbox } } };
            findItems.Restriction = new RestrictionType { Item = new IsEqualToType { Item = new PathToUnindexedFieldType { FieldURI = UnindexedFieldURIType.itemSubject },
                FieldURIOrConstant = new FieldURIOrConstantType { Item = new ConstantValueType { Value = "lunch" } } } };
            ItemType[] items = ((ArrayOfRealItemsType)((FindItemResponseMessageType)esb.FindItem(findItems).ResponseMessages.Items[0]).RootFolder.Item).Items;
            Assert.Equal("Lunch", items.Single().Subject);
        }

        [Fact]
        public void CopiesAnItemToDraftsAndMovesTheCopyToDeletedItems()
        {
            ExchangeServiceBinding esb = Binding("alice@contoso.test");
            string ewsId = System.Convert.ToBase64String(Encoding.UTF8.GetBytes("EWS:alice@contoso.test/Inbox/other.xml"));
            CopyItemType copy = new CopyItemType { ItemIds = new BaseItemIdType[] { new ItemIdType { Id = ewsId } },
                ToFolderId = new TargetFolderIdType { Item = new DistinguishedFolderIdType { Id = DistinguishedFolderIdNameType.drafts } } };
            // The copy's new id comes from this response; the delete below works on it and not on
            // the source.
            ItemInfoResponseMessageType copied = (ItemInfoResponseMessageType)esb.CopyItem(copy).ResponseMessages.Items[0];
            Assert.Single(Directory.GetFiles(_host.StorePath("alice@contoso.test", "Drafts")));

            DeleteItemType delete = new DeleteItemType { DeleteType = DisposalType.MoveToDeletedItems, ItemIds = new BaseItemIdType[] { copied.Items.Items[0].ItemId } };
            Assert.Equal(ResponseClassType.Success, esb.DeleteItem(delete).ResponseMessages.Items[0].ResponseClass);
            Assert.Empty(Directory.GetFiles(_host.StorePath("alice@contoso.test", "Drafts")));
            // Moving keeps the item's content, so the subject shows in the one file now in Deleted
            // Items, while the source stays in the inbox.
            Assert.Contains("<Subject>Lunch</Subject>", File.ReadAllText(Directory.GetFiles(_host.StorePath("alice@contoso.test", "Deleted Items")).Single()));
            Assert.True(File.Exists(_host.StorePath("alice@contoso.test", "Inbox", "other.xml")));
        }

        [Fact]
        public void AnUnknownMailboxOrFolderComesBackAsAnErrorResponse()
        {
            GetFolderType get = new GetFolderType { FolderShape = new FolderResponseShapeType { BaseShape = DefaultShapeNamesType.Default },
                FolderIds = new BaseFolderIdType[] { new DistinguishedFolderIdType { Id = DistinguishedFolderIdNameType.inbox },
                    new FolderIdType { Id = System.Convert.ToBase64String(Encoding.UTF8.GetBytes("EWS:nobody@contoso.test/Inbox")) } } };
            // The binding impersonates a mailbox the store does not have. The distinguished inbox
            // resolves against it and fails as a missing mailbox; the explicit folder id fails as
            // a missing folder.
            ResponseMessageType[] messages = Binding("nobody@contoso.test").GetFolder(get).ResponseMessages.Items;

            Assert.Equal(ResponseCodeType.ErrorNonExistentMailbox, messages[0].ResponseCode);
            Assert.Equal(ResponseCodeType.ErrorFolderNotFound, messages[1].ResponseCode);
            Assert.Equal(ResponseClassType.Error, messages[1].ResponseClass);
            // A well-formed hex id that names no stored item gives ErrorItemNotFound instead of a
            // conversion result.
            Assert.Equal(ResponseCodeType.ErrorItemNotFound, Convert(Binding("alice@contoso.test"), "616C696365", IdFormatType.HexEntryId, IdFormatType.OwaId).ResponseCode);
        }
    }
}
