// Stand-in for the archive server's download page exchangePAMWS/GetFile.aspx, in the two forms the add-ons use:
// 1. a request with the header REQUESTSESSION (Encode6bit of the application id) is answered with a new key,
//    kept in the session (cookie); the next request "?02BB015A_" + EncodeXOR(parameters, key) is decoded with it;
// 2. the older single request "?PARAM=" + Encode6bit(parameters).
// Parameters: DOCID (GUID, with or without dashes, or DOCSEQID), DOCVERSION, TIMESTAMP, APPGUID, UID; the
// MESSAGETYPE header or parameter (MSG, EML) names the format. The answer is the archived .msg, or it as RFC 822
// message for EML; 404 when unknown.
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;

using Cryptography;

namespace ArchiveServer
{
    public class GetFile : Page
    {
        private const string XorPrefix = "02BB015A_";

        protected override void OnLoad(EventArgs e)
        {
            Response.Clear();
            string requestSession = Request.Headers["REQUESTSESSION"];
            string query = Request.Url.Query.TrimStart('?');
            if (!string.IsNullOrEmpty(requestSession) && !query.StartsWith(XorPrefix) && Request.QueryString["PARAM"] == null)
            {
                string key = Guid.NewGuid().ToString("N");
                Session["GETFILEKEY"] = key;
                Session["GETFILEAPP"] = EncodeUtils.Decode6bit(requestSession);
                Response.ContentType = "text/plain";
                Response.Write(key);
                Response.End();
                return;
            }

            string parameters = null;
            try
            {
                if (query.StartsWith(XorPrefix))
                {
                    string key = Session["GETFILEKEY"] as string;
                    if (key != null)
                        parameters = EncodeUtils.DecodeXOR(query.Substring(XorPrefix.Length), key);
                }
                else if (Request.QueryString["PARAM"] != null)
                {
                    parameters = EncodeUtils.Decode6bit(Request.QueryString["PARAM"]);
                }
            }
            catch (FormatException)
            {
                parameters = null;
            }
            if (parameters == null)
            {
                Fail(403, "No download session or unreadable parameters.");
                return;
            }

            NameValueCollection values = HttpUtility.ParseQueryString(parameters);
            string app = Session["GETFILEAPP"] as string;
            if (query.StartsWith(XorPrefix) && app != null && app != values["APPGUID"])
            {
                Fail(403, "The download session belongs to another application.");
                return;
            }
            ArchiveDocument doc = ArchiveStore.Find(values["DOCID"]);
            int version;
            if (doc == null || (int.TryParse(values["DOCVERSION"], out version) && version > 0 && doc["DOCVERSION"] != version.ToString()))
            {
                Fail(404, "Document not found: " + values["DOCID"]);
                return;
            }
            string type = (Request.Headers["MESSAGETYPE"] ?? values["MESSAGETYPE"] ?? "msg").ToLowerInvariant();
            Response.ContentType = type == "eml" ? "message/rfc822" : "application/vnd.ms-outlook";
            Response.AddHeader("Content-Disposition", "attachment; filename=" + doc.Guid + "." + type);
            if (type == "eml")
                MailboxBridge.ToEml(System.IO.File.ReadAllBytes(doc.MsgPath)).WriteTo(Response.OutputStream);
            else
                Response.WriteFile(doc.MsgPath);
            Response.End();
        }

        private void Fail(int status, string text)
        {
            Response.StatusCode = status;
            Response.ContentType = "text/plain";
            Response.Write(text);
            Response.End();
        }
    }
}
