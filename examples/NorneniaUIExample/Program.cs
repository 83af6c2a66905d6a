// Example for 011_NorneniaUI: a NorneniaForm holding the library's controls, and a message box.
// Start (Linux): MONO_IOMAP=all mono examples/NorneniaUIExample/bin/Debug/net48/NorneniaUIExample.exe
// What the controls report is written to the console.
using System;
using System.Drawing;
using System.Windows.Forms;
using Nornenia.UI;

namespace NorneniaUIExample
{
	static class Program
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment for OLE features such as the clipboard
		/// and drag and drop.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Must run before any control is created, or the controls are drawn without visual
			// styles.
			Application.EnableVisualStyles();
			Application.Run(new ExampleForm());
		}
	}

	class ExampleForm : NorneniaForm
	{
		public ExampleForm()
		{
			Text = "Nornenia.UI example";
			ClientSize = new Size(640, 470);

			var images = new ImageSet();
			images.Images.Add(SystemIcons.Information.ToBitmap());
			var menu = new ContextMenu(new[] { new MenuItem("Open"), new MenuItem("Save") });
			var extender = new MenuExtender { ImageSet = images };
			// Index 0 is the Information icon added to images above. "Save" gets no image.
			extender.SetImageIndex(menu.MenuItems[0], 0);
			// Qualified because System.Windows.Forms also has a MenuStrip.
			var menuStrip = new Nornenia.UI.MenuStrip { Bounds = new Rectangle(0, 0, 640, 24) };
			menuStrip.Items.Add(new MenuStripItem("File", menu));
			// A ToolStrip docks to the top by default. Dock None lets Bounds take effect.
			var toolStrip = new BorderlessToolStrip(new ToolStripButton("Tool")) { Dock = DockStyle.None, Bounds = new Rectangle(0, 24, 640, 25) };

			var header = new Header { Bounds = new Rectangle(0, 50, 640, 60), Text = "Header" };
			header.Items.Add(new HeaderItem("General"));
			header.Items.Add(new HeaderItem("Details"));
			header.SelectedItemChanged += (s, e) => Console.WriteLine("Header: " + header.SelectedItem.Text);

			var sideBar = new SideBar { Bounds = new Rectangle(0, 112, 110, 200), BackColor = Color.LightSteelBlue };
			sideBar.Items.Add(new SideBarItem("Mailboxes"));
			sideBar.Items.Add(new SideBarItem("Folders"));

			var section = new SectionHeader { Bounds = new Rectangle(120, 112, 250, 24), Text = "Section header" };
			var info = new InfoBox { Bounds = new Rectangle(120, 140, 250, 40), Text = "An info box" };
			var label = new NorneniaLabel { Bounds = new Rectangle(120, 184, 250, 20), Text = "A Nornenia label" };
			var line = new Line { Bounds = new Rectangle(120, 206, 250, 4) };
			var progress = new NorneniaProgressBar { Bounds = new Rectangle(120, 214, 250, 22), Value = 60 };

			var group = new NorneniaGroupBox { Bounds = new Rectangle(380, 112, 250, 90), Text = "Group box", ShowCheckBox = true, Checked = true };
			group.CheckedChanged += (s, check) => Console.WriteLine("GroupBox checked: " + check);
			var richText = new RichTextBoxEx { Bounds = new Rectangle(10, 30, 230, 50), Text = "RichTextBoxEx", BorderColor = Color.SteelBlue };
			group.Controls.Add(richText);

			var dlist = new DListView { Bounds = new Rectangle(380, 210, 250, 100), CheckBoxes = true };
			dlist.Items.Add(new DListViewItem("First item"));
			dlist.Items.Add(new DListViewItem("Second item", -1, CheckState.Checked));
			dlist.ItemCheckClick += (s, item) => Console.WriteLine("DListView check: " + item.Text);
			dlist.SelectedItemChanged += (s, e) => Console.WriteLine("DListView selected: " + dlist.FocusedItem);

			var list = new CustomListView { Bounds = new Rectangle(120, 240, 250, 70), View = View.Details };
			list.Columns.Add("Name", 120);
			list.Columns.Add("Size", 80);
			list.Items.Add(new ListViewItem(new[] { "report.xls", "12 KB" }));
			list.ColumnWidths = "150,60";
			list.DisplayIndexes = "1,0";
			Console.WriteLine("CustomListView layout: widths " + list.ColumnWidths + ", order " + list.DisplayIndexes);

			var button = new RoundedButton { Bounds = new Rectangle(120, 320, 120, 26), Text = "Message box" };
			button.Click += (s, e) => Console.WriteLine("MsgBox: " + NorneniaMsgBox.Show(this, "Archive the selected items?", "Nornenia", MessageBoxButtons.YesNo, MessageBoxIcon.Question));
			var dropButton = new RoundedButton { Bounds = new Rectangle(250, 320, 120, 26), Text = "Menu", DropDown = menu };
			var alert = new RoundedButton { Bounds = new Rectangle(380, 320, 120, 26), Text = "Security alert" };
			alert.Click += (s, e) => Console.WriteLine("Alert: " + NorneniaMsgBox.ShowSecurityAlert(this, "You may not open this mailbox."));

			// Bounds are relative to the form, except richText's, which is relative to the group
			// box that holds it.
			Controls.AddRange(new Control[] { menuStrip, toolStrip, header, sideBar, section, info, label, line, progress, group, dlist, list, button, dropButton, alert });
			// Shown fires once, after the form is first displayed, so the welcome box has a
			// visible owner.
			Shown += (s, e) => Console.WriteLine("MsgBox: " + NorneniaMsgBox.Show(this, "Welcome to the Nornenia.UI example.", "Nornenia", MessageBoxButtons.OK, MessageBoxIcon.Information));
		}
	}
}
