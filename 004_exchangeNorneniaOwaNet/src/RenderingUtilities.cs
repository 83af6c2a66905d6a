/*
 * Turns localized resource strings into client-side JavaScript variable declarations and
 * HTML-escaped text, written to a caller's TextWriter. Each string is fetched through
 * ExchPropertyFactory.Instance.GetResourceString, so that factory must be usable before any render
 * call. The Render*Variables methods each emit a fixed list of declarations through
 * RenderStringVariable, one line per variable, in call order. No state is kept here; output goes
 * straight to the writer.
 */
using System;
using System.Web;
using System.IO;

namespace exchangeNorneniaOwaNet {
	#region RenderingUtilities

	/// <summary>
	/// Helper methods for rendering localized strings and escaped HTML.
	/// </summary>
	public class RenderingUtilities {
		/// <summary>
		/// Render a string JavaScript var based on the local id.
		/// </summary>
		/// <param name="writer">The TextWriter to render to.</param>
		/// <param name="variableName">The name of the var.</param>
		/// <param name="id">The id of the localized resource.</param>
		public static void RenderStringVariable(TextWriter writer, string variableName, string id) {
			// The resource text is looked up by id on every call; nothing is cached here.
			string strValue = ExchPropertyFactory.Instance.GetResourceString(id);
			// Only the value is JavaScript-escaped, then wrapped in double quotes here, so a value
			// of Say "hi" for variable L_X is written as var L_X = "Say \"hi\"";. The variable
			// name is inserted as given.
			string strToRender = "var " + variableName + " = \"" + HttpUtility.JavaScriptStringEncode(strValue) + "\";" + Environment.NewLine;
			writer.Write(strToRender);
		}

		/// <summary>
		/// Gets the localized string.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <returns></returns>
		public static string GetLocalizedString(string id) {
			// Returns the raw resource text, without the escaping RenderStringVariable applies.
			return ExchPropertyFactory.Instance.GetResourceString(id);
		}

		/// <summary>
		/// Emits thirteen declarations, and the list matches RenderPostVariables line for line.
		/// </summary>
		public static void RenderNoteVariables(TextWriter writer) {
			RenderStringVariable(writer, "L_RmvOnly", "Remove");
			RenderStringVariable(writer, "L_AddrPrp", "AddressProperties");
			RenderStringVariable(writer, "L_DispNm", "DisplayNameColon");
			RenderStringVariable(writer, "L_Addr", "AddressColon");
			RenderStringVariable(writer, "L_AddToCnt", "AddToContactsEllipsis");
			RenderStringVariable(writer, "L_JnkEml", "JunkEmail");
			RenderStringVariable(writer, "L_MrkNtJnk", "MarkAsNotJunk");
			RenderStringVariable(writer, "L_NtJnkActn", "NotJunkAction");
			RenderStringVariable(writer, "L_NtJnkChk", "NotJunkCheckbox");
			RenderStringVariable(writer, "L_NoVldSndrRcp", "NoValidSenderOrRecipient");
			RenderStringVariable(writer, "L_MrInf", "MoreInformation");

			RenderStringVariable(writer, "L_SgVldF", "SignatureValidationFail");
			RenderStringVariable(writer, "L_CtVlSg", "CantValidateDueToLoadingError");
		}

		/// <summary>
		/// Emits the last eight declarations of RenderNoteVariables, leaving out the five address
		/// and contact strings.
		/// </summary>
		public static void RenderNoteVariables10(TextWriter writer) {
			RenderStringVariable(writer, "L_JnkEml", "JunkEmail");
			RenderStringVariable(writer, "L_MrkNtJnk", "MarkAsNotJunk");
			RenderStringVariable(writer, "L_NtJnkActn", "NotJunkAction");
			RenderStringVariable(writer, "L_NtJnkChk", "NotJunkCheckbox");
			RenderStringVariable(writer, "L_NoVldSndrRcp", "NoValidSenderOrRecipient");
			RenderStringVariable(writer, "L_MrInf", "MoreInformation");

			RenderStringVariable(writer, "L_SgVldF", "SignatureValidationFail");
			RenderStringVariable(writer, "L_CtVlSg", "CantValidateDueToLoadingError");
		}

		public static void RenderPostVariables(TextWriter writer) {
			RenderStringVariable(writer, "L_RmvOnly", "Remove");
			RenderStringVariable(writer, "L_AddrPrp", "AddressProperties");
			RenderStringVariable(writer, "L_DispNm", "DisplayNameColon");
			RenderStringVariable(writer, "L_Addr", "AddressColon");
			RenderStringVariable(writer, "L_AddToCnt", "AddToContactsEllipsis");
			RenderStringVariable(writer, "L_JnkEml", "JunkEmail");
			RenderStringVariable(writer, "L_MrkNtJnk", "MarkAsNotJunk");
			RenderStringVariable(writer, "L_NtJnkActn", "NotJunkAction");
			RenderStringVariable(writer, "L_NtJnkChk", "NotJunkCheckbox");
			RenderStringVariable(writer, "L_NoVldSndrRcp", "NoValidSenderOrRecipient");
			RenderStringVariable(writer, "L_MrInf", "MoreInformation");

			RenderStringVariable(writer, "L_SgVldF", "SignatureValidationFail");
			RenderStringVariable(writer, "L_CtVlSg", "CantValidateDueToLoadingError");
		}

		/// <summary>
		/// Encodes the whole string for HTML, so characters such as &lt; and &amp; reach the page
		/// as entities rather than markup.
		/// </summary>
		public static void RenderEscapedHTML(TextWriter writer, string html) {
			writer.Write(HttpUtility.HtmlEncode(html));
		}
	}

	#endregion

}
