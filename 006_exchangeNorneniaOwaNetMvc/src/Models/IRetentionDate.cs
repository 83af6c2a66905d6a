/*
 * Holds a document GUID, four nullable dates and an int LifeTimeBegin, all settable. A null date
 * means that date is absent.
 */
using System;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public interface IRetentionDate
    {
        string DocGUID { get; set; }
        DateTime? ArchiveDate { get; set; }
        DateTime? ReceiveDate { get; set; }
        DateTime? CreationDate { get; set; }
        DateTime? LastModificationDate { get; set; }
        int LifeTimeBegin { get; set; }
    }
}
