using System;

namespace exchangeNorneniaOwaNet
{
    /// <summary>
    /// provide methods used for validating and converting files
    /// </summary>
    public static class FileUtils
    {

        /// <summary>
        /// Only get out the filename piece without the path and remove the unsafe
        /// chars from it.
        /// </summary>
        /// <param name="filename">The filename to be checked.</param>
        /// <returns>"Safe" filename.</returns>
        public static string CheckFilename(string filename)
        {
            // A null filename throws inside the try and ends as a logged error with a null result.
            try
            {
                string retVal = filename;
                // Backslash paths are cut first, then slash paths, so mixed separators work:
                // "C:\dir/a b.txt" gives "a_b.txt". A trailing separator leaves an empty string.
                if (retVal.IndexOf("\\") >= 0)
                {
                    string[] name = retVal.Split('\\');
                    retVal = name[name.Length - 1];
                }

                if (retVal.IndexOf("/") >= 0)
                {
                    string[] name = retVal.Split('/');
                    retVal = name[name.Length - 1];
                }

                retVal = retVal.Replace("'", "_");
                retVal = retVal.Replace("*", "_");
                retVal = retVal.Replace(":", "_");
                retVal = retVal.Replace("<", "_");
                retVal = retVal.Replace(">", "_");
                retVal = retVal.Replace("?", "_");
                retVal = retVal.Replace("|", "_");
                retVal = retVal.Replace("\"", "_");
                retVal = retVal.Replace(" ", "_");
                retVal = retVal.Replace("&", "_");
                // Spaces are already underscores by this point, so Trim only removes other
                // whitespace such as tabs or newlines.
                retVal = retVal.Trim();
                return retVal;
            }
            catch (Exception err)
            {
                TraceWriter.Error(typeof(FileUtils), "CheckFilename", err);
                return null;
            }
        }

        ///  <summary>
        ///  This method converts a variant data type (COM Date)
        /// to a DateTime type.
        ///  </summary>
        /// <param name="comDate">Variant</param>
        /// <returns>DateTime</returns>
        public static DateTime GetDateTimeFromVariant(this Object comDate)
        {
            try
            {

                // Convert.ToDateTime(null) gives DateTime.MinValue, and DBNull throws and reaches
                // the catch, so both end as MinValue. Strings are parsed with the current culture.
                DateTime dt = Convert.ToDateTime(comDate);
                if (comDate == null || comDate == DBNull.Value)
                {
                    return DateTime.MinValue;
                }

                return dt;
            }
            catch (Exception err)
            {
                TraceWriter.Error(typeof(FileUtils), "GetDateTimeFromVariant", err);
                return DateTime.MinValue;
            }
        }

    }
}
