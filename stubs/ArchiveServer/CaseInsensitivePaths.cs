// Stand-in for IIS's case-insensitive paths (the archive server runs on IIS): 006 asks for the upper-cased path
// /EXCHANGEPAMWS/GetFile.aspx, which Linux's case-sensitive file system would not find.
using System;
using System.IO;
using System.Linq;
using System.Web;

namespace ArchiveServer
{
    /// <summary>
    /// As IIS on Windows, a path that does not exist as written is taken in the case of the one
    /// file or folder that matches it.
    /// </summary>
    public class CaseInsensitivePaths : IHttpModule
    {
        public void Init(HttpApplication app)
        {
            app.BeginRequest += delegate
            {
                HttpContext context = app.Context;
                string dir = HttpRuntime.AppDomainAppPath;
                string[] segments = context.Request.AppRelativeCurrentExecutionFilePath.TrimStart('~', '/').Split('/');
                for (int i = 0; i < segments.Length && Directory.Exists(dir); i++)
                {
                    string match = Directory.GetFileSystemEntries(dir).Select(Path.GetFileName).FirstOrDefault(e => string.Equals(e, segments[i], StringComparison.OrdinalIgnoreCase));
                    segments[i] = match ?? segments[i];
                    dir = Path.Combine(dir, segments[i]);
                }
                string path = "~/" + string.Join("/", segments);
                if (path != context.Request.AppRelativeCurrentExecutionFilePath)
                    context.RewritePath(path, context.Request.PathInfo, context.Request.Url.Query.TrimStart('?'));
            };
        }

        public void Dispose()
        {
        }
    }
}
