/*
 * Holds one full-text search hit as a plain data object: each field is exposed through an
 * unchecked get/set property, and SizeInKB formats Size for display.
 */
using System;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class FTSearchResult
    {
        /// <summary>
        /// Numeric fields start at 0, strings at null and dates at DateTime.MinValue until
        /// assigned.
        /// </summary>
        int tableId;

        public int TableId
        {
            get { return tableId; }
            set { tableId = value; }
        }
        int docseqid;

        public int Docseqid
        {
            get { return docseqid; }
            set { docseqid = value; }
        }
        int docversion;

        public int Docversion
        {
            get { return docversion; }
            set { docversion = value; }
        }
        int mbxid;

        public int Mbxid
        {
            get { return mbxid; }
            set { mbxid = value; }
        }
        DateTime recdate;

        public DateTime Recdate
        {
            get { return recdate; }
            set { recdate = value; }
        }
        DateTime creationdate;

        public DateTime Creationdate
        {
            get { return creationdate; }
            set { creationdate = value; }
        }
        string msgclass;

        public string Msgclass
        {
            get { return msgclass; }
            set { msgclass = value; }
        }
        string docguid;

        public string Docguid
        {
            get { return docguid; }
            set { docguid = value; }
        }
        string folder;

        public string Folder
        {
            get { return folder; }
            set { folder = value; }
        }
        /// <summary>
        /// From, To and Cc are stored as single strings exactly as set; nothing here splits or
        /// checks them.
        /// </summary>
        string from;

        public string From
        {
            get { return from; }
            set { from = value; }
        }
        /// <summary>
        /// Byte count; SizeInKB reads it through this property.
        /// </summary>
        int size;

        public int Size
        {
            get { return size; }
            set { size = value; }
        }
        /// <summary>
        /// Divides as decimal so the fraction survives, then rounds to two places, e.g. Size 1000
        /// gives 0.9765625 and then "0.98 KB"; the number is formatted with the current culture, so
        /// the separator may be a comma.
        /// </summary>
        public string SizeInKB
        {
            get { return Math.Round(((decimal)(Size) / 1024), 2) + " KB"; }
        }

        string subject;

        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }
        string to;

        public string To
        {
            get { return to; }
            set { to = value; }
        }
        string cc;

        public string Cc
        {
            get { return cc; }
            set { cc = value; }
        }
        bool hasattachment;

        public bool Hasattachment
        {
            get { return hasattachment; }
            set { hasattachment = value; }
        }
        bool locked;

        public bool Locked
        {
            get { return locked; }
            set { locked = value; }
        }
        string attachmentname;

        public string Attachmentname
        {
            get { return attachmentname; }
            set { attachmentname = value; }
        }
        int rank;

        public int Rank
        {
            get { return rank; }
            set { rank = value; }
        }

        /// <summary>
        /// The array reference is stored and returned as is, so callers share the same bytes and a
        /// change through one is seen by all.
        /// </summary>
        byte[] rankArray;

        public byte[] RankArray
        {
            get { return rankArray; }
            set { rankArray = value; }
        }
    }
}
