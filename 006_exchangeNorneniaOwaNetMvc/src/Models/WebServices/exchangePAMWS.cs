using System.Collections.Generic;
using System.Data;
using System.Net;

using exchangeNorneniaOwaNetMvc.ExchangeNORNENIA;

namespace exchangeNorneniaOwaNetMvc.Models.WebServices
{
    /// <summary>
    /// The archive server's web service as 006 calls it: each call goes through a new proxy at
    /// the primary web service URL from Config, or at the archive server named by the caller.
    /// </summary>
    public static class exchangePAMWS
    {
        /// <summary>
        /// Every proxy is new and authenticates with the default credentials of the current
        /// security context, so the calling identity decides access.
        /// </summary>
        private static exchangeNORNENIAService CreateService(string url)
        {
            exchangeNORNENIAService service = new exchangeNORNENIAService();
            service.Url = url;
            service.Credentials = CredentialCache.DefaultCredentials;
            return service;
        }

        /// <summary>
        /// Although this is a property, each read builds a new proxy and rereads PrimaryWebService.
        /// Every caller disposes it through using.
        /// </summary>
        private static exchangeNORNENIAService Primary
        {
            get { return CreateService(Config.GetInstance.PrimaryWebService); }
        }

        public static MailboxIdentitification ResolveUserEx(string info)
        {
            using (exchangeNORNENIAService service = Primary) return service.ResolveUserEx(info);
        }

        public static ArchiveResultEx ArchiveEx(ArchiveInfoEx archInfo)
        {
            using (exchangeNORNENIAService service = Primary) return service.ArchiveEx(archInfo);
        }

        public static string Restore(RestoreInfo restInfo)
        {
            using (exchangeNORNENIAService service = Primary) return service.Restore(restInfo);
        }

        public static string RestoreAW(ExpRestoreStruct restInfo)
        {
            using (exchangeNORNENIAService service = Primary) return service.RestoreAW(restInfo);
        }

        public static string DeleteFromArchive(DeleteInfo delInfo)
        {
            using (exchangeNORNENIAService service = Primary) return service.DeleteFromArchive(delInfo);
        }

        public static string AWFulltextSearch(FulltextSearchInfoEx searchInfoEx)
        {
            using (exchangeNORNENIAService service = Primary) return service.AWFulltextSearch(searchInfoEx);
        }

        /// <summary>
        /// Copies the archived document to the mailbox's drafts on the archive server named by
        /// serverName (as the location servers name it, host[:port]).
        /// </summary>
        public static string CopyMailToDraft(string docId, string mailbox, string serverName)
        {
            string url = string.Format("{0}{1}/exchangePAMWS/exchangePAMWS.asmx", Config.GetInstance.WebServiceProtocol, serverName);
            using (exchangeNORNENIAService service = CreateService(url)) return service.CopyMailToDraft(docId, mailbox);
        }

        public static string ReadServerConfiguration()
        {
            using (exchangeNORNENIAService service = Primary) return service.ReadServerConfiguration();
        }

        public static int HasSelectRetentionRight(int mbxId)
        {
            using (exchangeNORNENIAService service = Primary) return service.HasSelectRetentionRight(mbxId);
        }

        public static string GetAddinSettingForMailboxUser(int mbxId, string settingName)
        {
            using (exchangeNORNENIAService service = Primary) return service.GetAddinSettingForMailboxUser(mbxId, settingName);
        }

        public static int GetDefaultRetentionEx(bool isGroup, string email)
        {
            using (exchangeNORNENIAService service = Primary) return service.GetDefaultRetentionEx(isGroup, email);
        }

        public static int GetDefaultRetentionCategoryIdFromRegistry()
        {
            using (exchangeNORNENIAService service = Primary) return service.GetDefaultRetentionCategoryIdFromRegistry();
        }

        public static string GetAllLocationServers()
        {
            using (exchangeNORNENIAService service = Primary) return service.GetAllLocationServers();
        }

        /// <summary>
        /// The location servers as the archive server at url names them (LocationHandling asks the primary, then the
        /// alternative web service).
        /// </summary>
        public static string GetLocationServers(int locationid, string url)
        {
            // url is used whole, as given, unlike CopyMailToDraft, which builds its URL from the
            // server name.
            using (exchangeNORNENIAService service = CreateService(url)) return service.GetLocationServers(locationid);
        }

        public static List<string> FindDOCGUIDToDOCIDOptimized(List<long> docSeqIds)
        {
            // A null reply becomes an empty list. docSeqIds itself must not be null, because
            // ToArray is called on it.
            using (exchangeNORNENIAService service = Primary) return new List<string>(service.FindDOCGUIDToDOCIDOptimized(docSeqIds.ToArray()) ?? new string[0]);
        }

        public static DataTable GetItemsInfo(List<string> itemIds, List<string> properties)
        {
            // The table is passed on as the service returns it, without the empty fallback that
            // the list calls have.
            using (exchangeNORNENIAService service = Primary) return service.GetItemsInfo(itemIds.ToArray(), properties.ToArray());
        }

        public static List<ExpMBXFolderInfo> GetMailboxFolders(int mbxId)
        {
            // As in FindDOCGUIDToDOCIDOptimized, a null array becomes an empty list.
            using (exchangeNORNENIAService service = Primary) return new List<ExpMBXFolderInfo>(service.GetMailboxFolders(mbxId) ?? new ExpMBXFolderInfo[0]);
        }
    }
}
