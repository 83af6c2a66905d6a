/*
 * Groups the dates for one document with its DocGUID string: archive, receive, creation and
 * last-modification dates, each nullable so that null can stand for no value supplied, plus a
 * LifeTimeBegin number.
 */
using System;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class RetentionDate : IRetentionDate
    {
        public string DocGUID
        {
            get { return _docGUID; }
            set { _docGUID = value; }
        }
        /// <summary>
        /// Empty, not null, until set.
        /// </summary>
        private string _docGUID = string.Empty;

        public Nullable<DateTime> ArchiveDate
        {
            get { return _archiveDate; }
            set { _archiveDate = value; }
        }
        private Nullable<DateTime> _archiveDate;

        public Nullable<DateTime> ReceiveDate
        {
            get { return _receiveDate; }
            set { _receiveDate = value; }
        }
        private Nullable<DateTime> _receiveDate;

        public Nullable<DateTime> CreationDate
        {
            get { return _creationDate; }
            set { _creationDate = value; }
        }
        private Nullable<DateTime> _creationDate;

        public Nullable<DateTime> LastModificationDate
        {
            get { return _lastModificationDate; }
            set { _lastModificationDate = value; }
        }
        private Nullable<DateTime> _lastModificationDate;

        public int LifeTimeBegin
        {
            get { return _lifeTimeBegin; }
            set { _lifeTimeBegin = value; }
        }
        /// <summary>
        /// -1 is the value on a new instance; nothing in this class reads or interprets it.
        /// </summary>
        private int _lifeTimeBegin = -1;
    }
}
