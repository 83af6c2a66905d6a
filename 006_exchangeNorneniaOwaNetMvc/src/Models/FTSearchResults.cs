/*
 * Runs a full-text search on the current user's mailbox and turns the XML string from the search
 * service into a sorted list of FTSearchResult objects. GetSearchResults reads every results/item
 * node through fillFTSearchResult, which maps attributes by position and derives dates and a
 * five-slot rank bar. It then sorts with FTSearchResultComparer, which gets both field and
 * direction from an expression such as "Size desc". A sortDirection of "Desc" then reverses the
 * sorted list.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using exchangeNorneniaOwaNetMvc.Models;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class FTSearchResultComparer : IComparer<FTSearchResult>
    {
        private readonly string _sortColumn;

        /// <summary>
        ///     True if reversed order.
        /// </summary>
        private readonly bool _reverse;

        public FTSearchResultComparer(string sortExpression)
        {
            // The suffix test ignores case, so " DESC" also counts, but Compare matches the column
            // name left behind case-sensitively.
            _reverse = sortExpression.ToLowerInvariant().EndsWith(" desc");
            // Strips the five characters of " desc": "Subject desc" becomes "Subject" with
            // _reverse true.
            _sortColumn = _reverse ? sortExpression.Substring(0, sortExpression.Length - 5) : sortExpression;
        }

        #region IComparer<FTSearchResult> Members

        public int Compare(FTSearchResult x, FTSearchResult y)
        {
            int result = 0;
            // A column not listed here leaves result at 0 for every pair, so the sort does not
            // order by any field.
            switch (_sortColumn)
            {
                case "From" :
                    result = string.Compare(x.From, y.From, StringComparison.InvariantCultureIgnoreCase);
                    break;
                case "Subject" :
                    result = string.Compare(x.Subject, y.Subject, StringComparison.InvariantCultureIgnoreCase);
                    break;
                case "Rank" :
                    result = compareInt(x.Rank, y.Rank);
                    break;
                case "Size" :
                    result = compareInt(x.Size, y.Size);
                    break;
                case "Version" :
                    result = compareInt(x.Docversion, y.Docversion);
                    break;
                case "Recdate" :
                    result = System.DateTime.Compare(x.Recdate, y.Recdate);
                    break;
                case "Creationdate" :
                    result = System.DateTime.Compare(x.Creationdate, y.Creationdate);
                    break;
                case "Folder" :
                    result = string.Compare(x.Folder, y.Folder, StringComparison.InvariantCultureIgnoreCase);
                    break;
                case "Attachmentname" :
                    result = string.Compare(x.Attachmentname, y.Attachmentname, StringComparison.InvariantCultureIgnoreCase);
                    break;
            }

            return result * (_reverse ? -1 : 1);
        }

        /// <summary>
        /// Returns only -1, 0 or 1 by comparing instead of subtracting, since subtraction would
        /// overflow for operands far apart such as int.MinValue and 1.
        /// </summary>
        private static int compareInt(int x, int y)
        {
            if (x < y)
            {
                return -1;
            }
            else if (x > y)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        #endregion
        
    }

    public class FTSearchResults
    {
        public List<FTSearchResult> GetSearchResults(string wordToSearch, string sortExpression, string sortDirection)
        {
            // A null or empty search word returns an empty list without calling the service.
            if (string.IsNullOrEmpty(wordToSearch))
            {
                return new List<FTSearchResult>();
            }
            
            List<FTSearchResult> results = new List<FTSearchResult>();

            try
            {

                string resultStr = ServiceFactory.Instance.Search(MailboxUtil.CurrentUserMailbox, wordToSearch);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(resultStr);
                // Items are parsed one at a time inside the try, so an exception while loading the
                // XML or on any item is logged, and the list keeps only the items added before it.
                foreach (XmlNode item in xmlDoc.SelectNodes("results/item"))
                {
                    results.Add(fillFTSearchResult(item));
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(typeof(FTSearchResults), "GetSearchResults", ex);
            }

            // Skipped for a null or empty expression, which leaves the service's order.
            if (!string.IsNullOrEmpty(sortExpression))
            {
                results.Sort(new FTSearchResultComparer(sortExpression));
            }
            if (sortDirection != null)
            {
                // Only the exact, case-sensitive value "Desc" reverses the list. If the expression
                // also ends in " desc", the two cancel and the list ends up ascending.
                if(sortDirection == "Desc") results.Reverse();
            }
            return results;
        }

        private static FTSearchResult fillFTSearchResult(XmlNode resultItemNode)
        {
            FTSearchResult result = new FTSearchResult();
            // Attributes are read by index, not by name, so each item must carry all eighteen in
            // this fixed order. The numeric ones go through int.Parse, which throws on text that
            // is not an integer.
            if (resultItemNode.Attributes[0].Value != null)
            {
                result.TableId = int.Parse(resultItemNode.Attributes[0].Value);
            }
            if (resultItemNode.Attributes[1].Value != null)
            {
                result.Docseqid = int.Parse(resultItemNode.Attributes[1].Value);
            }
            if (resultItemNode.Attributes[2].Value != null)
            {
                result.Docversion = int.Parse(resultItemNode.Attributes[2].Value);
            }
            if (resultItemNode.Attributes[3].Value != null)
            {
                result.Mbxid = int.Parse(resultItemNode.Attributes[3].Value);
            }
            if (resultItemNode.Attributes[4].Value != null)
            {
                result.Recdate = convertStringToDateTime(resultItemNode.Attributes[4].Value);
            }
            if (resultItemNode.Attributes[5].Value != null)
            {
                result.Creationdate = convertStringToDateTime(resultItemNode.Attributes[5].Value);
            }
            result.Msgclass = resultItemNode.Attributes[6].Value;
            result.Docguid = resultItemNode.Attributes[7].Value;
            result.Folder = resultItemNode.Attributes[8].Value;
            result.From = resultItemNode.Attributes[9].Value;
            if (resultItemNode.Attributes[10].Value != null)
            {
                result.Size = int.Parse(resultItemNode.Attributes[10].Value);
            }
            result.Subject = resultItemNode.Attributes[11].Value;
            result.To = resultItemNode.Attributes[12].Value;
            result.Cc = resultItemNode.Attributes[13].Value;
            if (resultItemNode.Attributes[14].Value != null)
            {
                result.Hasattachment = int.Parse(resultItemNode.Attributes[14].Value) == 1;
            }
            if (resultItemNode.Attributes[15].Value != null)
            {
                result.Locked = int.Parse(resultItemNode.Attributes[15].Value) == 1;
            }
            result.Attachmentname = resultItemNode.Attributes[16].Value;
            if (resultItemNode.Attributes[17].Value != null)
            {
                result.Rank = int.Parse(resultItemNode.Attributes[17].Value);
            }
            // Built from Rank once all attributes are read; Rank stays 0 when its attribute value
            // is null, and 0 gives one filled slot.
            result.RankArray = fillRankArray(result.Rank);
            return result;
        }

        /// <summary>
        /// Maps a rank to a five-slot bar of ones and zeros in steps of 20: 45 falls in 41 to 60
        /// and gives 1,1,1,0,0. Ranks at or below 20, negatives included, fill one slot, and
        /// anything above 100 gives all zeros.
        /// </summary>
        private static byte[] fillRankArray(int rank)
        {
            if (rank <= 20)
            {
                return new byte[] { 1, 0, 0, 0, 0 };
            }

            if (rank <= 40)
            {
                return new byte[] { 1, 1, 0, 0, 0 };
            }

            if (rank <= 60)
            {
                return new byte[] { 1, 1, 1, 0, 0 };
            }

            if (rank <= 80)
            {
                return new byte[] { 1, 1, 1, 1, 0 };
            }

            if (rank <= 100)
            {
                return new byte[] { 1, 1, 1, 1, 1 };
            }

            return new byte[5];
        }

        private static DateTime convertStringToDateTime(string dateTimeStr)
        {
            // Expects exactly fourteen digits laid out as year, month, day, hour, minute and
            // second. Any other length returns DateTime.MinValue without logging.
            if (string.IsNullOrEmpty(dateTimeStr) || dateTimeStr.Length != 14)
            {
                return DateTime.MinValue;
            }

            try
            {
                int year = int.Parse(dateTimeStr.Substring(0, 4));
                int month = int.Parse(dateTimeStr.Substring(4, 2));
                int day = int.Parse(dateTimeStr.Substring(6, 2));
                int hour = int.Parse(dateTimeStr.Substring(8, 2));
                int min = int.Parse(dateTimeStr.Substring(10, 2));
                int sec = int.Parse(dateTimeStr.Substring(12, 2));

                // Out-of-range parts such as month 13 throw here and, like non-digit text, end in
                // the catch below, which logs the input and returns MinValue.
                return new DateTime(year, month, day, hour, min, sec);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(typeof(FTSearchResults), "convertStringToDateTime >> Input datetime value = '" + dateTimeStr + "'" , ex);
                return DateTime.MinValue;
            }
        }
    }
}
