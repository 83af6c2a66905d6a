// The product's message-file renderer (a COM library in the original, not in this repository),
// written here as a managed class library with the same names and only the members that the OWA
// add-ons (004, 006) call. MsgReader reads the .msg file, RtfPipe turns its RTF body into HTML.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using MsgReader.Outlook;

namespace EXCHANGEPAMATTACHMENTLib
{
    /// <summary>
    /// Reads an archived .msg file, saves its attachments and offers its properties to the callers.
    /// Unset dates read as the OLE zero date (30.12.1899); strings are never null.
    /// </summary>
    public class OWARenderer
    {
        private const string DateFormat = "dd.MM.yyyy HH:mm:ss";
        private static readonly DateTime NoDate = new DateTime(1899, 12, 30);

        private class AttachmentInfo
        {
            public int Position, Method, Number, Size;
            public string FileName, LongFileName, SavedPath, Extension, ContentID, ContentLocation, Rendering, PathName, LongPathName;
        }

        private readonly List<AttachmentInfo> _attachments = new List<AttachmentInfo>();
        private readonly Dictionary<string, object> _extraProperties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public string Subject { get; private set; } = string.Empty;
        public string MessageClass { get; private set; } = string.Empty;
        public string Received { get; private set; } = NoDate.ToString(DateFormat, CultureInfo.InvariantCulture);
        public string Sent { get; private set; } = NoDate.ToString(DateFormat, CultureInfo.InvariantCulture);
        public string CreationDate { get; private set; } = NoDate.ToString(DateFormat, CultureInfo.InvariantCulture);
        public string LastModification { get; private set; } = NoDate.ToString(DateFormat, CultureInfo.InvariantCulture);
        public string From { get; private set; } = string.Empty;
        public string SenderAddressType { get; private set; } = string.Empty;
        public string SenderAddress { get; private set; } = string.Empty;
        public string SenderName { get; private set; } = string.Empty;
        public string To { get; private set; } = string.Empty;
        public string Cc { get; private set; } = string.Empty;
        public string Bcc { get; private set; } = string.Empty;
        public string TextBody { get; private set; } = string.Empty;
        public string HTMLBody { get; private set; } = string.Empty;
        /// <summary>The RTF body turned into HTML (the raw RTF if it can't be converted).</summary>
        public string RTFBody { get; private set; } = string.Empty;
        public string RTFOriginal { get; private set; } = string.Empty;
        public string TransportMessageHeaders { get; private set; } = string.Empty;
        public int Importance { get; private set; } = 1;
        public int Priority { get; private set; }
        public int Sensitivity { get; private set; }
        public int Security { get; private set; }
        public int FlagStatus { get; private set; }
        public string FlagText { get; private set; } = string.Empty;
        /// <summary>Dates of the follow-up flag and of the last action: a DateTime, or null if unset.</summary>
        public object FlagComplete { get; private set; }
        public object FlagDueBy { get; private set; }
        public object FlagDueByNext { get; private set; }
        /// <summary>The icon index (0x105 replied, 0x106 forwarded), the last verb and its time.</summary>
        public int Action { get; private set; }
        public int ActionFlag { get; private set; }
        public object ActionDate { get; private set; }
        public string AppointmentLocation { get; private set; } = string.Empty;
        public DateTime AppointmentStartDate { get; private set; } = NoDate;
        public DateTime AppointmentEndDate { get; private set; } = NoDate;
        /// <summary>Share of a task done, 0 to 1.</summary>
        public double PercentComplete { get; private set; }
        public int TaskStatus { get; private set; }
        public string Email1 { get; private set; } = string.Empty;
        public string Email2 { get; private set; } = string.Empty;
        public string Email3 { get; private set; } = string.Empty;
        public string HomeAddress { get; private set; } = string.Empty;
        public string WorkAddress { get; private set; } = string.Empty;
        public string OtherAddress { get; private set; } = string.Empty;

        public int AttachmentCount
        {
            get { return _attachments.Count; }
        }

        // The attachment properties, by index from 0; the get_ names are the ones the COM
        // library's indexed properties had in C#.
        public int get_AttachmentPosition(int index) { return _attachments[index].Position; }
        /// <summary>MAPI attach method: 1 a file, 5 an embedded message (saved as .msg), 6 OLE.</summary>
        public int get_AttachmentMethod(int index) { return _attachments[index].Method; }
        public int get_AttachmentNumber(int index) { return _attachments[index].Number; }
        /// <summary>Size of the saved file in bytes, -1 if nothing was saved.</summary>
        public int get_AttachmentSize(int index) { return _attachments[index].Size; }
        public string get_AttachmentFileName(int index) { return _attachments[index].FileName; }
        public string get_AttachmentLongFileName(int index) { return _attachments[index].LongFileName; }
        public string get_AttachmentSavedPath(int index) { return _attachments[index].SavedPath; }
        public string get_AttachmentExtension(int index) { return _attachments[index].Extension; }
        public string get_AttachmentContentID(int index) { return _attachments[index].ContentID; }
        public string get_AttachmentContentLocation(int index) { return _attachments[index].ContentLocation; }
        public string get_AttachmentRendering(int index) { return _attachments[index].Rendering; }
        public string get_AttachmentPathName(int index) { return _attachments[index].PathName; }
        public string get_AttachmentLongPathName(int index) { return _attachments[index].LongPathName; }

        /// <summary>
        /// Asks for one more MAPI property (tag such as "0070001E") to be read by AnalyseMSG.
        /// </summary>
        public void AddExtraProperty(string propertyTag)
        {
            _extraProperties[propertyTag] = null;
        }

        /// <summary>
        /// The value of a property asked for with AddExtraProperty, or null if the message has none.
        /// </summary>
        public object GetExtraProperty(string propertyTag)
        {
            object value;
            _extraProperties.TryGetValue(propertyTag, out value);
            return value;
        }

        public int AnalyseMSG(string msgPath, string outDir, uint flags)
        {
            return AnalyseMSG(msgPath, outDir, (int)flags);
        }

        /// <summary>
        /// Reads the message, saves its attachments into outDir and fills the properties.
        /// Returns 1 on success and 0 if the file can't be read as a message. An S/MIME message whose
        /// payload can't be opened (encrypted) is read without its attachments. The flags (1 from
        /// every caller) are not interpreted.
        /// </summary>
        public int AnalyseMSG(string msgPath, string outDir, int flags)
        {
            _attachments.Clear();
            try
            {
                using (Storage.Message msg = Open(msgPath))
                {
                    // MsgReader fills Appointment, Task and Contact only once Type has been read.
                    _ = msg.Type;
                    Subject = msg.Subject ?? string.Empty;
                    MessageClass = Text(msg, "001A");
                    Received = Format(msg.ReceivedOn);
                    Sent = Format(msg.SentOn);
                    CreationDate = Format(msg.CreationTime);
                    LastModification = Format(msg.LastModificationTime);

                    if (msg.Sender != null)
                    {
                        SenderName = msg.Sender.DisplayName ?? string.Empty;
                        SenderAddress = msg.Sender.Email ?? string.Empty;
                        From = Address(SenderName, SenderAddress);
                    }
                    SenderAddressType = Text(msg, "0C1E");
                    To = Recipients(msg, RecipientType.To);
                    Cc = Recipients(msg, RecipientType.Cc);
                    Bcc = Recipients(msg, RecipientType.Bcc);

                    TextBody = msg.BodyText ?? string.Empty;
                    HTMLBody = msg.BodyHtml ?? string.Empty;
                    RTFOriginal = msg.BodyRtf ?? string.Empty;
                    RTFBody = RTFOriginal;
                    if (RTFOriginal.Length > 0)
                    {
                        try
                        {
                            RTFBody = RtfPipe.Rtf.ToHtml(RTFOriginal);
                        }
                        catch (Exception)
                        {
                            // Left as RTF: the callers turn RTF into plain text themselves.
                        }
                    }
                    TransportMessageHeaders = msg.TransportMessageHeaders ?? string.Empty;

                    Importance = msg.Importance.HasValue ? (int)msg.Importance.Value : 1;
                    Priority = Number(msg, "0026");
                    Sensitivity = Number(msg, "0036");
                    Security = Number(msg, "0034");
                    FlagStatus = Number(msg, "1090");
                    FlagText = msg.Flag != null && msg.Flag.Request != null ? msg.Flag.Request : string.Empty;
                    FlagComplete = Date(msg, "1091");
                    FlagDueBy = Date(msg, "0030") ?? (msg.Task != null ? Date(msg, "8105") : null);
                    FlagDueByNext = Date(msg, "8560");
                    Action = Number(msg, "1080");
                    ActionFlag = Number(msg, "1081");
                    ActionDate = Date(msg, "1082");

                    if (msg.Appointment != null)
                    {
                        AppointmentLocation = msg.Appointment.Location ?? string.Empty;
                        AppointmentStartDate = msg.Appointment.Start.HasValue ? msg.Appointment.Start.Value.LocalDateTime : NoDate;
                        AppointmentEndDate = msg.Appointment.End.HasValue ? msg.Appointment.End.Value.LocalDateTime : NoDate;
                    }
                    if (msg.Task != null)
                    {
                        PercentComplete = msg.Task.PercentageComplete ?? 0;
                        TaskStatus = msg.Task.Status.HasValue ? (int)msg.Task.Status.Value : 0;
                    }
                    if (msg.Contact != null)
                    {
                        Email1 = msg.Contact.Email1EmailAddress ?? string.Empty;
                        Email2 = msg.Contact.Email2EmailAddress ?? string.Empty;
                        Email3 = msg.Contact.Email3EmailAddress ?? string.Empty;
                        HomeAddress = msg.Contact.HomeAddress ?? string.Empty;
                        WorkAddress = msg.Contact.WorkAddress ?? string.Empty;
                        OtherAddress = msg.Contact.OtherAddress ?? string.Empty;
                    }

                    foreach (string tag in _extraProperties.Keys.ToList())
                    {
                        object value = msg.GetMapiProperty(tag.Substring(0, Math.Min(4, tag.Length)));
                        _extraProperties[tag] = value is string && ((string)value).Length == 0 ? null : value;
                    }

                    int index = 0;
                    foreach (object attachment in msg.Attachments)
                    {
                        _attachments.Add(SaveAttachment(attachment, index++, outDir));
                    }
                }
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        // MsgReader decodes an S/MIME message's smime.p7m as signed data, which enveloped (encrypted)
        // data is not: such a message is read from a copy without its attachments.
        private static Storage.Message Open(string msgPath)
        {
            try
            {
                return new Storage.Message(msgPath, FileAccess.Read);
            }
            catch (CryptographicException)
            {
                MemoryStream copy = new MemoryStream();
                using (FileStream file = File.OpenRead(msgPath))
                    file.CopyTo(copy);
                using (OpenMcdf.RootStorage root = OpenMcdf.RootStorage.Open(copy, OpenMcdf.StorageModeFlags.LeaveOpen))
                    foreach (OpenMcdf.EntryInfo entry in root.EnumerateEntries().Where(e => e.Name.StartsWith("__attach_")).ToList())
                        root.Delete(entry.Name);
                copy.Position = 0;
                return new Storage.Message(copy, FileAccess.Read);
            }
        }

        // Writes one attachment (a file, or an embedded message as .msg) into outDir. One that
        // can't be saved gets method -2 and position -1, which the callers skip.
        private static AttachmentInfo SaveAttachment(object attachment, int index, string outDir)
        {
            AttachmentInfo info = new AttachmentInfo { Number = index, Size = -1, SavedPath = string.Empty, Rendering = string.Empty };
            try
            {
                Storage.Message embedded = attachment as Storage.Message;
                Storage.Attachment file = attachment as Storage.Attachment;
                string name;
                if (embedded != null)
                {
                    name = string.IsNullOrEmpty(embedded.FileName) ? "attachment" + index + ".msg" : embedded.FileName;
                    info.Method = 5;
                    info.Position = embedded.RenderingPosition;
                    info.FileName = info.LongFileName = name;
                    info.Extension = ".msg";
                    info.ContentID = info.ContentLocation = info.PathName = info.LongPathName = string.Empty;
                }
                else
                {
                    info.Method = Number(file, "3705");
                    info.Position = file.RenderingPosition;
                    info.LongFileName = file.FileName ?? string.Empty;
                    info.FileName = Text(file, "3704");
                    if (info.FileName.Length == 0)
                        info.FileName = info.LongFileName;
                    info.Extension = Text(file, "3703");
                    if (info.Extension.Length == 0)
                        info.Extension = Path.GetExtension(info.LongFileName);
                    info.ContentID = file.ContentId ?? string.Empty;
                    info.ContentLocation = Text(file, "3713");
                    info.PathName = Text(file, "3708");
                    info.LongPathName = Text(file, "370D");
                    byte[] rendering = file.GetMapiProperty("3709") as byte[];
                    if (rendering != null)
                        info.Rendering = Convert.ToBase64String(rendering);
                    object number = file.GetMapiProperty("0E21");
                    if (number is int)
                        info.Number = (int)number;
                    name = info.LongFileName.Length > 0 ? info.LongFileName : "attachment" + index + info.Extension;
                }

                string path = UniquePath(outDir, name);
                if (embedded != null)
                    embedded.Save(path);
                else if (file.Data != null)
                    File.WriteAllBytes(path, file.Data);
                else
                    return info;
                info.SavedPath = path;
                info.Size = (int)new FileInfo(path).Length;
            }
            catch (Exception)
            {
                info.Method = -2;
                info.Position = -1;
            }
            return info;
        }

        private static string UniquePath(string outDir, string name)
        {
            // Windows' forbidden characters too, so that a backslash makes no folder under MONO_IOMAP.
            foreach (char c in Path.GetInvalidFileNameChars().Concat("\\/:*?\"<>|"))
                name = name.Replace(c, '_');
            string path = Path.Combine(outDir, name);
            for (int i = 1; File.Exists(path); i++)
                path = Path.Combine(outDir, Path.GetFileNameWithoutExtension(name) + " (" + i + ")" + Path.GetExtension(name));
            return path;
        }

        private static string Recipients(Storage.Message msg, RecipientType type)
        {
            return string.Join("; ", msg.Recipients.Where(r => r.Type == type).Select(r => Address(r.DisplayName, r.Email)));
        }

        private static string Address(string name, string email)
        {
            if (string.IsNullOrEmpty(name) || name == email)
                return email ?? string.Empty;
            if (string.IsNullOrEmpty(email))
                return name;
            return name + " <" + email + ">";
        }

        private static string Format(DateTimeOffset? date)
        {
            return (date.HasValue ? date.Value.LocalDateTime : NoDate).ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        private static string Text(Storage storage, string id)
        {
            return storage.GetMapiProperty(id) as string ?? string.Empty;
        }

        private static int Number(Storage storage, string id)
        {
            object value = storage.GetMapiProperty(id);
            return value is int ? (int)value : 0;
        }

        private static object Date(Storage storage, string id)
        {
            object value = storage.GetMapiProperty(id);
            if (value is DateTimeOffset)
                return ((DateTimeOffset)value).LocalDateTime;
            return null;
        }
    }

    /// <summary>
    /// The creatable class of the renderer, as the COM library named it.
    /// </summary>
    public class OWARendererClass : OWARenderer
    {
    }
}
