// WinForms tests: run under an X display (xvfb-run -a dotnet test tests/Nornenia.UI.Tests).
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nornenia.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Nornenia.UI.Tests
{
	public class ControlsTests
	{
		/// <summary>
		/// Exposes the protected OnMouseDown, so a test can press at exact client coordinates
		/// without real input.
		/// </summary>
		class ClickableDListView : DListView
		{
			public void Press(int x, int y) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
		}

		/// <summary>
		/// Exposes hover and press at exact coordinates, in the same way.
		/// </summary>
		class ClickableMenuStrip : Nornenia.UI.MenuStrip
		{
			public void Hover(int x, int y) { OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0)); }
			public void Press(int x, int y) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
		}

		// Shows the message box and presses the button captioned buttonText once it is up.
		static DialogResult PressInMessageBox(string buttonText, Func<DialogResult> show, Action<Form> inspect = null)
		{
			// Show() blocks in a modal loop, so the button is pressed from a timer tick that runs
			// inside that loop, checking every 200 ms.
			var timer = new Timer { Interval = 200 };
			timer.Tick += (s, e) =>
			{
				Form box = Application.OpenForms.OfType<NorneniaMsgBox>().FirstOrDefault();
				// Ticks before the box is up do nothing. The timer stops before the click, so the
				// handler cannot run again while the box closes.
				if (box == null || !box.Visible) return;
				timer.Stop();
				// Inspection happens before the click, while the box and its controls still exist.
				inspect?.Invoke(box);
				box.Controls.OfType<RoundedButton>().Single(b => b.Text == buttonText).PerformClick();
			};
			timer.Start();
			// Disposing in finally stops the timer even if show throws, so it cannot fire into a
			// later test.
			try { return show(); } finally { timer.Dispose(); }
		}

		[Fact]
		public void NorneniaFormOpensAndSizesItsWindowAroundTheClientArea()
		{
			using (var form = new NorneniaForm { Text = "Form" })
			{
				RectangleF painted = RectangleF.Empty;
				form.Paint += (s, e) => painted = e.Graphics.VisibleClipBounds;
				form.Show();
				Application.DoEvents();
				Assert.True(form.Visible);
				form.ClientSize = new Size(284, 261);
				// border 3 on the sides and bottom, caption twice the font height on top
				Assert.Equal(new Size(290, 261 + 2 * form.Font.Height + 3), form.Size);
				// the rounded window region leaves the client area paintable
				form.Refresh();
				Assert.False(painted.IsEmpty);
			}
		}

		[Fact]
		public void NorneniaFormsCanShareACaptionImage()
		{
			using (var image = new Bitmap(16, 16))
			{
				// Disposing the first form must not dispose the shared image. Reading Width of a
				// disposed Bitmap would throw.
				using (var first = new NorneniaForm { Image = image }) { }
				using (var second = new NorneniaForm { Image = image })
				{
					Assert.Equal(16, image.Width);
				}
			}
		}

		[Fact]
		public void MessageBoxReturnsThePressedButtonsResult()
		{
			Assert.Equal(DialogResult.No, PressInMessageBox("No", () => NorneniaMsgBox.Show("Archive?", "Nornenia", MessageBoxButtons.YesNo, MessageBoxIcon.Question)));
			Assert.Equal(DialogResult.Cancel, PressInMessageBox("Cancel", () => NorneniaMsgBox.Show("Retry?", "Nornenia", MessageBoxButtons.RetryCancel)));
		}

		[Fact]
		public void SecurityAlertShowsTheLockAndAccessDenied()
		{
			string caption = null;
			bool hasImage = false;
			DialogResult result = PressInMessageBox("OK", () => NorneniaMsgBox.ShowSecurityAlert("No access to this mailbox."),
				box => { caption = box.Text; hasImage = box.Controls.OfType<PictureBox>().Single().Image != null; });
			Assert.Equal(DialogResult.OK, result);
			Assert.Equal("Access denied", caption);
			Assert.True(hasImage);
		}

		[Fact]
		public void RoundedButtonClickSetsItsFormsDialogResult()
		{
			using (var form = new Form())
			{
				var button = new RoundedButton { Text = "Yes", DialogResult = DialogResult.Yes };
				int clicks = 0;
				button.Click += (s, e) => clicks++;
				form.Controls.Add(button);
				form.Show();
				button.PerformClick();
				Assert.Equal(1, clicks);
				Assert.Equal(DialogResult.Yes, form.DialogResult);
			}
		}

		[Fact]
		public void HeaderRaisesSelectedItemChangedOnlyOnAChange()
		{
			var header = new Header();
			header.Items.Add(new HeaderItem("General"));
			header.Items.Add(new HeaderItem("Details"));
			int raised = 0;
			header.SelectedItemChanged += (s, e) => raised++;
			header.SelectedIndex = 1;
			// The second assignment sets the same index again, and it must not raise the event a
			// second time.
			header.SelectedIndex = 1;
			Assert.Equal(1, raised);
			Assert.Equal("Details", header.SelectedItem.Text);
		}

		[Fact]
		public void GroupBoxCheckedChangedDisablesItsChildren()
		{
			var group = new NorneniaGroupBox { ShowCheckBox = true };
			var child = new TextBox();
			group.Controls.Add(child);
			bool? reported = null;
			group.CheckedChanged += (s, check) => reported = check;
			// Unchecking both raises the event and disables the children. reported stays null if
			// no event arrives.
			group.Checked = false;
			Assert.False(reported);
			Assert.False(child.Enabled);
		}

		[Fact]
		public void ProgressBarRefusesValuesOutsideItsRange()
		{
			var bar = new NorneniaProgressBar { Maximum = 10 };
			bar.Increment(4);
			Assert.Equal(4, bar.Value);
			// 4 + 7 = 11 is above Maximum 10, so Increment throws instead of clamping.
			Assert.Throws<ArgumentException>(() => bar.Increment(7));
			// Lowering Maximum below the current Value of 4 pulls Value down to 3.
			bar.Maximum = 3;
			Assert.Equal(3, bar.Value);
		}

		[Fact]
		public void DListViewRaisesCheckAndSelectEvents()
		{
			using (var form = new Form())
			{
				var list = new ClickableDListView { CheckBoxes = true, Size = new Size(200, 100) };
				list.Items.Add(new DListViewItem("First item"));
				list.Items.Add(new DListViewItem("Second item"));
				form.Controls.Add(list);
				form.Show();
				DListViewItem checkedItem = null;
				int selections = 0;
				list.ItemCheckClick += (s, item) => checkedItem = item;
				list.SelectedItemChanged += (s, e) => selections++;
				list.Refresh();
				// The test takes a row to be the bold font's height plus 2 pixels. y = 1.5 rows
				// then falls in the middle of the second row.
				int rowHeight = new Font(list.Font, FontStyle.Bold).Height + 2;
				// x = 5 lands on the check box, which raises ItemCheckClick without changing the
				// selection.
				list.Press(5, rowHeight + rowHeight / 2);
				Assert.Equal("Second item", checkedItem.Text);
				Assert.Equal(0, selections);
				// x = 25 lies past the check box, so this press selects the first row.
				list.Press(25, rowHeight / 2);
				Assert.Equal(1, selections);
				Assert.Equal("First item", list.SelectedItems[0].Text);
			}
		}

		[Fact]
		public void CustomListViewSavesAndLoadsColumnLayout()
		{
			var list = new CustomListView { View = View.Details };
			list.Columns.Add("Name", 120);
			list.Columns.Add("Size", 80);
			// "x" is not a number and the third width has no column, so only 150 is applied and
			// Size keeps 80.
			list.ColumnWidths = "150,x,99";
			Assert.Equal("150,80", list.ColumnWidths);
			list.DisplayIndexes = "1,0";
			Assert.Equal("1,0", list.DisplayIndexes);
		}

		[Fact]
		public void MenuExtenderKeepsImageIndexesForMenuItems()
		{
			var extender = new MenuExtender { ImageSet = new ImageSet() };
			var item = new MenuItem("Open");
			var menu = new ContextMenu(new[] { item });
			Assert.True(extender.CanExtend(item));
			// Items of a MainMenu cannot be extended. Context menu items can.
			Assert.False(extender.CanExtend(new MainMenu(new[] { new MenuItem("File") }).MenuItems[0]));
			// A negative index reads back as -1.
			extender.SetImageIndex(item, -5);
			Assert.Equal(-1, extender.GetImageIndex(item));
			extender.SetImageIndex(item, 0);
			Assert.Equal(0, extender.GetImageIndex(item));
			// Giving the item an image index turns on owner drawing.
			Assert.True(item.OwnerDraw);
		}

		[Fact]
		public void SideBarOwnsTheItemsAddedToIt()
		{
			var bar = new SideBar();
			var item = new SideBarItem("Mailboxes");
			bar.Items.Add(item);
			Assert.Same(bar, item.Owner);
		}

		[Fact]
		public void OtherControlsPaintOnAShownNorneniaForm()
		{
			using (var form = new NorneniaForm { ClientSize = new Size(400, 300) })
			{
				var strip = new Nornenia.UI.MenuStrip();
				strip.Items.Add(new MenuStripItem("File", new ContextMenu()));
				var controls = new Control[]
				{
					new SectionHeader { Text = "Section" }, new InfoBox { Text = "Info" }, new Line(), new NorneniaLabel { Text = "Label" },
					strip, new BorderlessToolStrip(new ToolStripButton("Tool")), new RichTextBoxEx { Text = "Rich", BorderWidth = 2 },
				};
				form.Controls.AddRange(controls);
				Exception thrown = null;
				// Exceptions raised while painting during DoEvents go to
				// Application.ThreadException, not to the test. They are recorded here and
				// asserted afterwards.
				System.Threading.ThreadExceptionEventHandler record = (s, e) => thrown = e.Exception;
				Application.ThreadException += record;
				form.Show();
				foreach (Control control in controls)
				{
					control.Size = new Size(200, 30);
					using (var bmp = new Bitmap(200, 30))
					{
						// Each control is painted off screen at 200x30, so a drawing error
						// surfaces right here.
						control.DrawToBitmap(bmp, new Rectangle(0, 0, 200, 30));
					}
				}
				form.Refresh();
				Application.DoEvents();
				// The handler is unhooked before asserting, so a failure cannot leave it attached
				// for later tests.
				Application.ThreadException -= record;
				Assert.Null(thrown);
			}
		}

		[Fact]
		public void SortedDListViewItemsReportTheirOwnRowWhenTextsRepeat()
		{
			var list = new DListView { SortOrder = SortOrder.Ascending };
			var items = new[] { new DListViewItem("Inbox"), new DListViewItem("Inbox"), new DListViewItem("Sent") };
			foreach (DListViewItem item in items)
				list.Items.Add(item);
			// With repeated texts, each item must report its own row: 0 and 1, not the index of
			// the first "Inbox" twice.
			Assert.Equal(new[] { 0, 1, 2 }, items.Select(item => item.Index));
		}

		[Fact]
		public void MenuStripClickAfterItsItemsWereClearedDoesNothing()
		{
			var strip = new ClickableMenuStrip { Size = new Size(200, 24) };
			strip.Items.Add(new MenuStripItem("File", null));
			using (var bmp = new Bitmap(200, 24))
				strip.DrawToBitmap(bmp, new Rectangle(0, 0, 200, 24));
			// Hovering marks the item at (5,5). The press after Clear must not throw on that
			// removed item.
			strip.Hover(5, 5);
			strip.Items.Clear();
			strip.Press(5, 5);
		}

		[Fact]
		public void ProgressBarCanBeSqueezedToNoHeightAndGrowAgain()
		{
			var bar = new NorneniaProgressBar { Maximum = 10, Value = 5 };
			// Heights of 1 and 0 leave no room for the bar. Drawing at 22 afterwards must still
			// work.
			bar.Size = new Size(100, 1);
			bar.Size = new Size(100, 0);
			bar.Size = new Size(100, 22);
			using (var bmp = new Bitmap(100, 22))
				bar.DrawToBitmap(bmp, new Rectangle(0, 0, 100, 22));
		}

		[Fact]
		public void GroupBoxLeavesALabelFontItWasGivenToItsOwner()
		{
			using (var font = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Bold))
			{
				var first = new NorneniaGroupBox { Text = "Mailboxes", LabelFont = font };
				var second = new NorneniaGroupBox { Text = "Folders", LabelFont = font, Size = new Size(200, 80) };
				// Disposing one group box must leave the shared font usable by the other.
				first.Dispose();
				using (var bmp = new Bitmap(200, 80))
					second.DrawToBitmap(bmp, new Rectangle(0, 0, 200, 80));
			}
		}
	}
}
