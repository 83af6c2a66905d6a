using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using exchangeNorneniaOwaNetMvc.ExchangeWebServices2k13;
using Xunit;

namespace ExchangeWebServices.Tests
{
    /// <summary>006's Exchange 2013 proxy (Models/ServiceBase) against the EWS stand-in.</summary>
    public class ExchangeWebServices2k13Tests : IClassFixture<EwsHost>
    {
        private readonly EwsHost _host;

        public ExchangeWebServices2k13Tests(EwsHost host)
        {
            _host = host;
        }

        // as 006 ServiceBase.CreateESB
        private ExchangeServiceBinding Binding()
        {
            ExchangeServiceBinding esb = new ExchangeServiceBinding();
            esb.RequestServerVersionValue = new RequestServerVersion();
            esb.RequestServerVersionValue.Version = ExchangeVersionType.Exchange2013_SP1;
            esb.Url = _host.Url;
            esb.Credentials = CredentialCache.DefaultNetworkCredentials;
            ConnectingSIDType csd = new ConnectingSIDType();
            // The 2013 schema wraps the SMTP address in its own type as the choice item.
            csd.Item = new PrimarySmtpAddressType { Value = "alice@contoso.test" };
            esb.ExchangeImpersonation = new ExchangeImpersonationType();
            esb.ExchangeImpersonation.ConnectingSID = csd;
            return esb;
        }

        /// <summary>
        /// This builds an EWS id directly: "EWS:" plus the key, as UTF-8, in base64. For key "a"
        /// that is "EWS:a", giving "RVdTOmE=".
        /// </summary>
        private static string Ews(string key)
        {
            return System.Convert.ToBase64String(Encoding.UTF8.GetBytes("EWS:" + key));
        }

        [Fact]
        public void ConvertsAPublicFolderIdAndGetsAnItemWithItsExtendedProperties()
        {
            ExchangeServiceBinding esb = Binding();
            // as ServiceBase.ConvertFormatToFormatFolderPublic
            ConvertIdType request = new ConvertIdType();
            // The array is typed as public-folder ids but SourceIds holds the base type, hence the
            // cast below to set FolderId.
            request.SourceIds = new AlternatePublicFolderIdType[1];
            request.SourceIds[0] = new AlternatePublicFolderIdType();
            request.SourceIds[0].Format = IdFormatType.HexEntryId;
            ((AlternatePublicFolderIdType)request.SourceIds[0]).FolderId = string.Concat(Encoding.UTF8.GetBytes("Public Folders/Team").Select(b => b.ToString("X2")));
            request.DestinationFormat = IdFormatType.EwsId;
            ConvertIdResponseMessageType converted = (ConvertIdResponseMessageType)esb.ConvertId(request).ResponseMessages.Items[0];
            // A public folder converts to the same EWS id form as mailbox items, built from its
            // store path.
            Assert.Equal(Ews("Public Folders/Team"), ((AlternatePublicFolderIdType)converted.AlternateId).FolderId);

            PathToExtendedFieldType saveType = new PathToExtendedFieldType { DistinguishedPropertySetIdSpecified = true, DistinguishedPropertySetId = DistinguishedPropertySetType.PublicStrings,
                PropertyType = MapiPropertyTypeType.Integer, PropertyName = "NorneniaSaveType" };
            GetItemType get = new GetItemType { ItemIds = new BaseItemIdType[] { new ItemIdType { Id = Ews("alice@contoso.test/Inbox/shortcut.xml") } },
                ItemShape = new ItemResponseShapeType { BaseShape = DefaultShapeNamesType.Default, AdditionalProperties = new BasePathToElementType[] { saveType } } };
            MessageType item = (MessageType)((ItemInfoResponseMessageType)esb.GetItem(get).ResponseMessages.Items[0]).Items.Items[0];
            // The integer property comes back as text, so it is compared as "2".
            Assert.Equal("2", (string)item.ExtendedProperty.Single().Item);
            Assert.Equal("Bob", item.From.Item.Name);
        }

        [Fact]
        public void FindsAFolderDeepAndItemsWithAContainsRestriction()
        {
            ExchangeServiceBinding esb = Binding();
            // as ServiceBase.GetFolderIdByName: FullString, IgnoreCase
            ContainsExpressionType cet = new ContainsExpressionType { Constant = new ConstantValueType { Value = "ALPHA" }, Item = new PathToUnindexedFieldType { FieldURI = UnindexedFieldURIType.folderDisplayName },
                ContainmentComparison = ContainmentComparisonType.IgnoreCase, ContainmentComparisonSpecified = true, ContainmentMode = ContainmentModeType.FullString, ContainmentModeSpecified = true };
            FindFolderType findFolder = new FindFolderType { Traversal = FolderQueryTraversalType.Deep, FolderShape = new FolderResponseShapeType { BaseShape = DefaultShapeNamesType.AllProperties },
                ParentFolderIds = new BaseFolderIdType[] { new DistinguishedFolderIdType { Id = DistinguishedFolderIdNameType.msgfolderroot } }, Restriction = new RestrictionType { Item = cet } };
            Assert.Equal("Alpha", ((FindFolderResponseMessageType)esb.FindFolder(findFolder).ResponseMessages.Items[0]).RootFolder.Folders.Single().DisplayName);

            ContainsExpressionType substring = new ContainsExpressionType { Constant = new ConstantValueType { Value = "report" }, Item = new PathToUnindexedFieldType { FieldURI = UnindexedFieldURIType.itemSubject },
                ContainmentComparison = ContainmentComparisonType.Exact, ContainmentComparisonSpecified = true, ContainmentMode = ContainmentModeType.Substring, ContainmentModeSpecified = true };
            FindItemType findItem = new FindItemType { Traversal = ItemQueryTraversalType.Shallow, ItemShape = new ItemResponseShapeType { BaseShape = DefaultShapeNamesType.IdOnly },
                ParentFolderIds = new BaseFolderIdType[] { new DistinguishedFolderIdType { Id = DistinguishedFolderIdNameType.inbox } }, Restriction = new RestrictionType { Item = substring } };
            ItemType found = ((ArrayOfRealItemsType)((FindItemResponseMessageType)esb.FindItem(findItem).ResponseMessages.Items[0]).RootFolder.Item).Items.Single();
            Assert.Equal(Ews("alice@contoso.test/Inbox/shortcut.xml"), found.ItemId.Id);
        }

        [Fact]
        public void CopiesAndDeletesAnItem()
        {
            ExchangeServiceBinding esb = Binding();
            CopyItemType copy = new CopyItemType { ItemIds = new BaseItemIdType[] { new ItemIdType { Id = Ews("alice@contoso.test/Inbox/other.xml") } },
                ToFolderId = new TargetFolderIdType { Item = new FolderIdType { Id = Ews("alice@contoso.test/Inbox/Projects") } } };
            ItemIdType copyId = ((ItemInfoResponseMessageType)esb.CopyItem(copy).ResponseMessages.Items[0]).Items.Items[0].ItemId;
            // GetFiles lists files only, so the Alpha subfolder inside Projects does not count
            // toward the single file.
            Assert.Single(Directory.GetFiles(_host.StorePath("alice@contoso.test", "Inbox", "Projects")));

            DeleteItemType delete = new DeleteItemType { DeleteType = DisposalType.HardDelete, ItemIds = new BaseItemIdType[] { copyId } };
            Assert.Equal(ResponseClassType.Success, esb.DeleteItem(delete).ResponseMessages.Items[0].ResponseClass);
            Assert.Empty(Directory.GetFiles(_host.StorePath("alice@contoso.test", "Inbox", "Projects")));
        }

        [Fact]
        public void CreatesAReplyInDraftsAttachesAFileAndSendsIt()
        {
            ExchangeServiceBinding esb = Binding();
            // as ServiceBase.ReplyMessage: CreateDraftMessage, CreateAttachment, SendMessage
            ReplyToItemType replyItem = new ReplyToItemType();
            replyItem.ReferenceItemId = new ItemIdType { Id = Ews("alice@contoso.test/Inbox/shortcut.xml") };
            replyItem.ToRecipients = new[] { new EmailAddressType { EmailAddress = "bob@contoso.test", MailboxType = MailboxTypeType.Mailbox } };
            replyItem.CcRecipients = new EmailAddressType[0];
            replyItem.Body = new BodyType { BodyType1 = BodyTypeType.HTML, Value = "<p>Thanks</p>" };
            replyItem.Subject = "RE: Quarterly report";
            // SaveOnly stores the reply as a draft without sending it. The Specified flag is
            // needed for the disposition to be serialized at all.
            CreateItemType create = new CreateItemType { MessageDisposition = MessageDispositionType.SaveOnly, MessageDispositionSpecified = true,
                SavedItemFolderId = new TargetFolderIdType { Item = new DistinguishedFolderIdType { Id = DistinguishedFolderIdNameType.drafts } },
                Items = new NonEmptyArrayOfAllItemsType { Items = new ItemType[] { replyItem } } };
            ItemInfoResponseMessageType created = (ItemInfoResponseMessageType)esb.CreateItem(create).ResponseMessages.Items[0];
            Assert.Equal(ResponseClassType.Success, created.ResponseClass);
            Assert.Single(Directory.GetFiles(_host.StorePath("alice@contoso.test", "Drafts")));

            CreateAttachmentType attach = new CreateAttachmentType { ParentItemId = created.Items.Items[0].ItemId,
                Attachments = new AttachmentType[] { new FileAttachmentType { Name = "figures.txt", Content = Encoding.UTF8.GetBytes("1,2,3") } } };
            AttachmentInfoResponseMessageType attached = (AttachmentInfoResponseMessageType)esb.CreateAttachment(attach).ResponseMessages.Items[0];
            // Attaching changes the draft, so the send uses the root item id and change key
            // returned with the attachment rather than the ones from CreateItem.
            ItemIdType draft = new ItemIdType { Id = attached.Attachments[0].AttachmentId.RootItemId, ChangeKey = attached.Attachments[0].AttachmentId.RootItemChangeKey };

            SendItemType send = new SendItemType { ItemIds = new BaseItemIdType[] { draft }, SaveItemToFolder = true,
                SavedItemFolderId = new TargetFolderIdType { Item = new DistinguishedFolderIdType { Id = DistinguishedFolderIdNameType.sentitems } } };
            Assert.Equal(ResponseClassType.Success, esb.SendItem(send).ResponseMessages.Items[0].ResponseClass);

            // Sending takes the draft out of Drafts, and because SaveItemToFolder is true the sent
            // copy lands in Sent Items.
            Assert.Empty(Directory.GetFiles(_host.StorePath("alice@contoso.test", "Drafts")));
            string sent = File.ReadAllText(Directory.GetFiles(_host.StorePath("alice@contoso.test", "Sent Items")).Single());
            Assert.Contains("figures.txt", sent);
            // The HTML body is stored escaped inside the saved XML file, so the markup shows as
            // entities.
            Assert.Contains("&lt;p&gt;Thanks&lt;/p&gt;", sent);
            // The recipient's inbox must hold only this delivered reply.
            string delivered = File.ReadAllText(Directory.GetFiles(_host.StorePath("bob@contoso.test", "Inbox")).Single());
            Assert.Contains("<Subject>RE: Quarterly report</Subject>", delivered);
        }

        [Fact]
        public void AttachingToAnUnknownItemComesBackAsAnErrorResponse()
        {
            CreateAttachmentType attach = new CreateAttachmentType { ParentItemId = new ItemIdType { Id = Ews("alice@contoso.test/Drafts/gone.xml") },
                Attachments = new AttachmentType[] { new FileAttachmentType { Name = "a.txt", Content = new byte[] { 1 } } } };
            // A missing parent item yields an error message, not an exception.
            ResponseMessageType message = Binding().CreateAttachment(attach).ResponseMessages.Items[0];

            Assert.Equal(ResponseClassType.Error, message.ResponseClass);
            Assert.Equal(ResponseCodeType.ErrorItemNotFound, message.ResponseCode);
        }
    }
}
