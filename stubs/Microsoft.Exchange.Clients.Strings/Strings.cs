// Stand-in for OWA's Microsoft.Exchange.Clients.Strings (Exchange's label strings): the English labels
// of the ids the 2007/2010 forms ask for (Render2k7, RenderingUtilities, the info bar).
using System.Collections.Generic;

namespace Microsoft.Exchange.Clients
{
	public static class Strings
	{
		public enum IDs
		{
			SentColon, ToColon, CcColon, AttachmentsColon, Reply, PostReply, ReplyAll, Forward,
			PostedColon, PostedToColon, ConversationColon, Categories, CategoriesColon, FlagFollowUp,
			MessageDetails, Print, NewRule, Delete, MoveCopy, PreviousItem, NextItem,
			Remove, AddressProperties, DisplayNameColon, AddressColon, AddToContactsEllipsis, JunkEmail,
			MarkAsNotJunk, NotJunkAction, NotJunkCheckbox, NoValidSenderOrRecipient, MoreInformation,
			SignatureValidationFail, CantValidateDueToLoadingError,
			MessageSentWithLowImportance, MessageSentWithHighImportance, Completed, FlagDateComplete, FlagDue,
			MessageReplyStatus, MessageForwardStatus, MessageIsPersonal, MessageIsPrivate, MessageIsConfidential
		}

		private static readonly Dictionary<IDs, string> english = new Dictionary<IDs, string>
		{
			{ IDs.SentColon, "Sent:" }, { IDs.ToColon, "To:" }, { IDs.CcColon, "Cc:" },
			{ IDs.AttachmentsColon, "Attachments:" }, { IDs.Reply, "Reply" }, { IDs.PostReply, "Post Reply" },
			{ IDs.ReplyAll, "Reply All" }, { IDs.Forward, "Forward" }, { IDs.PostedColon, "Posted:" },
			{ IDs.PostedToColon, "Posted To:" }, { IDs.ConversationColon, "Conversation:" },
			{ IDs.Categories, "Categories" }, { IDs.CategoriesColon, "Categories:" }, { IDs.FlagFollowUp, "Follow up" },
			{ IDs.MessageDetails, "Message Details" }, { IDs.Print, "Print" }, { IDs.NewRule, "Create Rule" },
			{ IDs.Delete, "Delete" }, { IDs.MoveCopy, "Move or Copy" }, { IDs.PreviousItem, "Previous Item" },
			{ IDs.NextItem, "Next Item" }, { IDs.Remove, "Remove" }, { IDs.AddressProperties, "Properties" },
			{ IDs.DisplayNameColon, "Display name:" }, { IDs.AddressColon, "E-mail address:" },
			{ IDs.AddToContactsEllipsis, "Add to Contacts..." }, { IDs.JunkEmail, "Junk E-Mail" },
			{ IDs.MarkAsNotJunk, "Mark as Not Junk" }, { IDs.NotJunkAction, "Move this message to the Inbox" },
			{ IDs.NotJunkCheckbox, "Always trust e-mail from this sender" },
			{ IDs.NoValidSenderOrRecipient, "There is no valid sender or recipient." },
			{ IDs.MoreInformation, "More information" }, { IDs.SignatureValidationFail, "The digital signature is not valid." },
			{ IDs.CantValidateDueToLoadingError, "The digital signature can't be validated." },
			{ IDs.MessageSentWithLowImportance, "This message was sent with Low importance." },
			{ IDs.MessageSentWithHighImportance, "This message was sent with High importance." },
			{ IDs.Completed, "Completed" }, { IDs.FlagDateComplete, "Completed on" }, { IDs.FlagDue, "{0}Due by {1}." },
			{ IDs.MessageReplyStatus, "You replied on {0} {1}." }, { IDs.MessageForwardStatus, "You forwarded this message on {0} {1}." },
			{ IDs.MessageIsPersonal, "Please treat this as Personal." }, { IDs.MessageIsPrivate, "Please treat this as Private." },
			{ IDs.MessageIsConfidential, "Please treat this as Confidential." }
		};

		public static string GetLocalizedString(IDs localizedId)
		{
			return english[localizedId];
		}
	}
}
