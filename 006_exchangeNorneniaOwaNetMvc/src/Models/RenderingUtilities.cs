/*
 * Writes localized strings into a page as JavaScript variable declarations for the note and post
 * views. Each Render*Variables method calls RenderStringVariable with fixed pairs of script
 * variable name and resource id, and RenderStringVariable looks the id up through
 * ExchPropertyFactory.Instance and writes one line per pair. RenderNoteVariables and
 * RenderPostVariables write the same thirteen variables; RenderNoteVariables10 writes only the
 * eight junk mail and signature ones.
 */
#region Require

using System;
using System.Web;
using System.IO;
using System.Resources;
using System.Security;
using System.Web.Script.Serialization;
using exchangeNorneniaOwaNetMvc.Models.Util;
using System.ComponentModel.DataAnnotations;


#endregion

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class RenderingUtilities
    {
        #region Variables

        public static void RenderStringVariable(TextWriter writer, string variableName, string id)
        {
            // The resource text is looked up by id; the variable name is written as is, so it must
            // already be a valid script identifier.
            string ea = ExchPropertyFactory.Instance.GetResourceString(id);
            // JavaScriptStringEncode escapes quotes, backslashes and control characters so the
            // text cannot close the string literal. Example: name L_RmvOnly with resource text
            // Remove writes var L_RmvOnly = "Remove"; and a newline.
            string variable = "var " + variableName + " = \"" + HttpUtility.JavaScriptStringEncode(ea) + "\";" + Environment.NewLine;
            writer.Write(variable);
        }

        public static string GetLocalizedString(string id)
        {
            // Returns the raw resource text, with no script or HTML encoding.
            return ExchPropertyFactory.Instance.GetResourceString(id);
        }

        /// <summary>
        ///  Outputs the variables for the JavaScript message note using the Response.Write call
        /// </summary>
        public static void RenderNoteVariables(TextWriter writer)
        {
            // Address and contact labels first, then the junk mail bar and signature groups; the
            // order only sets the order of the written lines.
            RenderStringVariable(writer, "L_RmvOnly", "Remove");
            RenderStringVariable(writer, "L_AddrPrp", "AddressProperties");
            RenderStringVariable(writer, "L_DispNm", "DisplayNameColon");
            RenderStringVariable(writer, "L_Addr", "AddressColon");
            RenderStringVariable(writer, "L_AddToCnt", "AddToContactsEllipsis");

            //// junk mail bar
            RenderStringVariable(writer, "L_JnkEml", "JunkEmail");
            RenderStringVariable(writer, "L_MrkNtJnk", "MarkAsNotJunk");
            RenderStringVariable(writer, "L_NtJnkActn", "NotJunkAction");
            RenderStringVariable(writer, "L_NtJnkChk", "NotJunkCheckbox");
            RenderStringVariable(writer, "L_NoVldSndrRcp", "NoValidSenderOrRecipient");
            RenderStringVariable(writer, "L_MrInf", "MoreInformation");

            //// Signature validation
            RenderStringVariable(writer, "L_SgVldF", "SignatureValidationFail");
            RenderStringVariable(writer, "L_CtVlSg", "CantValidateDueToLoadingError");
        }

        /// <summary>
        ///  Outputs the variables for the JavaScript message note using the Response.Write call
        /// </summary>
        public static void RenderNoteVariables10(TextWriter writer)
        {
            //junk mail bar
            RenderStringVariable(writer, "L_JnkEml", "JunkEmail");
            RenderStringVariable(writer, "L_MrkNtJnk", "MarkAsNotJunk");
            RenderStringVariable(writer, "L_NtJnkActn", "NotJunkAction");
            RenderStringVariable(writer, "L_NtJnkChk", "NotJunkCheckbox");
            RenderStringVariable(writer, "L_NoVldSndrRcp", "NoValidSenderOrRecipient");
            RenderStringVariable(writer, "L_MrInf", "MoreInformation");

            //Signature validation
            RenderStringVariable(writer, "L_SgVldF", "SignatureValidationFail");
            RenderStringVariable(writer, "L_CtVlSg", "CantValidateDueToLoadingError");
        }

        /// <summary>
        ///  Outputs the variables for the JavaScript message note using the Response.Write call
        /// </summary>
        public static void RenderPostVariables(TextWriter writer)
        {
            // Writes the same thirteen variables, in the same order, as RenderNoteVariables.
            RenderStringVariable(writer, "L_RmvOnly", "Remove");
            RenderStringVariable(writer, "L_AddrPrp", "AddressProperties");
            RenderStringVariable(writer, "L_DispNm", "DisplayNameColon");
            RenderStringVariable(writer, "L_Addr", "AddressColon");
            RenderStringVariable(writer, "L_AddToCnt", "AddToContactsEllipsis");

            // junk mail bar
            RenderStringVariable(writer, "L_JnkEml", "JunkEmail");
            RenderStringVariable(writer, "L_MrkNtJnk", "MarkAsNotJunk");
            RenderStringVariable(writer, "L_NtJnkActn", "NotJunkAction");
            RenderStringVariable(writer, "L_NtJnkChk", "NotJunkCheckbox");
            RenderStringVariable(writer, "L_NoVldSndrRcp", "NoValidSenderOrRecipient");
            RenderStringVariable(writer, "L_MrInf", "MoreInformation");

            // Signature validation
            RenderStringVariable(writer, "L_SgVldF", "SignatureValidationFail");
            RenderStringVariable(writer, "L_CtVlSg", "CantValidateDueToLoadingError");
        }

        public static void RenderEscapedHTML(TextWriter writer, string html)
        {
            // HTML-encodes the text so tags and entities in it show as literal characters, for
            // example <b> becomes &lt;b&gt;.
            writer.Write(HttpUtility.HtmlEncode(html));
        }

        #endregion
        
    }
}
