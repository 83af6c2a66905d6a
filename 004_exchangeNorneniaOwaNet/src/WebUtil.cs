/*
 * Diagnostic and maintenance helpers for the web application, working on the current ASP.NET
 * request or on the local file system. DumpRawUrl and DumpRequestInfo write request details
 * through TraceWriter; DumpRequestInfo does so only when DebugLevel is above zero. ClearOWACache
 * clears out a cache folder whose path comes from Config. GetSmimeQueryParameter builds a
 * query-string fragment from a COM component's version. Every method except DumpRawUrl catches and
 * logs its own exceptions instead of passing them to the caller.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Caching;
using System.Reflection;


namespace exchangeNorneniaOwaNet
{
    public class WebUtil
    {
        public static void DumpRawUrl()
        {
            // This has no handler and needs HttpContext.Current, so off a request thread the null
            // context throws to the caller.
            TraceWriter.Info( typeof( WebUtil ), "DumpRawUrl", "RawUrl = " + HttpContext.Current.Request.RawUrl );
        }

        public static void DumpRequestInfo()
        {
            try
            {
                if( TraceWriter.DebugLevel > 0 )
                {
                    TraceWriter.Info( typeof( WebUtil ), "MailRenderer",
                                      "AUTH_USER = " + HttpContext.Current.Request.ServerVariables[ "AUTH_USER" ] );

                    TraceWriter.Info( typeof( WebUtil ), "MailRenderer",
                                      "LOGON_USER = " + HttpContext.Current.Request.ServerVariables[ "LOGON_USER" ] );

                    TraceWriter.Info( typeof( WebUtil ), "MailRenderer",
                                      "REMOTE_USER = " + HttpContext.Current.Request.ServerVariables[ "REMOTE_USER" ] );

                    // Session is null when the handler does not use session state. This check
                    // skips that line instead of throwing.
                    if( HttpContext.Current.Session != null )
                    {
                        TraceWriter.Info( typeof( WebUtil ), "MailRenderer",
                                          "Session = " + HttpContext.Current.Session.SessionID );
                    }

                    // UserLanguages is null or empty when the request sends no Accept-Language
                    // header, and indexing it then throws. This empty catch drops only the
                    // remaining lines of this block, so the user-agent lines below are still
                    // logged.
                    try
                    {
                        TraceWriter.Info( typeof( WebUtil ), "MailRenderer",
                                          "Browser = " + HttpContext.Current.Request.Browser.Browser + " "
                                          + HttpContext.Current.Request.Browser.Version + " "
                                          + HttpContext.Current.Request.Browser.Type );

                        TraceWriter.Info( typeof( WebUtil ), "MailRenderer",
                                          "Platform = " + HttpContext.Current.Request.Browser.Platform );

                        TraceWriter.Info( typeof( WebUtil ), "MailRenderer",
                                          "Language = " + HttpContext.Current.Request.UserLanguages[ 0 ] );
                    }
                    catch
                    {
                    }

                    TraceWriter.Info( typeof( WebUtil ), "MailRenderer",
                                      "HTTP_USER_AGENT = " + HttpContext.Current.Request.ServerVariables[ "HTTP_USER_AGENT" ] );

                    TraceWriter.Info( typeof( WebUtil ), "MailRenderer",
                                      "User-Agent = " + HttpContext.Current.Request.ServerVariables[ "User-Agent" ] );
                }
            }
            catch( Exception ex )
            {
                TraceWriter.Error( typeof( WebUtil ), "MailRenderer", ex );
            }
        }

        public static void ClearOWACache()
        {
            try
            {
                TraceWriter.Info( typeof( WebUtil ), "ClearOWACache", "Entered" );

                Config config = Config.GetInstance;

                // An unset or empty path means nothing is removed.
                if( !String.IsNullOrEmpty( config.OWACacheLocal ) )
                {
                    // Only second-level folders under the cache root are removed. The loops go
                    // from root to child to grandchild, delete each grandchild's files one at a
                    // time and then delete the grandchild. Files in the root or in child folders,
                    // and the child folders themselves, stay. For example, root\a\b\x.dat loses
                    // x.dat and b, and root\a remains.
                    string[] dirs1 = Directory.GetDirectories( config.OWACacheLocal );
                    foreach ( string dir1 in dirs1 )
                    {
                        // A folder that disappears after the listing is skipped instead of making
                        // GetDirectories throw.
                        if( Directory.Exists( dir1 ) )
                        {
                            string[] dirs2 = Directory.GetDirectories( dir1 );
                            foreach ( string dir2 in dirs2 )
                            {
                                if( Directory.Exists( dir2 ) )
                                {
                                    string[] files = Directory.GetFiles( dir2 );
                                    foreach ( string file in files )
                                    {
                                        // Each file has its own handler, so a file that cannot be
                                        // deleted is logged while the remaining files are still
                                        // processed.
                                        try
                                        {
                                            if( File.Exists( file ) )
                                            {
                                                File.Delete( file );
                                            }
                                        }
                                        catch(Exception ex)
                                        {
                                            TraceWriter.Error( typeof( WebUtil ), "ClearOWACache >> Failed to delete file '" + file + "'", ex );
                                        }
                                    }

                                    try
                                    {
                                        // The recursive delete also removes deeper subfolders and
                                        // their files, which the file loop above never visits.
                                        Directory.Delete( dir2, true );
                                    }
                                    catch( Exception ex )
                                    {
                                        TraceWriter.Error( typeof( WebUtil ), "ClearOWACache >> Failed to delete folder '" + dir2 + "'", ex );
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch( Exception ex )
            {
                // An error outside the per-item handlers, such as a missing cache root, ends the
                // whole pass at that point.
                TraceWriter.Error( typeof( WebUtil ), "ClearOWACache", ex );
            }
        }
        
        public static string GetSmimeQueryParameter( bool isSSL )
        {
            string smimeQuery = string.Empty;

            try
            {
                // Looks up the COM class by its ProgID. A null result means it is not registered,
                // and the method returns an empty string.
                Type type = Type.GetTypeFromProgID( "OwaSMime2.MimeCtlVer" );
                if ( type == null )
                {
                    return smimeQuery;
                }

                object obj = Activator.CreateInstance( type );
                if ( obj == null )
                {
                    return smimeQuery;
                }

                // Reads the VersionString property through late binding, because the component's
                // type is known only at run time.
                object versionString = obj.GetType().InvokeMember( "VersionString", BindingFlags.GetProperty, null, obj, null );
                // %3a and %3b are the URL-encoded ':' and ';'. For example, isSSL true with
                // version V gives "&smime=SSL%3a1%3bVer%3aV". The leading '&' means the result is
                // appended to an existing query string.
                return string.Format( "&smime=SSL%3a{0}%3bVer%3a{1}", ( isSSL ? 1 : 0 ), versionString );
            }
            catch ( Exception exception )
            {
                TraceWriter.Error( typeof( WebUtil ), "SmimeQueryParameter", exception );
            }

            // Reached only after an exception, which returns the same empty string as when the
            // component is absent.
            return smimeQuery;
        }
    }
}
