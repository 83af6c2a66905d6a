/*
 * A modal message box built on NorneniaForm that mirrors the MessageBox.Show overloads. Each
 * public Show or ShowSecurityAlert overload fills in defaults and passes everything to ShowCore,
 * which builds the form, shows it modally and disposes it. The constructor sets the caption and
 * text, loads an icon image from embedded resources through SetImage when one is asked for, then
 * calls LayoutButtons. LayoutButtons creates the buttons, sizes the form around the label, picture
 * and buttons, and selects the default button. SetImage must run before LayoutButtons, because the
 * layout checks whether an image was loaded to decide whether to center the text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Nornenia.UI
{
    public class NorneniaMsgBox : NorneniaForm
    {
        /// <summary>
        /// Gap in pixels used between the form edges, the picture, the label, the button row and
        /// adjacent buttons.
        /// </summary>
        private const int _margin= 12;
        private Label labelMessage;
        private MessageBoxButtons _buttons;
        private PictureBox pictureBox;
        private MessageBoxDefaultButton _defaultButton;

        /// <summary>
        /// The numbers match the MessageBoxIcon values (Hand/Error 16, Question 32,
        /// Exclamation/Warning 48, Asterisk/Information 64), so the Show overloads convert by a
        /// plain cast. SecurityAlert has no MessageBoxIcon counterpart and is passed directly by
        /// the ShowSecurityAlert overloads.
        /// </summary>
        private enum NorneniaMessageBoxIcon
        {
            None = 0,
            Error = 16,
            Question = 32,
            Exclamation = 48,
            Information = 64,
            SecurityAlert = 255,
        }

        /// <summary>
        /// Order matters here: the label text must be set before LayoutButtons so its auto-sized
        /// height is known, and SetImage must come first so the layout can see whether pictureBox
        /// has an image.
        /// </summary>
        private NorneniaMsgBox(string text, string caption, MessageBoxButtons buttons, NorneniaMessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
            : base()
        {
            //
            // Required for Windows Form Designer support.
            //
            InitializeComponent();

            Text = caption;
            labelMessage.Text = text;
            _buttons = buttons;
            _defaultButton = defaultButton;

            // With no icon, pictureBox keeps a null Image, which makes LayoutButtons stretch and
            // center the message.
            if (icon != NorneniaMessageBoxIcon.None)
                SetImage(icon);

            LayoutButtons();
        }


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label starts at x=72, which is the 12-pixel margin plus the 48-pixel picture plus
        /// another margin. AutoSize with a maximum width of 700 lets long text wrap and grow
        /// taller. The 342x56 client size here is replaced by LayoutButtons.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NorneniaMsgBox));
            labelMessage = new Label();
            pictureBox = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(pictureBox)).BeginInit();
            SuspendLayout();
            // 
            // labelMessage
            // 
            labelMessage.AutoSize = true;
            labelMessage.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelMessage.Location = new Point(72, _margin);
            labelMessage.MaximumSize = new Size(700, 0);
            labelMessage.Name = "labelMessage";
            labelMessage.Size = new Size(65, 13);
            labelMessage.TabIndex = 0;
            labelMessage.Text = "<message>";
            labelMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBox
            // 
            pictureBox.Location = new Point(_margin, _margin);
            pictureBox.Name = "pictureBox";
            pictureBox.Size = new Size(48, 48);
            pictureBox.TabIndex = 1;
            pictureBox.TabStop = false;
            // 
            // NorneniaMsgBox
            // 
            AutoScaleBaseSize = new Size(5, 14);
            ClientSize = new Size(342, 56);
            Controls.Add(labelMessage);
            Controls.Add(pictureBox);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NorneniaMsgBox";
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(pictureBox)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// The using block disposes the form once ShowDialog returns, so each call builds a fresh
        /// dialog. A null owner centers it on the screen instead of on a parent, overriding the
        /// CenterParent default set in InitializeComponent.
        /// </summary>
        private static DialogResult ShowCore(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, NorneniaMessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            using (NorneniaMsgBox norneniaMessageBox = new NorneniaMsgBox(text, caption, buttons, icon, defaultButton))
            {
                norneniaMessageBox.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                return norneniaMessageBox.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Overloads that omit arguments default to no owner, a null caption, a single OK button,
        /// no icon and the first button as default.
        /// </summary>
        public static DialogResult Show(string text)
        {
            return ShowCore(null, text, null, MessageBoxButtons.OK, NorneniaMessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption)
        {
            return ShowCore(null, text, caption, MessageBoxButtons.OK, NorneniaMessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            return ShowCore(owner, text, null, MessageBoxButtons.OK, NorneniaMessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return ShowCore(null, text, caption, buttons, NorneniaMessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return ShowCore(owner, text, caption, MessageBoxButtons.OK, NorneniaMessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// The cast keeps the icon's numeric value. A value with no matching case in SetImage loads
        /// no image and is laid out as if no icon were given.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowCore(null, text, caption, buttons, (NorneniaMessageBoxIcon)icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return ShowCore(owner, text, caption, buttons, NorneniaMessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return ShowCore(null, text, caption, buttons, (NorneniaMessageBoxIcon)icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowCore(owner, text, caption, buttons, (NorneniaMessageBoxIcon)icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
        {
            return ShowCore(null, text, caption, buttons, (NorneniaMessageBoxIcon)icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return ShowCore(owner, text, caption, buttons, (NorneniaMessageBoxIcon)icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
        {
            return ShowCore(owner, text, caption, buttons, (NorneniaMessageBoxIcon)icon, defaultButton);
        }

        public static DialogResult ShowSecurityAlert(string text, string caption)
        {
            return ShowCore(null, text, caption, MessageBoxButtons.OK, NorneniaMessageBoxIcon.SecurityAlert, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult ShowSecurityAlert(IWin32Window owner, string text, string caption)
        {
            return ShowCore(owner, text, caption, MessageBoxButtons.OK, NorneniaMessageBoxIcon.SecurityAlert, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Without a caption, security alerts use the caption "Access denied".
        /// </summary>
        public static DialogResult ShowSecurityAlert(string text)
        {
            return ShowCore(null, text, "Access denied", MessageBoxButtons.OK, NorneniaMessageBoxIcon.SecurityAlert, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult ShowSecurityAlert(IWin32Window owner, string text)
        {
            return ShowCore(owner, text, "Access denied", MessageBoxButtons.OK, NorneniaMessageBoxIcon.SecurityAlert, MessageBoxDefaultButton.Button1);
        }


        /// <summary>
        /// Picks an embedded PNG by icon type. If a resource name is not found,
        /// GetManifestResourceStream returns null and no image is set, so the dialog is laid out as
        /// if it had no icon.
        /// </summary>
        private void SetImage(NorneniaMessageBoxIcon iconType) 
        {
            System.IO.Stream imageFile = null;
            Assembly thisAssembly = typeof(NorneniaMsgBox).Assembly;
            switch (iconType)
            {
                case NorneniaMessageBoxIcon.None:
                case NorneniaMessageBoxIcon.Information:
                    imageFile = thisAssembly.GetManifestResourceStream("Nornenia.UI.NorneniaMsgBox.Images.info.png");
                    break;
                case NorneniaMessageBoxIcon.Error:
                    imageFile = thisAssembly.GetManifestResourceStream("Nornenia.UI.NorneniaMsgBox.Images.error.png");
                    break;
                case NorneniaMessageBoxIcon.Exclamation:
                    imageFile = thisAssembly.GetManifestResourceStream("Nornenia.UI.NorneniaMsgBox.Images.warning.png");
                    break;
                case NorneniaMessageBoxIcon.Question:
                    imageFile = thisAssembly.GetManifestResourceStream("Nornenia.UI.NorneniaMsgBox.Images.question.png");
                    break;
                case NorneniaMessageBoxIcon.SecurityAlert:
                    imageFile = thisAssembly.GetManifestResourceStream("Nornenia.UI.NorneniaMsgBox.Images.lock.png");
                    break;
            }

            if (imageFile != null)
                pictureBox.Image = Image.FromStream(imageFile);
        }

        private void LayoutButtons() 
        {
            // Each button carries its DialogResult, so clicking it closes the modal dialog with
            // that result and ShowCore returns it.
            RoundedButton[] buttons=null;

            // layout buttons
            switch (_buttons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    buttons = new RoundedButton[]
					{
						new RoundedButton(){ Text="Abort", DialogResult = DialogResult.Abort },
						new RoundedButton(){ Text="Retry", DialogResult = DialogResult.Retry },
						new RoundedButton(){ Text="Ignore", DialogResult = DialogResult.Ignore },
					};
                    break;
                case MessageBoxButtons.OK:
                    buttons = new RoundedButton[]
					{
						new RoundedButton(){ Text="OK", DialogResult = DialogResult.OK },
					};
                    break;
                case MessageBoxButtons.OKCancel:
                    buttons = new RoundedButton[]
                    {
						new RoundedButton(){ Text="OK", DialogResult = DialogResult.OK },
						new RoundedButton(){ Text="Cancel", DialogResult = DialogResult.Cancel },
                    };
                    break;
                case MessageBoxButtons.RetryCancel:
					buttons = new RoundedButton[]
					{
						new RoundedButton(){ Text="Retry", DialogResult = DialogResult.Retry },
						new RoundedButton(){ Text="Cancel", DialogResult = DialogResult.Cancel },
					};
					break;
                case MessageBoxButtons.YesNo:
                    buttons = new RoundedButton[]
					{
						new RoundedButton(){ Text="Yes", DialogResult = DialogResult.Yes },
						new RoundedButton(){ Text="No", DialogResult = DialogResult.No },
					};
                    break;
                case MessageBoxButtons.YesNoCancel:
                    buttons = new RoundedButton[]
                    {
						new RoundedButton(){ Text="Yes", DialogResult = DialogResult.Yes },
						new RoundedButton(){ Text="No", DialogResult = DialogResult.No },
						new RoundedButton(){ Text="Cancel", DialogResult = DialogResult.Cancel },
                    };
                    break;
            }

            SuspendLayout();

            // account for msg box text being the height of pictureBox.
            Rectangle r = pictureBox.Bounds;
            // If the label is taller than the picture, their tops are aligned. Otherwise the label
            // is centered on the picture: with the picture at Y=12 and 48 high and a 13-high
            // label, its top becomes 12 + (35 >> 1) = 29.
            labelMessage.Top = labelMessage.Height > r.Height ? r.Y : r.Y + ((r.Height - labelMessage.Height) >> 1);

            Size sz = new Size(72, 20);
            // Total width of the button row: with three buttons it is 3*72 + 2*12 = 240.
            int w = buttons.Length * sz.Width + (buttons.Length - 1) * _margin;
            // The buttons sit one margin below whichever of the label or picture ends lower. For
            // example, a picture bottom of 60 gives buttonTop 72 and a form height of 72 + 20 + 12
            // = 104.
            int buttonTop = Math.Max(labelMessage.Bottom, pictureBox.Bottom) + _margin;
            int formHeight = buttonTop + sz.Height + _margin;

            // The client width is the larger of the label's right edge plus a margin and the
            // button row plus 48. For example, a label ending at 137 gives 149, but three buttons
            // give 288.
            ClientSize = new Size(Math.Max(labelMessage.Right + _margin, w + 48 /* icon.Width */), formHeight);

            // The starting x that centers the row uses the form's outer Width. For example, Width
            // 300 and w 240 give left 30.
            int left = (this.Width - w) >> 1;

			// since we don't have an image, center the text message instead.
			if( pictureBox.Image == null )
			{
				// Without an image, the label spans the client width minus both margins, and its
				// text is centered.
				labelMessage.TextAlign = ContentAlignment.MiddleCenter;
				labelMessage.Left = _margin;
				labelMessage.Width = ClientSize.Width - ( _margin * 2 );
			}
				

            // Buttons are placed left to right in array order, each one a margin after the
            // previous one.
            for (int i = 0; i < buttons.Length; ++i)
            {
                buttons[i].Location = new Point(left, buttonTop);
                buttons[i].Size = sz;
                left += buttons[i].Width + _margin;
            }

            Controls.AddRange(buttons);


            // MessageBoxDefaultButton values are Button1=0, Button2=256 and Button3=512, so
            // shifting right by 8 gives the indexes 0, 1 and 2. If the index is past the last
            // button, for example Button3 with only OK, nothing is selected.
            int nDefButton = (int)_defaultButton >> 8;
            if (nDefButton >= 0 && nDefButton < buttons.Length)
            {
                buttons[nDefButton].Select();
            }

            ResumeLayout(true);
        }

        /// <summary>
        /// Ctrl+C copies the message text to the clipboard as Unicode text and returns true to mark
        /// the key as handled. Only the Control bit is tested, so Ctrl+Shift+C also copies. Other
        /// keys go to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.C && (keyData & Keys.Control) == Keys.Control)
            {
                Clipboard.SetDataObject(new DataObject(DataFormats.UnicodeText, labelMessage.Text));
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
