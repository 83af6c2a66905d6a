/*
 * Draws a container with a rounded border, an optional vertical gradient fill, and a caption set
 * into the top edge. It can also show a checkbox that turns all direct child controls on or off.
 * RecalculateBounds rebuilds the cached border path whenever the size, font, text or radius
 * changes. OnPaint fills and strokes that path with brushes it creates lazily. Property setters
 * release those brushes through ResetGradients, so the next paint rebuilds them. The mouse
 * handlers track hover over the caption area and toggle Checked on a left-button release. They
 * redraw only the checkbox rectangle, and OnPaint detects that case and skips the rest.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace Nornenia.UI
{
    [DefaultEvent("CheckedChanged")]
    public class NorneniaGroupBox : ContainerControl
    {
        /// <summary>
        /// The second argument carries the new value of Checked after the change.
        /// </summary>
        public delegate void CheckedChangedEventHandler(object sender, bool check);

        private const int CheckBoxSize = 12;

        public event CheckedChangedEventHandler CheckedChanged;

        private IContainer components = null;

        Pen _pen;
        SolidBrush _brush;
        HorizontalAlignment _textAlign;
        StringFormat _stringFormat;
        Font _font;
        /// <summary>
        /// True only for the font cloned in the constructor; once a caller supplies a font through
        /// LabelFont this becomes false, and Dispose leaves that font alone.
        /// </summary>
        bool _ownsFont = true;
        Color _foreColor;
        int _cornerRadius = 12;
        /// <summary>
        /// Rounded border outline, rebuilt in place by RecalculateBounds and shared by the
        /// background fill and the border stroke in OnPaint.
        /// </summary>
        GraphicsPath _boundsPath = new GraphicsPath();
        /// <summary>
        /// The background gradient is painted only when both colors are set; if either is
        /// Color.Empty, only BackColor shows inside the border.
        /// </summary>
        Color _bgColor1 = Color.Empty, _bgColor2 = Color.Empty;
        LinearGradientBrush _gradient;
        bool _showCheckBox;
        bool _checked = true;
        bool _highlightCheckBox;
        /// <summary>
        /// Checkbox square; it is left empty after resets and rebuilt from _labelRect's location on
        /// the next paint that shows the checkbox.
        /// </summary>
        Rectangle _checkBoxRect = Rectangle.Empty;
        /// <summary>
        /// Hit area for hover and click, spanning the checkbox and caption at checkbox height; it
        /// is refreshed only during a full paint.
        /// </summary>
        Rectangle _labelRect = Rectangle.Empty;
        LinearGradientBrush _checkBoxGradient;

        public NorneniaGroupBox()
        {
            this.InitializeComponent();

            // Opaque suppresses base background painting, so OnPaint clears the surface itself;
            // ResizeRedraw repaints on every resize.
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.Opaque |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.DoubleBuffer, true);

            _pen = new Pen(Color.Black);
            // A clone gives the control its own font instance, which Dispose may release because
            // _ownsFont starts true.
            _font = (Font)base.Font.Clone();
            _foreColor = base.ForeColor;
        }

        /// <summary>
        /// Releases the cached GDI objects; the font is disposed only when this control created it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (_boundsPath != null)
                {
                    _boundsPath.Dispose();
                }
                if (_pen != null)
                {
                    _pen.Dispose();
                }
                if (_stringFormat != null)
                {
                    _stringFormat.Dispose();
                }
                if (_font != null && _ownsFont)
                {
                    _font.Dispose();
                }
                if (_gradient != null)
                {
                    _gradient.Dispose();
                }
                if (_checkBoxGradient != null)
                {
                    _checkBoxGradient.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// Created once on first use and cached until Dispose, with text centered both ways and
        /// trimmed with an ellipsis when it exceeds the label rectangle.
        /// </summary>
        private StringFormat StringFormat
        {
            get
            {
                if (_stringFormat == null)
                {
                    _stringFormat = new StringFormat(StringFormat.GenericTypographic);
                    _stringFormat.LineAlignment = StringAlignment.Center;
                    _stringFormat.Alignment = StringAlignment.Center;
                    _stringFormat.Trimming |= StringTrimming.EllipsisCharacter;
                }

                return _stringFormat;
            }
        }

        /// <summary>
        /// With checkBoxOnly true, the background gradient is kept and only the checkbox brush and
        /// square are dropped, so they are rebuilt at the caption's new position. With false, both
        /// brushes are dropped, but the square is kept unless RecalculateBounds clears it.
        /// </summary>
        private void ResetGradients(bool checkBoxOnly)
        {
            if (_gradient != null && !checkBoxOnly)
            {
                _gradient.Dispose();
                _gradient = null;
            }
            if (_checkBoxGradient != null)
            {
                _checkBoxGradient.Dispose();
                _checkBoxGradient = null;
            }
            if (checkBoxOnly)
            {
                _checkBoxRect = Rectangle.Empty;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            Rectangle rect = this.ClientRectangle;

            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            // The mouse handlers invalidate exactly _checkBoxRect, so a clip equal to it means
            // only the checkbox needs redrawing; background, border and caption are then skipped.
            bool drawCheckBoxOnly = e.ClipRectangle.Equals(_checkBoxRect);

            if (!drawCheckBoxOnly)
            {
                g.Clear(this.BackColor);

                // paint background
                if (_bgColor1 != Color.Empty && _bgColor2 != Color.Empty)
                {
                    if (_gradient == null)
                    {
                        // The brush spans the whole client rectangle and is cached until a size,
                        // font or color change disposes it.
                        _gradient = new LinearGradientBrush(rect, _bgColor1, _bgColor2, LinearGradientMode.Vertical);

                        // The blend mixes toward BgColor2 by these factors. At the top it is 90
                        // percent BgColor2, at 30 percent of the height it is pure BgColor1, and
                        // at the bottom it is pure BgColor2.
                        Blend w_blend = new Blend();
                        w_blend.Positions = new float[] { 0, 0.3f, 1.0f };
                        w_blend.Factors = new float[] { 0.9f, 0, 1.0f };

                        _gradient.Blend = w_blend;
                    }

                    g.FillPath(_gradient, _boundsPath);
                }
                g.DrawPath(_pen, _boundsPath);
            }

            bool drawCaption = (this.Text != null && this.Text.Length > 0);

            if (_showCheckBox || drawCaption)
            {
                if (!drawCheckBoxOnly)
                {
                    // The caption reserves 18 pixels for the checkbox: the 12-pixel square plus
                    // spacing.
                    int checkBoxWidth = _showCheckBox ? 18 : 0;
                    // The corner radius is taken off both sides; e.g. width 200, radius 12,
                    // checkbox shown: 200 - 24 - 18 = 158.
                    int availableTextWidth = rect.Width - _cornerRadius * 2 - checkBoxWidth;
                    // Without a checkbox the label starts at zero size and takes its size from the
                    // measured text alone.
                    Size labelSize = _showCheckBox ? new Size(checkBoxWidth, CheckBoxSize) : Size.Empty;

                    if (drawCaption)
                    {
                        Size textSize = Utils.MeasureText(g, this.LabelFont, this.Text, availableTextWidth);
                        labelSize.Width += textSize.Width;
                        if (textSize.Height > labelSize.Height)
                        {
                            labelSize.Height = textSize.Height;
                        }
                    }

                    int labelLeft = 0;
                    switch (_textAlign)
                    {
                        case HorizontalAlignment.Left:
                            labelLeft = rect.X + _cornerRadius;
                            break;
                        case HorizontalAlignment.Right:
                            labelLeft = rect.Right - _cornerRadius - labelSize.Width;
                            break;
                        case HorizontalAlignment.Center:
                            // Centers the label inside the available width. With 158 available and
                            // a label 78 wide (18 + 60 of text), labelLeft = 12 + 0 + (80 >> 1) =
                            // 52.
                            labelLeft = _cornerRadius + rect.X + ((availableTextWidth - labelSize.Width) >> 1);
                            break;
                    }
                    // The text rectangle starts after the checkbox space, so in the example above
                    // it is X 70 and width 60.
                    Rectangle labelRect = new Rectangle(labelLeft + checkBoxWidth, rect.Y, labelSize.Width - checkBoxWidth, labelSize.Height);

                    if (_brush == null)
                    {
                        _brush = new SolidBrush(this.BackColor);
                    }
                    else
                    {
                        _brush.Color = this.BackColor;
                    }

                    // Paints BackColor behind the checkbox and caption, 4 pixels in from the
                    // label's top and bottom. This covers the stretch of top border that
                    // RecalculateBounds places through the caption's middle.
                    g.FillRectangle(_brush, new Rectangle(labelRect.X - checkBoxWidth, labelRect.Y + 4, labelRect.Width + checkBoxWidth, labelRect.Height - 8));

                    _brush.Color = this.LabelColor;
                    g.DrawString(this.Text, this.LabelFont, _brush, labelRect, this.StringFormat);

                    if (_showCheckBox)
                    {
                        // The hit area begins 4 pixels after the label start; with labelLeft 52
                        // this gives 70 - 18 + 4 = 56. It is centered vertically on the caption at
                        // the checkbox's height.
                        _labelRect.X = labelRect.X - checkBoxWidth + 4;
                        _labelRect.Y = labelRect.Y + (labelRect.Height - CheckBoxSize) / 2;
                        _labelRect.Width = labelRect.Width + checkBoxWidth;
                        _labelRect.Height = CheckBoxSize;
                    }
                }

                // paint checkbox
                if (_showCheckBox)
                {
                    // An emptied square is placed at the hit area's top-left corner, so it follows
                    // the caption's latest position.
                    if (_checkBoxRect.IsEmpty)
                    {
                        _checkBoxRect = new Rectangle(_labelRect.Location, new Size(CheckBoxSize, CheckBoxSize));
                    }

                    if (_checkBoxGradient == null)
                    {
                        // The box uses a lighter BgColor2 fading to a very light BgColor1
                        // diagonally; system control colors stand in when either color is unset.
                        _checkBoxGradient = new LinearGradientBrush(_checkBoxRect, _bgColor2.IsEmpty ? SystemColors.Control : ControlPaint.Light(_bgColor2), _bgColor1.IsEmpty ? SystemColors.ControlLightLight : ControlPaint.LightLight(_bgColor1), LinearGradientMode.ForwardDiagonal);
                    }

                    g.FillRectangle(_checkBoxGradient, _checkBoxRect);
                    g.DrawRectangle(_pen, _checkBoxRect);
                    if (_checked)
                    {
                        // For a 12-pixel box at (x, y): centerX = x + 6, centerY = y + 5, dx = 4,
                        // dy = 4. This gives a tick through (x+3, y+5), (x+6, y+8) and (x+10,
                        // y+2).
                        int centerX = _checkBoxRect.X + (_checkBoxRect.Width >> 1);
                        int centerY = _checkBoxRect.Y + (_checkBoxRect.Height >> 1) - 1;
                        int dx = ((_checkBoxRect.Width - 3) >> 1);
                        int dy = ((_checkBoxRect.Height - 4) >> 1);
                        Point[] pts = { new Point(centerX - dx + 1, centerY), new Point(centerX, centerY + dy - 1), new Point(centerX + dx, centerY - dy + 1) };
                        using (Pen greenPen = new Pen(Brushes.Green, 2f)) g.DrawLines(greenPen, pts);
                    }
                    if (_highlightCheckBox)
                    {
                        // The gold hover outline sits one pixel inside the black border so both
                        // stay visible.
                        g.DrawRectangle(Pens.Gold, _checkBoxRect.X + 1, _checkBoxRect.Y + 1, _checkBoxRect.Width - 2, _checkBoxRect.Height - 2);
                    }
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_showCheckBox)
            {
                // Hovering anywhere over the checkbox or caption counts, so clicking the caption
                // text also toggles the checkbox.
                bool highlight = _labelRect.Contains(e.X, e.Y);
                // Invalidating only on a change avoids a repaint for every mouse move inside or
                // outside the area.
                if (_highlightCheckBox != highlight)
                {
                    _highlightCheckBox = highlight;
                    this.Invalidate(_checkBoxRect);
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (_highlightCheckBox)
            {
                _highlightCheckBox = false;
                this.Invalidate(_checkBoxRect);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // A toggle needs the pointer to be inside the hit area at release, which the highlight
            // flag records.
            if (_highlightCheckBox && e.Button == MouseButtons.Left)
            {
                this.Checked = !_checked;
                this.Invalidate(_checkBoxRect);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // No Invalidate is needed here because ResizeRedraw already repaints on resize; the
            // path and gradient must match the new client rectangle first.
            RecalculateBounds();
            ResetGradients(false);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // The border's top edge depends on the label font's height, so the path is rebuilt.
            RecalculateBounds();
            ResetGradients(false);
            this.Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Adding or removing the caption changes the border's top offset; only the checkbox
            // brush is reset because the caption's position may move.
            RecalculateBounds();
            ResetGradients(true);
            this.Invalidate();
        }

        private void RecalculateBounds()
        {
            int diameter = _cornerRadius * 2;
            // With a caption, the top edge drops by half the font height, so the line runs through
            // the caption's middle; without one it sits at the top.
            int borderOffset = (this.Text != null && this.Text.Length > 0) ? this.LabelFont.Height >> 1 : 0;
            Rectangle rect = this.ClientRectangle;

            _boundsPath.Reset();
            // The arcs go clockwise from the top-left corner. The right and bottom corners are
            // pulled in one pixel so the stroked border stays inside the client area.
            _boundsPath.AddArc(rect.X, rect.Y + borderOffset, diameter, diameter, 180f, 90f);
            _boundsPath.AddArc(rect.Right - diameter - 1, rect.Y + borderOffset, diameter, diameter, -90f, 90f);
            _boundsPath.AddArc(rect.Right - diameter - 1, rect.Bottom - diameter - 1, diameter, diameter, 0f, 90f);
            _boundsPath.AddArc(rect.X, rect.Bottom - diameter - 1, diameter, diameter, 90f, 90f);
            _boundsPath.CloseFigure();

            // Clearing the square makes the next paint that shows the checkbox rebuild it from the
            // freshly computed _labelRect.
            _checkBoxRect = Rectangle.Empty;
        }

        /// <summary>
        /// Sets the arc diameter (twice this value) and the horizontal inset of the caption from
        /// each side.
        /// </summary>
        [DefaultValue(12)]
        public int CornerRadius
        {
            get
            {
                return _cornerRadius;
            }
            set
            {
                if (_cornerRadius != value)
                {
                    _cornerRadius = value;
                    RecalculateBounds();
                    this.Invalidate();
                }
            }
        }

        [DefaultValue(typeof(Color), "Black")]
        public Color BorderColor
        {
            get
            {
                return _pen.Color;
            }
            set
            {
                if (_pen.Color != value)
                {
                    _pen.Color = value;
                    this.Invalidate();
                }
            }
        }

        [DefaultValue(typeof(Color), "")]
        public Color BgColor1
        {
            get
            {
                return _bgColor1;
            }
            set
            {
                if (_bgColor1 != value)
                {
                    _bgColor1 = value;
                    ResetGradients(false);
                    this.Invalidate();
                }
            }
        }

        [DefaultValue(typeof(Color), "")]
        public Color BgColor2
        {
            get
            {
                return _bgColor2;
            }
            set
            {
                if (_bgColor2 != value)
                {
                    _bgColor2 = value;
                    ResetGradients(false);
                    this.Invalidate();
                }
            }
        }

        [DefaultValue(HorizontalAlignment.Left)]
        public HorizontalAlignment TextAlign
        {
            get
            {
                return _textAlign;
            }
            set
            {
                if (_textAlign != value)
                {
                    _textAlign = value;
                    // The caption's horizontal position changes, so the checkbox square and brush
                    // must be rebuilt where the next full paint puts them.
                    ResetGradients(true);
                    this.Invalidate();
                }
            }
        }

        public Font LabelFont
        {
            get
            {
                return _font;
            }
            set
            {
                if (_font != value)
                {
                    // The previous font object is not disposed here; the control keeps a reference
                    // to whatever instance the caller supplies and leaves disposing it to the caller.
                    _font = value;
                    _ownsFont = false;
                    RecalculateBounds();
                    ResetGradients(true);
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Used only for the caption text; the border color comes from BorderColor.
        /// </summary>
        public Color LabelColor
        {
            get
            {
                return _foreColor;
            }
            set
            {
                if (_foreColor != value)
                {
                    _foreColor = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// The hit area and checkbox square are computed during a full paint, which the Invalidate
        /// here triggers.
        /// </summary>
        public bool ShowCheckBox
        {
            get
            {
                return _showCheckBox;
            }
            set
            {
                if (_showCheckBox != value)
                {
                    _showCheckBox = value;
                    this.Invalidate();
                }
            }
        }

        [DefaultValue(true)]
        public bool Checked
        {
            get
            {
                return _checked;
            }
            set
            {
                if (_checked != value)
                {
                    _checked = value;

                    // Layout is suspended while every direct child's Enabled is set to the new
                    // state, then resumed once.
                    this.SuspendLayout();

                    for (int i = 0; i < this.Controls.Count; i++)
                    {
                        this.Controls[i].Enabled = value;
                    }

                    this.ResumeLayout();

                    // Only the label area is invalidated; the handler is raised after children and
                    // state are updated, so subscribers see the final state.
                    this.Invalidate(_labelRect);

                    if (CheckedChanged != null)
                    {
                        this.CheckedChanged(this, _checked);
                    }
                }
            }
        }
    }
}
