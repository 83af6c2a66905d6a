/*
 * Paints single-line text with a brush that follows ForeColor, inset two pixels from each edge.
 * One StringFormat, built in the constructor, carries the alignment and trimming; the Trimming and
 * TextAlign setters write straight into it and repaint. TextAlign maps each ContentAlignment value
 * to a horizontal and a vertical StringAlignment. The format and the brush are disposed together
 * with the control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Nornenia.UI
{
	[ToolboxBitmap(typeof(Label)), DefaultProperty("Text")]
	public class NorneniaLabel : Control
	{
		private StringFormat _format;
		private SolidBrush _brush;
		private ContentAlignment _textAlign = ContentAlignment.MiddleLeft;

		public NorneniaLabel()
		{
			// UserPaint together with AllPaintingInWmPaint makes OnPaint draw everything,
			// ResizeRedraw repaints on every size change, and SupportsTransparentBackColor allows
			// a transparent BackColor.
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);
			_format = new StringFormat(StringFormat.GenericDefault);
			// Near and Center match the default TextAlign of MiddleLeft, so the format agrees with
			// TextAlign before it is ever set.
			_format.Alignment = StringAlignment.Near;
			_format.LineAlignment = StringAlignment.Center;
			// NoWrap keeps the text on one line, so text that is too long ends in an ellipsis
			// under the default trimming instead of wrapping.
			_format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
			_format.Trimming = StringTrimming.EllipsisCharacter;
			_brush = new SolidBrush(ForeColor);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(_format != null)
				{
					_format.Dispose();
					_format = null;
				}
				if(_brush  != null)
				{
					_brush.Dispose();
					_brush = null;
				}
			}
			base.Dispose (disposing);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			// The text rectangle is inset 2 pixels on each side; a 100 by 20 label draws into (2,
			// 2, 96, 16).
			e.Graphics.DrawString(Text, Font, _brush, new Rectangle(2, 2, Width - 4, Height - 4), _format);
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged (e);
			// The existing brush is recoloured in place instead of being replaced by a new one.
			_brush.Color = ForeColor;
			Invalidate();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		[Category("Appearance"), DefaultValue(StringTrimming.EllipsisCharacter)]
		public StringTrimming Trimming
		{
			get { return _format.Trimming; }
			set
			{
				if(value != _format.Trimming)
				{
					_format.Trimming = value;
					Invalidate();
				}
			}
		}

		[DefaultValue(ContentAlignment.MiddleLeft), Category("Appearance")]
		public ContentAlignment TextAlign
		{
			get { return _textAlign; }
			set
			{
				if(_textAlign != value)
				{
					_textAlign = value;

					// Left, Center and Right map to Near, Center and Far horizontally, and Top,
					// Middle and Bottom map to Near, Center and Far vertically; a value not listed
					// is still stored but leaves the format unchanged.
					switch(_textAlign)
					{
						case ContentAlignment.TopLeft:
							_format.Alignment = StringAlignment.Near;
							_format.LineAlignment = StringAlignment.Near;
							break;
						case ContentAlignment.TopCenter:
							_format.Alignment = StringAlignment.Center;
							_format.LineAlignment = StringAlignment.Near;
							break;
						case ContentAlignment.TopRight:
							_format.Alignment = StringAlignment.Far;
							_format.LineAlignment = StringAlignment.Near;
							break;
						case ContentAlignment.MiddleLeft:
							_format.Alignment = StringAlignment.Near;
							_format.LineAlignment = StringAlignment.Center;
							break;
						case ContentAlignment.MiddleCenter:
							_format.Alignment = StringAlignment.Center;
							_format.LineAlignment = StringAlignment.Center;
							break;
						case ContentAlignment.MiddleRight:
							_format.Alignment = StringAlignment.Far;
							_format.LineAlignment = StringAlignment.Center;
							break;
						case ContentAlignment.BottomLeft:
							_format.Alignment = StringAlignment.Near;
							_format.LineAlignment = StringAlignment.Far;
							break;
						case ContentAlignment.BottomCenter:
							_format.Alignment = StringAlignment.Center;
							_format.LineAlignment = StringAlignment.Far;
							break;
						case ContentAlignment.BottomRight:
							_format.Alignment = StringAlignment.Far;
							_format.LineAlignment = StringAlignment.Far;
							break;
					}
					Invalidate();
				}
			}
		}
	}
}
