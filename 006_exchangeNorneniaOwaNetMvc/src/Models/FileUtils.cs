/*
 * Static helpers for file names, COM date values and disk sizes. CheckFilename and
 * GetValidSaveAsName both swap unwanted characters for '_', but in different ways. CheckFilename
 * strips any path prefix and uses a fixed character list. GetValidSaveAsName uses the platform's
 * invalid-name list and, for Internet Explorer, percent-encodes the result through
 * NameEncodings.ToHexString. Most helpers log errors through TraceWriter and return null or
 * DateTime.MinValue instead of throwing.
 */
using System;
using System.IO;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class FileUtils
    {
        /// <summary>
        /// Keeps only the text after the last '\' and then after the last '/'. For example,
        /// "C:\d/my file?.txt" becomes "my file?.txt" and then "my_file_.txt". A null filename
        /// throws inside the try, so it is logged and null is returned.
        /// </summary>
        public static string CheckFilename(string filename)
        {
            try
            {
                string validName = filename;
                if (validName.IndexOf("\\") >= 0)
                {
                    string[] s = validName.Split('\\');
                    validName = s[s.Length - 1];
                }
                if (validName.IndexOf("/") >= 0)
                {
                    string[] s = validName.Split('/');
                    validName = s[s.Length - 1];
                }
                validName = validName.Replace("'", "_");
                validName = validName.Replace("*", "_");
                validName = validName.Replace(":", "_");
                validName = validName.Replace("<", "_");
                validName = validName.Replace(">", "_");
                validName = validName.Replace("?", "_");
                validName = validName.Replace("|", "_");
                validName = validName.Replace("\"", "_");
                validName = validName.Replace(" ", "_");
                validName = validName.Replace("&", "_");
                // Spaces have already become '_', so Trim only removes other whitespace such as
                // tabs or newlines.
                validName = validName.Trim();

                return validName;
            }
            catch (Exception ex)
            {
                TraceWriter.Error(typeof(FileUtils), "CheckFilename", ex);
                return null;
            }
        }

        /// <summary>
        /// Returns DateTime.MinValue for null, for DBNull, and for values that cannot be converted,
        /// so callers cannot tell these cases apart.
        /// </summary>
        public static DateTime GetDateTimeFromVariant(object comDate)
        {
            try
            {
                if (comDate == null || comDate == DBNull.Value)
                {
                    return DateTime.MinValue;
                }
                return Convert.ToDateTime(comDate);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(typeof(FileUtils), "GetDateTimeFromVariant", ex);
                return DateTime.MinValue;
            }
        }

        public static string GetValidSaveAsName(string saveAsName)
        {
            // Replace ' ' chars in file name with '_'.
            string retStr = saveAsName;
            retStr = retStr.Replace(" ", "_");
            char[] invalids = System.IO.Path.GetInvalidFileNameChars();
            foreach (char c in invalids)
            {
                retStr = retStr.Replace(c, '_');
            }
            // Reads HttpContext.Current, so this method must run inside a web request. The browser
            // name is compared in lower case against the two names Internet Explorer may report.
            if (System.Web.HttpContext.Current.Request.Browser.Browser.ToLowerInvariant() == "internetexplorer" || System.Web.HttpContext.Current.Request.Browser.Browser.ToLowerInvariant() == "ie")
            {
                retStr = NameEncodings.ToHexString(retStr);
            }
            return retStr;
        }

        /// <summary>
        /// Recursively adds the byte length of every file in d and all its subdirectories. Errors
        /// from GetFiles or GetDirectories are not caught here and reach the caller.
        /// </summary>
        public static long DirSize(DirectoryInfo d)
        {
            long Size = 0;
            // Add file sizes.
            FileInfo[] fis = d.GetFiles();
            foreach (FileInfo fi in fis)
            {
                Size += fi.Length;
            }
            // Add subdirectory sizes.
            DirectoryInfo[] dis = d.GetDirectories();
            foreach (DirectoryInfo di in dis)
            {
                Size += DirSize(di);
            }
            return Size;
        }

        /// <summary>
        /// Returns -1 when drive is null or empty, when the drive is not ready, or when reading the
        /// free space throws. Otherwise it returns the space available to the current user.
        /// </summary>
        public static long GetDriveFreeSize(string drive)
        {
            long size = -1;
            if (!string.IsNullOrEmpty(drive))
            {
                DriveInfo info = new DriveInfo(drive);
                if (info.IsReady)
                {
                    try
                    {
                        size = info.AvailableFreeSpace;
                    }
                    catch
                    {
                    }
                }
            }
            return size;
        }
    }
}
