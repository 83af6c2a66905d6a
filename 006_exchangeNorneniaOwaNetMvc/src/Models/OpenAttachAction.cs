/*
 * Sends a file from the local cache folder to the browser as a download. The relative path and the
 * display name arrive encoded in the Additional and DN query values. The file is served only if
 * the combined path resolves inside the cache folder and exists; otherwise nothing is written.
 * Files up to 65535 bytes go out in one WriteFile call, while larger ones are streamed in chunks
 * for as long as the client stays connected. Both branches end the response with Response.End.
 */
#region References
using System;
using System.IO;
using System.Web;
using exchangeNorneniaOwaNetMvc.Models;
#endregion

namespace exchangeNorneniaOwaNetMvc.Models
{
    /// <summary>
    /// Open attachment
    /// </summary>
    public class OpenAttachAction : ActionBase
    {
        public OpenAttachAction(RendererContext rendererContext) : base(rendererContext)
        {
        }

        #region ActionBase
        protected override void ProcessImpl()
        {
            TraceWriter.Info(this, "RenderMessage", "Open attachment");

            string strAdditional = HttpContext.Current.Request.QueryString["Additional"];
            string fileName = HttpContext.Current.Request.QueryString["DN"];

            string additional = EncodeUtil.UnHideString(strAdditional, HttpContext.Current.Server);
            string displayName = EncodeUtil.UnHideString(fileName, HttpContext.Current.Server);

            Config config = Config.GetInstance;

            // This is plain concatenation with no separator inserted, so the decoded value must
            // carry its own leading separator unless OWACacheLocal already ends with one.
            string filePath = config.OWACacheLocal + additional;

            if (IsInsideFolder(config.OWACacheLocal, filePath) && File.Exists(filePath))
            {
                string extension = Path.GetExtension(filePath);
                HttpContext.Current.Response.ContentType = config.FindContentType(extension);
                // The browser offers the decoded display name, not the cached file name, when
                // saving.
                HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment; filename=\"" + displayName + "\"");
                FileInfo fileInfo = new FileInfo(filePath);

                // Example: a 150000-byte file takes this branch and is sent as reads of 65000,
                // 65000 and 20000 bytes, each flushed at once. The 600-second script timeout
                // covers slow transfers.
                if (fileInfo.Length > 65535)
                {
                    HttpContext.Current.Server.ScriptTimeout = 600;
                    Stream reader = null;
                    byte[] buffer = new byte[65000];
                    try
                    {
                        reader = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                        long length = reader.Length;
                        while (length > 0)
                        {
                            // When the client disconnects, length is set to -1, which leaves the
                            // loop without reading the rest of the file.
                            if (HttpContext.Current.Response.IsClientConnected)
                            {
                                int read = reader.Read(buffer, 0, 65000);
                                HttpContext.Current.Response.OutputStream.Write(buffer, 0, read);
                                HttpContext.Current.Response.Flush();
                                buffer = new byte[65000];
                                length -= read;
                            }
                            else
                                length = -1;
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceWriter.Error(this, "OpenAttach >> file transfer error", ex);
                    }
                    finally
                    {
                        if(reader != null)
                            reader.Close();
                    }

                    TraceWriter.Info(this, "ProcessImpl", "Before Response.End");
                    try
                    {
                        // In ASP.NET, Response.End stops the request by throwing
                        // ThreadAbortException, so it sits in its own try and the exception is
                        // logged here.
                        HttpContext.Current.Response.End();
                    }
                    catch(Exception ex)
                    {
                        TraceWriter.Error(this, "OpenAttach >> Exception through Response.End() call", ex);
                    }
                }
                else
                {
                    try
                    {
                        HttpContext.Current.Response.WriteFile(filePath);
                        HttpContext.Current.Response.Flush();
                        HttpContext.Current.Response.End();
                    }
                    catch (Exception ex)
                    {
                        TraceWriter.Error(this, "OpenAttach >> Exception through Response.End() call", ex);
                    }
                }
            }
        }
        #endregion ActionBase

        private static bool IsInsideFolder(string baseFolder, string filePath)
        {
            try
            {
                // GetFullPath resolves "." and ".." segments, so a relative part that climbs above
                // the cache folder no longer starts with the base path and yields false. An empty
                // base stands for the current directory.
                string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
                // The trailing separator keeps a sibling such as "C:\cache2\f" from matching a
                // base of "C:\cache".
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    basePath += Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(filePath);
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Any path that GetFullPath rejects counts as outside the folder, so nothing is
                // sent.
                return false;
            }
        }
    }
}
