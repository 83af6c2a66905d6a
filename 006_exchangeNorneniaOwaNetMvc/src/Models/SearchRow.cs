using System;

namespace exchangeNorneniaOwaNetMvc.Models
{
    /// <summary>
    /// One row of the search result grid; ID combines the document's sequence id and version.
    /// </summary>
    public class SearchRow
    {
        public long ID { get; set; }
        public string DOCGUID { get; set; }
        public DateTime Created { get; set; }
        public string Folder { get; set; }
        public string From { get; set; }
        public bool HasAttachment { get; set; }
        public DateTime Received { get; set; }
        public long Size { get; set; }
        public string Subject { get; set; }
        public int Version { get; set; }
    }
}
