using System;
using System.Collections.Generic;
using System.IO;

namespace exchangeNorneniaOwaNetMvc.Models.Util
{
    /// <summary>
    /// Options of an export to ZIP; a null or empty password leaves the ZIP unencrypted.
    /// </summary>
    public class ExportParameters
    {
        public string ZipPassword { get; set; }
    }

    public class ExportUtil
    {
        /// <summary>
        /// Downloads each selected archived item as .msg into a new export, writes the Excel index
        /// (subject linked to the file) and packs both into a ZIP. Returns the ZIP's path, or an
        /// empty string when packing fails.
        /// </summary>
        public static string ExportXCHItemsToXLS(List<long> docSeqIds, ExportParameters exportParameters)
        {
            XCHExporter exporter = new XCHExporter();
            exporter.ProcessedItems.ItemsGUID = new List<string>();
            exporter.ProcessedItems.FilePath = new Dictionary<string, string>();

            string mailbox = MailboxUtil.CurrentMailboxFromRequest;
            MessageRetrieval retrieval = new MessageRetrieval(mailbox);
            List<LocationServerInfo> locations = LocationHandling.Locations;
            int locationID = locations.Count > 0 ? locations[0].LocationID : 0;

            foreach (string docGuid in ServiceFactory.Instance.FindDOCGUIDToDOCIDOptimized(docSeqIds))
            {
                string file = Path.Combine(exporter.DownloadPath, docGuid + ".msg");
                if (retrieval.DownloadArchivedMail(docGuid, locationID, 0, file, "MSG"))
                {
                    exporter.ProcessedItems.ItemsGUID.Add(docGuid);
                    // the link in the index is relative to the index, which lies in DownloadRoot
                    exporter.ProcessedItems.FilePath[new Guid(docGuid).ToString("N").ToUpperInvariant()] = file.Substring(exporter.DownloadRoot.Length).TrimStart('\\', '/');
                }
                else
                {
                    TraceWriter.Error(null, "ExportUtil.ExportXCHItemsToXLS", "Unable to download document: " + docGuid);
                }
            }

            exporter.WriteXLS();
            return exporter.CreateZIP(exportParameters.ZipPassword);
        }
    }
}
