/*
 * Builds one export of mail items on disk. The constructor creates a unique folder under the
 * configured export location with a "files" subfolder, and callers fill ProcessedItems with item
 * ids and their saved file paths. WriteXLS then writes a spreadsheet of metadata for those items
 * into "files", and CreateZIP packs "files" into <id>.zip and deletes it. WriteXLS must therefore
 * run before CreateZIP. DownloadPath hands out numbered subfolders inside "files" for saving
 * items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using ICSharpCode.SharpZipLib.Zip;
using exchangeNorneniaOwaNetMvc.Models;
using exchangeNorneniaOwaNetMvc.Resources;
using DalsaVex;

namespace exchangeNorneniaOwaNetMvc.Models.Util
{
    public class XCHExporter
    {
        /// <summary>
        /// 32 uppercase hex digits with no dashes; it names both the export folder and the zip
        /// file.
        /// </summary>
        public string ExportId { get; private set; }

        public string ExportPath { get; private set; }

        public string DownloadRoot { get; private set; }

        /// <summary>
        /// Scans 00000000, 00000001 and so on, returning the first folder that is missing (creating
        /// it) or holds fewer than 5000 files. For example, if 00000000 is full and 00000001 does
        /// not exist, 00000001 is created and returned, so every read can create a folder.
        /// </summary>
        public string DownloadPath
        {
            get
            {
                int folderIndex = 0;
                bool setFolder = false;
                string path = null;
                try
                {
                    do
                    {
                        path = Path.Combine(DownloadRoot, folderIndex.ToString("00000000"));
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                            setFolder = true;
                        }
                        else if (Directory.GetFiles(path).Length < 5000)
                            setFolder = true;
                        // The index advances after the check, but path still holds the folder that
                        // was just accepted.
                        folderIndex++;
                    } while (!setFolder);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return path;
            }
        }

        public string XLSFileName { get; private set; }

        /// <summary>
        /// Starts with both lists null; ItemsGUID and FilePath must be assigned before WriteXLS
        /// runs.
        /// </summary>
        public XCHExporterItems ProcessedItems { get; set; }

        public XCHExporter()
        {
            Config cfg = Config.GetInstance;

            ExportId = Guid.NewGuid().ToString("N").ToUpperInvariant();
            ExportPath = Path.Combine(cfg.ExportLocation, ExportId);
            DownloadRoot = Path.Combine(ExportPath, "files");
            XLSFileName = Path.Combine(DownloadRoot, "export.xls");

            ProcessedItems = new XCHExporterItems();

            // Construction still succeeds if the folders cannot be created; the error is only
            // logged.
            try
            {
                if (!Directory.Exists(ExportPath))
                    Directory.CreateDirectory(ExportPath);

                if (!Directory.Exists(DownloadRoot))
                    Directory.CreateDirectory(DownloadRoot);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "ExportUtil.XCHExporter", ex);
            }
        }

        public void WriteXLS()
        {
            try
            {
                // The workbook lives inside DownloadRoot, so it ends up in the zip.
                using (DalsaVex.Excel excel = new DalsaVex.Excel(XLSFileName, "Mails"))
                {
                    excel.UseSeparateSheetForEachTable = true;

                    // These logical names are translated to source column names in GetMetadata and
                    // renamed back before use.
                    List<string> properties = new List<string>();
                    properties.Add("Id");
                    properties.Add("Name");
                    properties.Add("RecDate");
                    properties.Add("From");
                    properties.Add("To");
                    properties.Add("Owner");
                    properties.Add("Path");
                    properties.Add("Size");

                    List<string> itemIds = ProcessedItems.ItemsGUID;
                    // With no ids, no table is appended.
                    if (itemIds.Count > 0)
                    {
                        using (DataTable metadata = GetMetadata(itemIds, properties))
                        {
                            metadata.Columns.Add("SAVEDFILENAME", typeof(string));
                            // The saved-file column is moved to the first position.
                            metadata.Columns["SAVEDFILENAME"].SetOrdinal(0);
                            int tblHyperlinkUrlIndex = metadata.Columns["SAVEDFILENAME"].Ordinal;
                            int tblIdIndex = metadata.Columns["Id"].Ordinal;
                            int tblNameLIndex = metadata.Columns["Name"].Ordinal;

                            foreach (DataRow row in metadata.Rows)
                            {
                                // Each Id must parse as a Guid. FilePath is keyed by the uppercase
                                // N form, while the cell is rewritten in dashed form; for example,
                                // "6f9619ff-8b86-d011-b42d-00c04fc964ff" gives the key
                                // "6F9619FF8B86D011B42D00C04FC964FF".
                                Guid rowGuid = new Guid((string)row[tblIdIndex]);

                                string sRowGuid = rowGuid.ToString("N").ToUpperInvariant();
                                row[tblIdIndex] = rowGuid.ToString().ToUpperInvariant();
                                // The dictionary indexer throws if any returned item has no
                                // saved-file entry.
                                row[tblHyperlinkUrlIndex] = ProcessedItems.FilePath[sRowGuid];
                                if (string.IsNullOrEmpty((string)row[tblNameLIndex]))
                                    row[tblNameLIndex] = "<no subject>";
                            }

                            // Id and Name are not in this list, but Name is still referenced by
                            // the hyperlink style built for SAVEDFILENAME.
                            List<string> sortingProperties = new List<string>(
                                new string[] { "SAVEDFILENAME", "RecDate", "From", "To", "Owner", "Path", "Size" }
                            );

                            Dictionary<string, string> headerProperties = new Dictionary<string, string>();
                            headerProperties.Add("SAVEDFILENAME", OWAResource.lblSubject);
                            headerProperties.Add("RecDate", OWAResource.gridReceived);
                            headerProperties.Add("From", OWAResource.gridFrom);
                            headerProperties.Add("To", OWAResource.lblTo);
                            // The colon is stripped from this label so the header reads cleanly.
                            headerProperties.Add("Owner", OWAResource.message_task_owner.Replace(":", ""));
                            headerProperties.Add("Path", OWAResource.gridFolder);
                            headerProperties.Add("Size", OWAResource.gridSize);

                            DalsaVex.Excel.TableStyle style = new DalsaVex.Excel.TableStyle(metadata.TableName);
                            style.UseBoldFontInHeader = true;
                            style.HeaderFontName = "Calibri";
                            style.DataFontName = "Calibri";
                            style.CreateHeader = true;

                            var formatHyperlink = new Dictionary<string, DalsaVex.Excel.HyperlinkStyle>();
                            formatHyperlink.Add("SAVEDFILENAME", new DalsaVex.Excel.HyperlinkStyle("SAVEDFILENAME", "Name", DalsaVex.Excel.HyperlinkFormat.AbsolutPath));
                            // All formatting reaches the spreadsheet writer through the table's
                            // ExtendedProperties keys rather than as method arguments.
                            metadata.ExtendedProperties.Add(DalsaVex.Excel.PropertyTypes.Hyperlinks, formatHyperlink);

                            metadata.ExtendedProperties.Add(DalsaVex.Excel.PropertyTypes.FieldNames, headerProperties);
                            metadata.ExtendedProperties.Add(DalsaVex.Excel.PropertyTypes.TableStyle, style);
                            metadata.ExtendedProperties.Add(DalsaVex.Excel.PropertyTypes.ExportFields, sortingProperties);

                            excel.AppendData(metadata);
                        }
                    }

                    excel.UseSeparateSheetForEachTable = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the zip path, or an empty string when the space check fails or zipping throws.
        /// An empty password leaves the zip unencrypted.
        /// </summary>
        public string CreateZIP(string zipPassword = "")
        {
            string zipPath = string.Empty;

            long sizeFolder = FileUtils.DirSize(new DirectoryInfo(DownloadRoot));
            // Reading DownloadPath here only supplies the drive root, but it can create a numbered
            // subfolder as a side effect.
            long sizeDisk = FileUtils.GetDriveFreeSize(Path.GetPathRoot(DownloadPath));
            // Compares the uncompressed folder size with free space on the drive; a free size of
            // -1 skips the check.
            if (sizeDisk != -1 && sizeFolder > sizeDisk)
            {
                TraceWriter.Error(this, "ExportUtil.CreateZIP", string.Format("Not enough free space, required: {0}, available: {1}", MailboxUtil.ShowSize(sizeFolder), MailboxUtil.ShowSize(sizeDisk)));
                return zipPath;
            }

            try
            {
                ICSharpCode.SharpZipLib.Zip.FastZip fastZip = new FastZip();
                string fileName = Path.Combine(ExportPath, ExportId + ".zip");
                if (!string.IsNullOrEmpty(zipPassword))
                    fastZip.Password = zipPassword;
                // Recursion includes the numbered subfolders, and the null filters take every
                // file. The zip is written to ExportPath, outside the folder being zipped.
                fastZip.CreateZip(fileName, DownloadRoot, true, null, null);
                zipPath = fileName;

                // The source folder is deleted only after the zip succeeds; if zipping throws, the
                // folder is kept.
                Directory.Delete(DownloadRoot, true);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "ExportUtil.CreateZIP", ex);
            }
            return zipPath;
        }

        /// <summary>
        /// Maps logical names to source column names, fetches the rows through ServiceFactory and
        /// renames the columns back. The renaming expects all eight columns to be present, so
        /// properties must contain all eight names.
        /// </summary>
        private DataTable GetMetadata(List<string> itemIds, List<string> properties)
        {
            List<string> propertyList = new List<string>(properties.Count);
            List<string> idList = itemIds;

            foreach (string property in properties)
            {
                switch (property)
                {
                    case "Id":
                        propertyList.Add("DOCGUID");
                        break;
                    case "Name":
                        propertyList.Add("SUBJECT");
                        break;
                    case "RecDate":
                        propertyList.Add("RECEIVED");
                        break;
                    case "From":
                        propertyList.Add("MESSAGE_FROM");
                        break;
                    case "To":
                        propertyList.Add("MESSAGE_TO");
                        break;
                    case "Owner":
                        propertyList.Add("DISPLAYNAME");
                        break;
                    case "Path":
                        propertyList.Add("FULLPATH");
                        break;
                    case "Size":
                        propertyList.Add("MESSAGE_SIZE");
                        break;
                    default:
                        break;
                }
            }

            DataTable itemsMetadata = ServiceFactory.Instance.GetItemsInfo(idList, propertyList);

            // change column names to default
            itemsMetadata.Columns["DOCGUID"].ColumnName = "Id";
            itemsMetadata.Columns["SUBJECT"].ColumnName = "Name";
            itemsMetadata.Columns["RECEIVED"].ColumnName = "RecDate";
            itemsMetadata.Columns["MESSAGE_FROM"].ColumnName = "From";
            itemsMetadata.Columns["MESSAGE_TO"].ColumnName = "To";
            itemsMetadata.Columns["DISPLAYNAME"].ColumnName = "Owner";
            itemsMetadata.Columns["FULLPATH"].ColumnName = "Path";
            itemsMetadata.Columns["MESSAGE_SIZE"].ColumnName = "Size";

            return itemsMetadata;
        }

    }

    /// <summary>
    /// ItemsGUID lists item ids, and FilePath maps each id in uppercase N form to its saved file
    /// path; both stay null until assigned.
    /// </summary>
    public class XCHExporterItems
    {
        public List<string> ItemsGUID;
        public Dictionary<string, string> FilePath;

        public XCHExporterItems()
        {
        }
    }

}
