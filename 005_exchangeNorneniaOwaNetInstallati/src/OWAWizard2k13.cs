using System;
using System.Drawing;
using System.Windows.Forms;
using Nornenia.UI;
using exchangeNorneniaOwaNetInstallation.Properties;

namespace exchangeNorneniaOwaNetInstallation {
    /// <summary>
    /// The installer's window: takes the Exchange server, the administrator's user name and password, where the
    /// Exchange is (on premises or Office 365) and the alias the add-in is reached under, checks the prerequisites
    /// and the credentials, then runs the install steps in order, showing each step and the result.
    /// </summary>
    public class OWAWizard2k13 : Form {
        readonly IInstallationTexts texts = new InstallationTexts();
        readonly TextBox server = new TextBox { Text = Environment.MachineName };
        readonly TextBox user = new TextBox();
        readonly TextBox password = new TextBox { UseSystemPasswordChar = true };
        readonly TextBox alias = new TextBox();
        readonly RadioButton local = new RadioButton { Text = "Exchange on premises", Checked = true, AutoSize = true };
        readonly RadioButton office365 = new RadioButton { Text = "Office 365", AutoSize = true };
        readonly PictureBox picture = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize };
        readonly Label status = new Label { AutoSize = true };
        /// <summary>
        /// Maximum 3 matches the three Step calls in Install, each advancing it by one.
        /// </summary>
        readonly ProgressBar progress = new ProgressBar { Maximum = 3 };
        readonly Button install = new Button();
        readonly Button cancel = new Button { Text = ButtonText.Cancel };

        public OWAWizard2k13() {
            Text = "exchangeNORNENIA OWA 2013 add-in";
            Icon = Resources.App;
            ClientSize = new Size(420, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            picture.Image = Resources.install;
            picture.Location = new Point(12, 12);
            int y = 12;
            foreach (var field in new[] { Tuple.Create("Exchange server:", (Control)server), Tuple.Create("User name:", (Control)user), Tuple.Create("Password:", (Control)password), Tuple.Create("Alias (URL):", (Control)alias) }) {
                Controls.Add(new Label { Text = field.Item1, Location = new Point(80, y + 3), AutoSize = true });
                field.Item2.SetBounds(190, y, 215, 20);
                Controls.Add(field.Item2);
                y += 28;
            }
            local.Location = new Point(80, y);
            office365.Location = new Point(250, y);
            status.Location = new Point(12, y + 34);
            progress.SetBounds(12, y + 60, 396, 20);
            install.Text = texts.InstallButtonText;
            install.SetBounds(246, 262, 75, 25);
            cancel.SetBounds(330, 262, 75, 25);
            install.Click += (s, e) => Install();
            cancel.Click += (s, e) => Close();
            AcceptButton = install;
            Controls.AddRange(new Control[] { picture, local, office365, status, progress, install, cancel });

            // Checked once at start: when already installed only Finish stays, so the steps cannot
            // run twice.
            if (InstallationHandler.IsOWAInstalled()) {
                picture.Image = Resources.uninstall;
                status.Text = "The OWA add-in is already installed.";
                install.Visible = false;
                cancel.Text = ButtonText.Finish;
            }
        }

        ExchangeInstallationType InstallationType {
            get { return office365.Checked ? ExchangeInstallationType.Office365 : ExchangeInstallationType.LocalExchange; }
        }

        /// <summary>
        /// The prerequisites missing for this kind of installation: Office 365 needs only the local IIS.
        /// </summary>
        bool CheckPrerequisities() {
            // Reports only the first blocking prerequisite; any others show on the next attempt.
            foreach (Exception missing in PrerequisitiesCheck.MissingPrerequisities) {
                // For Office 365 every missing prerequisite except IIS is ignored.
                if (InstallationType == ExchangeInstallationType.LocalExchange || missing is NoIisFoundException) {
                    // Uses the inner exception's message, so each prerequisite exception must
                    // carry one.
                    NorneniaMsgBox.Show(this, missing.InnerException.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        void Install() {
            if (!CheckPrerequisities()) {
                return;
            }

            // Credentials are checked against the chosen kind of Exchange before any step runs.
            ICredential credential = InstallationType == ExchangeInstallationType.LocalExchange ? (ICredential)new ExchangeCredentials(user.Text, password.Text) : new CredentialO365(user.Text, password.Text);
            if (!credential.IsValid()) {
                NorneniaMsgBox.ShowSecurityAlert(this, "The user name or password is not valid.");
                return;
            }

            // Disabled during the run so Enter or a second click cannot start it again.
            install.Enabled = false;
            picture.Image = Resources.loading;
            try {
                IAppInstall handler = new InstallationHandler(server.Text, user.Text, password.Text, ExchProperty2k13.ApplicationName, "Default Web Site", 80, ExchProperty2k13.RelativePhysicalPathInIss, InstallationType, alias.Text);
                Step(texts.FilesInstallation, handler.HandeFiles);
                Step(texts.IISInstallation, handler.HandleWebApp);
                Step(texts.PowerShellInstallation, handler.HandlePowerShell);
                ((InstallationHandler)handler).SetOwaInstalledRegistry();
                status.Text = texts.Finished;
                picture.Image = Resources.install;
                install.Visible = false;
                cancel.Text = ButtonText.Finish;
            }
            catch (Exception ex) {
                // Status still holds the failing step's caption, so an IIS failure reads as the
                // IIS caption, then " failed: " and the message.
                status.Text = status.Text + " failed: " + ex.Message;
                // Allows a retry, which runs all three steps again.
                install.Enabled = true;
                NorneniaMsgBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void Step(string caption, Action step) {
            status.Text = caption;
            // Repaints now, because the step runs on the UI thread and the form would not paint
            // until it returns.
            status.Refresh();
            step();
            // Reached only when the step returns, so a throwing step leaves the bar at the last
            // finished one.
            progress.Value++;
        }
    }
}
