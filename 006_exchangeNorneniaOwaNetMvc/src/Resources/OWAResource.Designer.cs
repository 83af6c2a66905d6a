namespace exchangeNorneniaOwaNetMvc.Resources {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen Sie ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class OWAResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal OWAResource() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("exchangeNorneniaOwaNetMvc.Resources.OWAResource", typeof(OWAResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenlookups, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ok ähnelt.
        /// </summary>
        public static string confirm_ok {
            get {
                return ResourceManager.GetString("confirm_ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verarbeite ähnelt.
        /// </summary>
        public static string confirm_process {
            get {
                return ResourceManager.GetString("confirm_process", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exportieren fehlgeschlagen. ähnelt.
        /// </summary>
        public static string err_export_failed {
            get {
                return ResourceManager.GetString("err_export_failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Email {0} Falsches Format ähnelt.
        /// </summary>
        public static string errEmail {
            get {
                return ResourceManager.GetString("errEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine E-Mails gefunden ähnelt.
        /// </summary>
        public static string errNoSearchResult {
            get {
                return ResourceManager.GetString("errNoSearchResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort für ZIP: ähnelt.
        /// </summary>
        public static string export_zip_window_zip_password {
            get {
                return ResourceManager.GetString("export_zip_window_zip_password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pfad ähnelt.
        /// </summary>
        public static string grid_Location {
            get {
                return ResourceManager.GetString("grid_Location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl der Ergebnisse ähnelt.
        /// </summary>
        public static string grid_resultCount {
            get {
                return ResourceManager.GetString("grid_resultCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Archiviert ähnelt.
        /// </summary>
        public static string gridArchivedOn {
            get {
                return ResourceManager.GetString("gridArchivedOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl löschen ähnelt.
        /// </summary>
        public static string gridClearSelection {
            get {
                return ResourceManager.GetString("gridClearSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ordner ähnelt.
        /// </summary>
        public static string gridFolder {
            get {
                return ResourceManager.GetString("gridFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von ähnelt.
        /// </summary>
        public static string gridFrom {
            get {
                return ResourceManager.GetString("gridFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Empfangen ähnelt.
        /// </summary>
        public static string gridReceived {
            get {
                return ResourceManager.GetString("gridReceived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Zeilen ähnelt.
        /// </summary>
        public static string gridSelectAllRows {
            get {
                return ResourceManager.GetString("gridSelectAllRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Größe ähnelt.
        /// </summary>
        public static string gridSize {
            get {
                return ResourceManager.GetString("gridSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betreff ähnelt.
        /// </summary>
        public static string gridSubject {
            get {
                return ResourceManager.GetString("gridSubject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Einträge markiert ähnelt.
        /// </summary>
        public static string gridTotalRowsSelected {
            get {
                return ResourceManager.GetString("gridTotalRowsSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version ähnelt.
        /// </summary>
        public static string gridVersion {
            get {
                return ResourceManager.GetString("gridVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Information ähnelt.
        /// </summary>
        public static string information_caption {
            get {
                return ResourceManager.GetString("information_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlgeschlagen ähnelt.
        /// </summary>
        public static string label_failed {
            get {
                return ResourceManager.GetString("label_failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verarbeitet ähnelt.
        /// </summary>
        public static string label_processed {
            get {
                return ResourceManager.GetString("label_processed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string lblAdd {
            get {
                return ResourceManager.GetString("lblAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Archiv ähnelt.
        /// </summary>
        public static string lblArchive {
            get {
                return ResourceManager.GetString("lblArchive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei(en) ähnelt.
        /// </summary>
        public static string lblAttachments {
            get {
                return ResourceManager.GetString("lblAttachments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string lblCancel {
            get {
                return ResourceManager.GetString("lblCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CC: ähnelt.
        /// </summary>
        public static string lblCC {
            get {
                return ResourceManager.GetString("lblCC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weiterleiten ähnelt.
        /// </summary>
        public static string lblForward {
            get {
                return ResourceManager.GetString("lblForward", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In archivierten Nachrichten suchen ähnelt.
        /// </summary>
        public static string lblFulltext {
            get {
                return ResourceManager.GetString("lblFulltext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein ähnelt.
        /// </summary>
        public static string lblNo {
            get {
                return ResourceManager.GetString("lblNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorschau ähnelt.
        /// </summary>
        public static string lblPreview {
            get {
                return ResourceManager.GetString("lblPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drucken ähnelt.
        /// </summary>
        public static string lblPrint {
            get {
                return ResourceManager.GetString("lblPrint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antworten ähnelt.
        /// </summary>
        public static string lblReply {
            get {
                return ResourceManager.GetString("lblReply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allen antworten ähnelt.
        /// </summary>
        public static string lblReplyAll {
            get {
                return ResourceManager.GetString("lblReplyAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederherstellen ähnelt.
        /// </summary>
        public static string lblRestore {
            get {
                return ResourceManager.GetString("lblRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufbewahrungsdatum ähnelt.
        /// </summary>
        public static string lblRetention {
            get {
                return ResourceManager.GetString("lblRetention", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufbewahrungskategorie ähnelt.
        /// </summary>
        public static string lblRetentionCategory {
            get {
                return ResourceManager.GetString("lblRetentionCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suchen ähnelt.
        /// </summary>
        public static string lblSearch {
            get {
                return ResourceManager.GetString("lblSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Email versenden ähnelt.
        /// </summary>
        public static string lblSendEmail {
            get {
                return ResourceManager.GetString("lblSendEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachricht gesendet: ähnelt.
        /// </summary>
        public static string lblSent {
            get {
                return ResourceManager.GetString("lblSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstelldatum ähnelt.
        /// </summary>
        public static string lblSentDate {
            get {
                return ResourceManager.GetString("lblSentDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betreff: ähnelt.
        /// </summary>
        public static string lblSubject {
            get {
                return ResourceManager.GetString("lblSubject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An: ähnelt.
        /// </summary>
        public static string lblTo {
            get {
                return ResourceManager.GetString("lblTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version ähnelt.
        /// </summary>
        public static string lblVersion {
            get {
                return ResourceManager.GetString("lblVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja ähnelt.
        /// </summary>
        public static string lblYes {
            get {
                return ResourceManager.GetString("lblYes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Teilnehmer: ähnelt.
        /// </summary>
        public static string message_appointment_attendees {
            get {
                return ResourceManager.GetString("message_appointment_attendees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die (bis ähnelt.
        /// </summary>
        public static string message_appointment_date_to {
            get {
                return ResourceManager.GetString("message_appointment_date_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Termin ähnelt.
        /// </summary>
        public static string message_appointment_event {
            get {
                return ResourceManager.GetString("message_appointment_event", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wann: ähnelt.
        /// </summary>
        public static string message_appointment_when {
            get {
                return ResourceManager.GetString("message_appointment_when", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wo: ähnelt.
        /// </summary>
        public static string message_appointment_where {
            get {
                return ResourceManager.GetString("message_appointment_where", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Email wurde archiviert ähnelt.
        /// </summary>
        public static string message_forward_text {
            get {
                return ResourceManager.GetString("message_forward_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hohe Wichtigkeit ähnelt.
        /// </summary>
        public static string message_high_importance {
            get {
                return ResourceManager.GetString("message_high_importance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrige Wichtigkeit ähnelt.
        /// </summary>
        public static string message_low_importance {
            get {
                return ResourceManager.GetString("message_low_importance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZIP-Datei erfolgreich erstellt. Bitte gehen Sie mit diesem Link fort ähnelt.
        /// </summary>
        public static string message_menu_export_zip_download_link {
            get {
                return ResourceManager.GetString("message_menu_export_zip_download_link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zip-Datei wird erstellt. Bitte warten ähnelt.
        /// </summary>
        public static string message_menu_export_zip_download_wait {
            get {
                return ResourceManager.GetString("message_menu_export_zip_download_wait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederherstellungsziel auswählen: ähnelt.
        /// </summary>
        public static string message_menu_restore_destination_folder {
            get {
                return ResourceManager.GetString("message_menu_restore_destination_folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachrichten werden wiederhergestellt. Bitte warten ähnelt.
        /// </summary>
        public static string message_menu_restore_wait {
            get {
                return ResourceManager.GetString("message_menu_restore_wait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die im Anhang ähnelt.
        /// </summary>
        public static string message_OriginalMsg {
            get {
                return ResourceManager.GetString("message_OriginalMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte warten... ähnelt.
        /// </summary>
        public static string message_please_wait {
            get {
                return ResourceManager.GetString("message_please_wait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Email wurde archiviert ähnelt.
        /// </summary>
        public static string message_reply_text {
            get {
                return ResourceManager.GetString("message_reply_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geheim ähnelt.
        /// </summary>
        public static string message_sensitivity_confidential {
            get {
                return ResourceManager.GetString("message_sensitivity_confidential", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Persönlich ähnelt.
        /// </summary>
        public static string message_sensitivity_personal {
            get {
                return ResourceManager.GetString("message_sensitivity_personal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vertraulich ähnelt.
        /// </summary>
        public static string message_sensitivity_private {
            get {
                return ResourceManager.GetString("message_sensitivity_private", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die % abgeschlossen ähnelt.
        /// </summary>
        public static string message_task_complete_percentage {
            get {
                return ResourceManager.GetString("message_task_complete_percentage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fälligkeitsdatum: ähnelt.
        /// </summary>
        public static string message_task_due_date {
            get {
                return ResourceManager.GetString("message_task_due_date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inhaber: ähnelt.
        /// </summary>
        public static string message_task_owner {
            get {
                return ResourceManager.GetString("message_task_owner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrig ähnelt.
        /// </summary>
        public static string message_task_priority {
            get {
                return ResourceManager.GetString("message_task_priority", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status: ähnelt.
        /// </summary>
        public static string message_task_status {
            get {
                return ResourceManager.GetString("message_task_status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abgeschlossen ähnelt.
        /// </summary>
        public static string message_task_status_completed {
            get {
                return ResourceManager.GetString("message_task_status_completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In Bearbeitung ähnelt.
        /// </summary>
        public static string message_task_status_in_progress {
            get {
                return ResourceManager.GetString("message_task_status_in_progress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht begonnen ähnelt.
        /// </summary>
        public static string message_task_status_not_started {
            get {
                return ResourceManager.GetString("message_task_status_not_started", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachrichten erfolgreich archiviert ähnelt.
        /// </summary>
        public static string messageArchived {
            get {
                return ResourceManager.GetString("messageArchived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachrichten erfolgreich gelöscht ähnelt.
        /// </summary>
        public static string messageDeleted {
            get {
                return ResourceManager.GetString("messageDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist ein Fehler aufgetreten. ähnelt.
        /// </summary>
        public static string messageError {
            get {
                return ResourceManager.GetString("messageError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlende Empfängeradresse ähnelt.
        /// </summary>
        public static string messageMissingRecipient {
            get {
                return ResourceManager.GetString("messageMissingRecipient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Archivierte Nachricht öffnen ähnelt.
        /// </summary>
        public static string messageRestore {
            get {
                return ResourceManager.GetString("messageRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachrichten erfolgreich wiederhergestellt ähnelt.
        /// </summary>
        public static string messageRestored {
            get {
                return ResourceManager.GetString("messageRestored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ihre Nachricht wurde erfolgreich versendet. ähnelt.
        /// </summary>
        public static string messageSent {
            get {
                return ResourceManager.GetString("messageSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Als EML speichern ähnelt.
        /// </summary>
        public static string mnuDownloadEML {
            get {
                return ResourceManager.GetString("mnuDownloadEML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Als MSG speichern ähnelt.
        /// </summary>
        public static string mnuDownloadMSG {
            get {
                return ResourceManager.GetString("mnuDownloadMSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZIP exportieren ähnelt.
        /// </summary>
        public static string mnuExportZIP {
            get {
                return ResourceManager.GetString("mnuExportZIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nach Microsoft® Outlook® wiederherstellen ähnelt.
        /// </summary>
        public static string mnuRestore {
            get {
                return ResourceManager.GetString("mnuRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nach Microsoft® Outlook® wiederherstellen... ähnelt.
        /// </summary>
        public static string mnuRestoreTo {
            get {
                return ResourceManager.GetString("mnuRestoreTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Rechner unterstützen keine archivierung ähnelt.
        /// </summary>
        public static string permissionArchive {
            get {
                return ResourceManager.GetString("permissionArchive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Rechner unterstützen keine wiederherstellung ähnelt.
        /// </summary>
        public static string permissionRetrieve {
            get {
                return ResourceManager.GetString("permissionRetrieve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Rechner unterstützen keine suche ähnelt.
        /// </summary>
        public static string permissionSearch {
            get {
                return ResourceManager.GetString("permissionSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte wählen Sie eine Meldung aus um diese anzuzeigen ähnelt.
        /// </summary>
        public static string previewSelectMessage {
            get {
                return ResourceManager.GetString("previewSelectMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbestimmt ähnelt.
        /// </summary>
        public static string retention_indefinite {
            get {
                return ResourceManager.GetString("retention_indefinite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unendlich ähnelt.
        /// </summary>
        public static string retention_infinite {
            get {
                return ResourceManager.GetString("retention_infinite", resourceCulture);
            }
        }
        
        public static string tooltip_more_action {
            get {
                return ResourceManager.GetString("tooltip_more_action", resourceCulture);
            }
        }
    }
}
