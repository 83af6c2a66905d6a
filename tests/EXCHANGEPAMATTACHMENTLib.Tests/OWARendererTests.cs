using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using EXCHANGEPAMATTACHMENTLib;
using MsgKit;
using MsgKit.Enums;
using Xunit;

namespace EXCHANGEPAMATTACHMENTLib.Tests
{
    // The .msg files are written by MsgKit; the renderer is used as 004 and 006 use it.
    public class OWARendererTests : IDisposable
    {
        /// <summary>
        /// Property set for the named flag-request property below; a named property is identified
        /// by this set together with its id 0x8530, so both have to agree with what the renderer
        /// looks up.
        /// </summary>
        static readonly Guid PsetidCommon = new Guid("00062008-0000-0000-C000-000000000046");
        /// <summary>
        /// A fresh folder per test instance, ending in a separator, because paths are built by
        /// plain concatenation (_dir + "note.msg") and saved paths are compared with _dir + file
        /// name.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public OWARendererTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // Recursive, since AnalyseMSG saves the attachments into this same folder.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// The renderer gives Sent and Received as local time in day.month.year form, using the
        /// invariant culture. For example, 2024-03-04 10:11:12 UTC at UTC+1 gives "04.03.2024
        /// 11:11:12".
        /// </summary>
        static string Local(DateTime utc)
        {
            return utc.ToLocalTime().ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }

        // MsgKit lists no PR_FLAG_STATUS and keeps its tag constructor internal.
        static PropertyTags.PropertyTag Tag(ushort id, PropertyType type)
        {
            // Reflection with NonPublic binding reaches the (ushort id, PropertyType type)
            // constructor. This breaks if MsgKit changes that constructor's signature.
            return (PropertyTags.PropertyTag)Activator.CreateInstance(typeof(PropertyTags.PropertyTag),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { id, type }, null);
        }

        static void AddTo(Email e, string address, string name)
        {
            // Every To recipient is an SMTP mail user, so the renderer lists each one as "Name
            // <address>" and joins them with "; ".
            e.Recipients.AddTo(address, name, AddressType.Smtp, MapiObjectType.MAPI_MAILUSER, RecipientRowDisplayType.MessagingUser);
        }

        [Fact]
        public void AnalysesANoteWithHtmlBodyAndAttachments()
        {
            string msgPath = _dir + "note.msg";
            DateTime sent = new DateTime(2024, 3, 4, 10, 11, 12, DateTimeKind.Utc);
            DateTime due = new DateTime(2024, 3, 8, 17, 0, 0, DateTimeKind.Utc);
            using (Email e = new Email(new Sender("peter@example.org", "Peter Pan"), "Quarterly report", false, false, false))
            {
                AddTo(e, "wendy@example.org", "Wendy Darling");
                AddTo(e, "john@example.org", "John Darling");
                e.Recipients.AddCc("hook@example.org", "James Hook", AddressType.Smtp, MapiObjectType.MAPI_MAILUSER, RecipientRowDisplayType.MessagingUser);
                e.Recipients.AddBcc("smee@example.org", "Smee", AddressType.Smtp, MapiObjectType.MAPI_MAILUSER, RecipientRowDisplayType.MessagingUser);
                e.BodyText = "See the report.";
                e.BodyHtml = "<html><body><p>See the report.</p><img src=\"cid:logo@example.org\"></body></html>";
                e.SentOn = sent;
                e.ReceivedOn = sent.AddMinutes(1);
                e.Importance = MessageImportance.IMPORTANCE_HIGH;
                e.TransportMessageHeadersText = "From: Peter Pan <peter@example.org>\r\nTo: wendy@example.org\r\n";
                e.IconIndex = MessageIconIndex.RepliedMail;
                e.AddProperty(PropertyTags.PR_SENSITIVITY, 3);
                e.AddProperty(Tag(0x1090, PropertyType.PT_LONG), 2); // PR_FLAG_STATUS: flagged
                e.AddProperty(PropertyTags.PR_REPLY_TIME, due);
                e.AddProperty(PropertyTags.PR_LAST_VERB_EXECUTED, 102);
                e.AddProperty(PropertyTags.PR_LAST_VERB_EXECUTION_TIME, sent.AddHours(1));
                // Read back as FlagText.
                e.AddProperty(new NamedPropertyTag(0x8530, "PidLidFlagRequest", PsetidCommon, PropertyType.PT_UNICODE), "Follow up");
                e.Attachments.Add(new MemoryStream(new byte[] { 1, 2, 3, 4, 5 }), "report.txt", -1, false, null);
                // Inline, with the content id that the cid: reference in the HTML body points to.
                // That reference is expected to survive unchanged in HTMLBody.
                e.Attachments.Add(new MemoryStream(new byte[] { 0x89, 0x50, 0x4E, 0x47 }), "logo.png", -1, true, "logo@example.org");
                e.Save(msgPath);
            }

            // Declared as the interface and created through the class. The next test creates it
            // through the interface name, so both ways of construction are exercised.
            OWARenderer owa = new OWARendererClass();
            // An extra property is asked for by its hex tag string, and GetExtraProperty later
            // answers under that same string. Its value is checked against the subject.
            owa.AddExtraProperty("0070001E");
            // AnalyseMSG returns 1 on success and 0 on failure.
            Assert.Equal(1, owa.AnalyseMSG(msgPath, _dir, 1u));

            Assert.Equal("Quarterly report", owa.Subject);
            Assert.Equal("IPM.Note", owa.MessageClass);
            Assert.Equal(Local(sent), owa.Sent);
            Assert.Equal(Local(sent.AddMinutes(1)), owa.Received);
            Assert.Equal("Peter Pan <peter@example.org>", owa.From);
            Assert.Equal("Peter Pan", owa.SenderName);
            Assert.Equal("peter@example.org", owa.SenderAddress);
            Assert.Equal("SMTP", owa.SenderAddressType);
            Assert.Equal("Wendy Darling <wendy@example.org>; John Darling <john@example.org>", owa.To);
            Assert.Equal("James Hook <hook@example.org>", owa.Cc);
            Assert.Equal("Smee <smee@example.org>", owa.Bcc);
            Assert.Equal("See the report.", owa.TextBody.Trim());
            Assert.Contains("src=\"cid:logo@example.org\"", owa.HTMLBody);
            // With an HTML body present, RTFOriginal is the empty string, not null.
            Assert.Equal(string.Empty, owa.RTFOriginal);
            Assert.StartsWith("From: Peter Pan", owa.TransportMessageHeaders);
            Assert.Equal(2, owa.Importance);
            Assert.Equal(3, owa.Sensitivity);
            Assert.Equal(2, owa.FlagStatus);
            Assert.Equal("Follow up", owa.FlagText);
            // Flag and action times come back as local DateTime values, not as formatted strings
            // like Sent and Received.
            Assert.Equal(due.ToLocalTime(), owa.FlagDueBy);
            // No completion time was set, so FlagComplete is null rather than a default date.
            Assert.Null(owa.FlagComplete);
            Assert.Equal(0x105, owa.Action);
            Assert.Equal(102, owa.ActionFlag);
            Assert.Equal(sent.AddHours(1).ToLocalTime(), owa.ActionDate);
            Assert.Equal("Quarterly report", owa.GetExtraProperty("0070001E"));
            // A note has no appointment start, so the renderer reports the OLE automation zero
            // date 1899-12-30 instead of null.
            Assert.Equal(new DateTime(1899, 12, 30), owa.AppointmentStartDate);

            // Attachment accessors take a zero-based index, in the order the attachments were
            // added.
            Assert.Equal(2, owa.AttachmentCount);
            Assert.Equal("report.txt", owa.get_AttachmentLongFileName(0));
            Assert.Equal(".txt", owa.get_AttachmentExtension(0));
            Assert.Equal(1, owa.get_AttachmentMethod(0));
            Assert.Equal(5, owa.get_AttachmentSize(0));
            Assert.Equal(string.Empty, owa.get_AttachmentContentID(0));
            // Saved under the folder passed to AnalyseMSG with the long file name, because no file
            // of that name exists yet.
            Assert.Equal(_dir + "report.txt", owa.get_AttachmentSavedPath(0));
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, File.ReadAllBytes(owa.get_AttachmentSavedPath(0)));
            Assert.Equal("logo@example.org", owa.get_AttachmentContentID(1));
            Assert.Equal(1, owa.get_AttachmentNumber(1));
            Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, File.ReadAllBytes(owa.get_AttachmentSavedPath(1)));
        }

        [Fact]
        public void TurnsAnRtfOnlyBodyIntoHtmlAndSavesUnderSafeNewNames()
        {
            string msgPath = _dir + "rtf.msg";
            using (Email e = new Email(new Sender("peter@example.org", "Peter Pan"), "Rich text", false, false, false))
            {
                AddTo(e, "wendy@example.org", "Wendy Darling");
                // An RTF-only, compressed body with no HTML and no text body, so the converted
                // HTML has to come from the RTF.
                e.BodyRtf = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 Hello \b bold\b0  world\par}";
                e.BodyRtfCompressed = true;
                e.Attachments.Add(new MemoryStream(new byte[] { 2, 2 }), "a.txt", -1, false, null);
                // A colon cannot appear in a Windows file name, so it is saved with '_' in its
                // place.
                e.Attachments.Add(new MemoryStream(new byte[] { 3 }), "b:c.txt", -1, false, null);
                e.Save(msgPath);
            }
            // A file already exists under the first attachment's name. The renderer must save the
            // attachment as "a (1).txt" and leave this file's content untouched.
            File.WriteAllText(_dir + "a.txt", "already here");

            OWARenderer owa = new OWARenderer();
            Assert.Equal(1, owa.AnalyseMSG(msgPath, _dir, 1));

            // HTMLBody stays empty; the converted HTML is in RTFBody and the raw RTF is in
            // RTFOriginal.
            Assert.Equal(string.Empty, owa.HTMLBody);
            Assert.StartsWith(@"{\rtf1", owa.RTFOriginal);
            Assert.Contains("<strong>bold</strong>", owa.RTFBody);
            Assert.DoesNotContain(@"\rtf1", owa.RTFBody);
            // This instance asked for no extra property, so the lookup gives null.
            Assert.Null(owa.GetExtraProperty("0070001E"));
            Assert.Equal(_dir + "a (1).txt", owa.get_AttachmentSavedPath(0));
            Assert.Equal(new byte[] { 2, 2 }, File.ReadAllBytes(owa.get_AttachmentSavedPath(0)));
            Assert.Equal("already here", File.ReadAllText(_dir + "a.txt"));
            Assert.Equal(_dir + "b_c.txt", owa.get_AttachmentSavedPath(1));
        }

        [Fact]
        public void AnalysesAnAppointment()
        {
            string msgPath = _dir + "appointment.msg";
            DateTime start = new DateTime(2024, 6, 3, 9, 0, 0, DateTimeKind.Utc);
            using (Appointment a = new Appointment(new Sender("peter@example.org", "Peter Pan"), "Planning", false))
            {
                AddTo(a, "wendy@example.org", "Wendy Darling");
                a.Location = "Room 12";
                a.MeetingStart = start;
                a.MeetingEnd = start.AddHours(2);
                a.BodyText = "Agenda";
                a.Save(msgPath);
            }

            OWARendererClass owa = new OWARendererClass();
            Assert.Equal(1, owa.AnalyseMSG(msgPath, _dir, 1));

            Assert.Equal("IPM.Appointment", owa.MessageClass);
            Assert.Equal("Room 12", owa.AppointmentLocation);
            Assert.Equal(start.ToLocalTime(), owa.AppointmentStartDate);
            Assert.Equal(start.AddHours(2).ToLocalTime(), owa.AppointmentEndDate);
            Assert.Contains("wendy@example.org", owa.To);
        }

        [Fact]
        public void AnalysesATask()
        {
            string msgPath = _dir + "task.msg";
            DateTime due = new DateTime(2024, 5, 6, 0, 0, 0, DateTimeKind.Utc);
            using (Task t = new Task(new Sender("peter@example.org", "Peter Pan"), "Write minutes", false))
            {
                // A fraction, where 0.5 means half done; it is not a percentage.
                t.PercentageComplete = 0.5;
                t.Status = TaskStatus.InProgress;
                t.StartDate = due.AddDays(-5);
                t.DueDate = due;
                t.ReminderSignalTime = due.AddHours(-15);
                t.Save(msgPath);
            }

            OWARendererClass owa = new OWARendererClass();
            Assert.Equal(1, owa.AnalyseMSG(msgPath, _dir, 1));

            Assert.Equal("IPM.Task", owa.MessageClass);
            Assert.Equal(0.5, owa.PercentComplete);
            Assert.Equal(1, owa.TaskStatus);
            // For a task, FlagDueBy carries the due date and FlagDueByNext carries the reminder
            // time.
            Assert.Equal(due.ToLocalTime(), owa.FlagDueBy);
            Assert.Equal(due.AddHours(-15).ToLocalTime(), owa.FlagDueByNext);
        }

        [Fact]
        public void AnalysesAContact()
        {
            string msgPath = _dir + "contact.msg";
            using (Contact c = new Contact(new Sender("peter@example.org", "Peter Pan"), "Wendy Darling", false, false))
            {
                c.GivenName = "Wendy";
                c.SurName = "Darling";
                c.Email1 = new Address("wendy@example.org", "Wendy Darling");
                c.Email2 = new Address("wendy@home.example.org", "Wendy at home");
                c.Email3 = new Address("w.darling@example.net", "W. Darling");
                c.Home = new ContactHome { Address = "14 Kensington Gardens, London" };
                c.Work = new ContactWork { Address = "1 Nursery Lane, London" };
                c.Other = new ContactOther { Address = "Neverland" };
                c.Save(msgPath);
            }

            OWARendererClass owa = new OWARendererClass();
            Assert.Equal(1, owa.AnalyseMSG(msgPath, _dir, 1));

            Assert.Equal("IPM.Contact", owa.MessageClass);
            Assert.Equal("wendy@example.org", owa.Email1);
            Assert.Equal("wendy@home.example.org", owa.Email2);
            Assert.Equal("w.darling@example.net", owa.Email3);
            Assert.Equal("14 Kensington Gardens, London", owa.HomeAddress);
            Assert.Equal("1 Nursery Lane, London", owa.WorkAddress);
            Assert.Equal("Neverland", owa.OtherAddress);
        }

        [Fact]
        public void FailsOnAFileThatIsNoMessage()
        {
            string path = _dir + "not-a-message.msg";
            File.WriteAllText(path, "This is plain text, not an Outlook message.");

            OWARendererClass owa = new OWARendererClass();
            // A file that is not a compound message fails with 0 rather than throwing.
            Assert.Equal(0, owa.AnalyseMSG(path, _dir, 1));

            // The callers read MessageClass before they check the result.
            Assert.Equal(string.Empty, owa.MessageClass);
            Assert.Equal(0, owa.AttachmentCount);
            // Nothing was saved: the folder still holds only the input file.
            Assert.Single(Directory.GetFiles(_dir));
        }
    }
}
