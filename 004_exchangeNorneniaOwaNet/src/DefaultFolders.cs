namespace exchangeNorneniaOwaNet
{
        /// <summary>
        /// Class for the default folders of the user
        /// </summary>
        public class DefaultFolders
        {
            /// <summary>
            /// Id of the deleted items folder
            /// </summary>
            public string DeletedItems = string.Empty;

            /// <summary>
            /// Id of the calendar folder
            /// </summary>
            public string Calendar = string.Empty;

            /// <summary>
            /// Id of the drafts folder
            /// </summary>
            public string Drafts = string.Empty;

            /// <summary>
            /// Id of the journal folder
            /// </summary>
            public string Journal = string.Empty;

            /// <summary>
            /// Id of the tasks folder
            /// </summary>
            public string Tasks = string.Empty;

            /// <summary>
            /// Id of the inbox folder
            /// </summary>
            public string Inbox = string.Empty;

            /// <summary>
            /// Id of the outbox folder
            /// </summary>
            public string Outbox = string.Empty;

            /// <summary>
            /// Id of the sent items folder
            /// </summary>
            public string SentItems = string.Empty;

            /// <summary>
            /// Id of the contacts folder
            /// </summary>
            public string Contacts = string.Empty;

            /// <summary>
            /// Id of the notes folder
            /// </summary>
            public string Notes = string.Empty;
        }
}
