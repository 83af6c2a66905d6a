/*
 * Draws a rounded progress bar whose filled part is painted with a diagonal striped gradient that
 * can scroll while a timer runs. Property setters store the new value and then rebuild only the
 * cached GDI+ object that depends on it: the bar brush, the background brush, the outline pen, the
 * outline path or the bar path. Resizing rebuilds the outline and bar paths and rescales the
 * background brush. OnPaint only combines these cached objects. The outline and bar paths are
 * first built by OnSizeChanged. The background brush is created lazily on the first paint. A
 * timer, created the first time Animation is switched on, advances a shared offset and invalidates
 * the control. Each paint then shifts the bar brush so the stripes appear to move.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace Nornenia.UI
{
    /// <summary>
    /// Setters skip Invalidate while Animation is on, because the timer already repaints at
    /// UpdateInterval.
    /// </summary>
    public class NorneniaProgressBar : Control
    {
        private Color _bgColor = Color.White;
        private int _cornerRadius = 4;
        /// <summary>
        /// Shared transparency of both bar colours. The stored bar colours always carry this alpha,
        /// while their public getters return them opaque.
        /// </summary>
        private byte _alpha = 128;
        private int _maximum = 100;
        private int _step = 1;
        private int _updateInterval = 25;
        private int _gradientWidth = 16;
        private int _gradientAngle = 45;
        private string _message = string.Empty;
        private System.Windows.Forms.Timer _timer;
        private Color _barColorDark;
        private Color _barColorLight;
        private GraphicsPath _outline;
        private GraphicsPath _bar;
        private int _minimum;
        private int _value;
        /// <summary>
        /// Gradient size and angle currently baked into _barBrush's transform. UpdateBarBrush
        /// scales and rotates by the difference from these, so the existing transform (including
        /// the scroll translation) is kept.
        /// </summary>
        private int _currentGradientAngle;
        private LinearGradientBrush _barBrush;
        private int _currentGradientSize;
        private LinearGradientBrush _backBrush;
        /// <summary>
        /// Height the background brush was last sized for. It is used to compute the rescale factor
        /// on resize.
        /// </summary>
        private int _currentBackBrushHeight;
        private Pen _outlinePen;
        private bool _animation;
        /// <summary>
        /// Steps accumulated since the bar brush was last pulled back by one gradient width.
        /// </summary>
        private int _offsetX;
        public NorneniaProgressBar()
          : base()
        {
            this.Name = "NorneniaProgressBar";
            // ResizeRedraw repaints on every resize, and double buffering avoids flicker from the
            // frequent timer repaints.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this._barColorDark = Color.FromArgb(this._alpha, 100, 140, 180);
            this._barColorLight = Color.FromArgb(this._alpha, 140, 180, 220);
            this._currentGradientSize = this._gradientWidth;
            this._currentGradientAngle = this._gradientAngle;
            // The brush does not exist yet, so the flags are ignored and UpdateBarBrush creates it
            // from the current colours, width and angle.
            this.UpdateBarBrush(false, false, false);
            this.UpdateOutlinePen();
        }
        protected override void Dispose(bool disposing)
        {
            // Each cached GDI+ object is nulled after disposal, so a second Dispose call skips it.
            if (disposing)
            {
                if (this._timer != null)
                {
                    this._timer.Dispose();
                    this._timer = null;
                }
                if (this._outline != null)
                {
                    this._outline.Dispose();
                    this._outline = null;
                }
                if (this._bar != null)
                {
                    this._bar.Dispose();
                    this._bar = null;
                }
                if (this._barBrush != null)
                {
                    this._barBrush.Dispose();
                    this._barBrush = null;
                }
                if (this._backBrush != null)
                {
                    this._backBrush.Dispose();
                    this._backBrush = null;
                }
                if (this._outlinePen != null)
                {
                    this._outlinePen.Dispose();
                    this._outlinePen = null;
                }
            }
            base.Dispose(disposing);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The background brush is not created in the constructor, so the first paint builds it
            // from the current height and BgColor.
            if (this._backBrush == null)
            {
                this.UpdateBackBrush(false, false);
            }
            // Drawing order matters: background first, then the filled bar, then the outline on
            // top so the bar does not cover the border, then the text.
            graphics.FillPath(this._backBrush, this._outline);
            // At Minimum the bar path has zero width, so filling and scrolling are skipped.
            if (this._value != this._minimum)
            {
                // Keeps the brush translation bounded by moving it back one gradient width instead
                // of letting it grow. For example, with width 16 and step 1, the paint that sees
                // offset 17 translates by -15 and resets the offset to 0.
                if (this._offsetX > this._gradientWidth)
                {
                    this._barBrush.TranslateTransform((float)(-(float)this._gradientWidth + this._step), 0f, MatrixOrder.Prepend);
                    this._offsetX = 0;
                }
                else
                {
                    // Every paint that fills the bar shifts the brush by Step, not only
                    // timer-driven paints.
                    this._barBrush.TranslateTransform((float)this._step, 0f, MatrixOrder.Prepend);
                }
                graphics.FillPath(this._barBrush, this._bar);
            }
            graphics.DrawPath(this._outlinePen, this._outline);
            if (!string.IsNullOrEmpty(_message))
            {
                // Drawn at x = 4 and vertically centred using the inherited Font, which is hidden
                // from the designer but still used here.
                graphics.DrawString(_message, Font, Brushes.Black, 4.0f, this.Height / 2 - Font.Height / 2);
            }
        }
        private void OnTimerTick(object sender, EventArgs e)
        {
            // Only advances the scroll offset; the actual brush shift happens in OnPaint.
            if (this._barBrush != null)
            {
                this._offsetX += this._step;
                this.Invalidate();
            }
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Order matters: the background brush is rescaled, then the outline and bar paths are
            // rebuilt for the new ClientRectangle. No invalidate is needed because ResizeRedraw is
            // set.
            this.UpdateBackBrush(true, false);
            this.UpdateOutline();
            this.UpdatePosition(false);
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this._animation && this._timer != null)
            {
                // Pauses the timer while the control is hidden and resumes it when shown, but only
                // if Animation is on.
                this._timer.Enabled = this.Visible;
            }
        }
        [DefaultValue(typeof(string), "")]
        [Category("Appearance")]
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        [DefaultValue(typeof(Color), "100,140,180")]
        [Category("Appearance")]
        public Color BarColorDark
        {
            get
            {
                // Returns the colour without the shared alpha, so the designer sees the plain RGB
                // value.
                return Color.FromArgb(_barColorDark.R, _barColorDark.G, _barColorDark.B);
            }
            set
            {
                // The shared alpha is applied, so the comparison below is against the stored
                // alpha-bearing colour.
                Color barColorDark = Color.FromArgb(this._alpha, value.R, value.G, value.B);
                if (barColorDark != this._barColorDark)
                {
                    this._barColorDark = barColorDark;
                    this.UpdateBarBrush(false, false, true);
                    if (!this._animation)
                    {
                        this.Invalidate();
                    }
                }
            }
        }
        [DefaultValue(typeof(Color), "140,180,220")]
        [Category("Appearance")]
        public Color BarColorLight
        {
            get
            {
                return Color.FromArgb(_barColorLight.R, _barColorLight.G, _barColorLight.B);
            }
            set
            {
                Color barColorLight = Color.FromArgb(this._alpha, value.R, value.G, value.B);
                if (barColorLight != this._barColorLight)
                {
                    this._barColorLight = barColorLight;
                    this.UpdateBarBrush(false, false, true);
                    if (!this._animation)
                    {
                        this.Invalidate();
                    }
                }
            }
        }
        [DefaultValue(typeof(Color), "White")]
        [Category("Appearance")]
        public Color BgColor
        {
            get
            {
                return _bgColor;
            }
            set
            {
                if (value != this._bgColor)
                {
                    this._bgColor = value;
                    // The outline pen colour is derived from BgColor, so it is refreshed along
                    // with the background gradient colours.
                    this.UpdateOutlinePen();
                    this.UpdateBackBrush(false, true);
                    if (!this._animation)
                    {
                        this.Invalidate();
                    }
                }
            }
        }
        [DefaultValue((byte)128)]
        [Category("Appearance")]
        public byte Alpha
        {
            get
            {
                return _alpha;
            }
            set
            {
                if (value != _alpha)
                {
                    this._alpha = value;
                    // Both bar colours are recomposed with the new alpha and the same RGB, then
                    // pushed into the existing brush's blend.
                    _barColorDark = Color.FromArgb(this._alpha, this._barColorDark.R, this._barColorDark.G, this._barColorDark.B);
                    _barColorLight = Color.FromArgb(this._alpha, this._barColorLight.R, this._barColorLight.G, this._barColorLight.B);
                    this.UpdateBarBrush(false, false, true);
                    if (!this._animation)
                    {
                        this.Invalidate();
                    }
                }
            }
        }
        [DefaultValue(16)]
        [Category("Appearance")]
        public int GradientWidth
        {
            get
            {
                return _gradientWidth;
            }
            set
            {
                if (value != _gradientWidth)
                {
                    // Zero is rejected because UpdateBarBrush divides by the previous gradient
                    // size when rescaling.
                    if (value <= 0)
                    {
                        throw new ArgumentException("Must be greater than zero.", "value");
                    }
                    this._gradientWidth = value;
                    // Scales the existing brush by new/old width, so a change from 16 to 32
                    // applies a scale of 2.
                    this.UpdateBarBrush(true, false, false);
                    if (!this._animation)
                    {
                        this.Invalidate();
                    }
                }
            }
        }
        [DefaultValue(45)]
        [Category("Appearance")]
        public int GradientAngle
        {
            get
            {
                return _gradientAngle;
            }
            set
            {
                if (value != this._gradientAngle)
                {
                    this._gradientAngle = value;
                    // Rotates the brush by the difference from the angle already applied, so
                    // changing 45 to 90 adds a 45-degree rotation.
                    this.UpdateBarBrush(false, true, false);
                    if (!this._animation)
                    {
                        this.Invalidate();
                    }
                }
            }
        }
        [DefaultValue(4)]
        [Category("Appearance")]
        public int CornerRadius
        {
            get
            {
                return _cornerRadius;
            }
            set
            {
                if (value != this._cornerRadius)
                {
                    if (value <= 0)
                    {
                        throw new ArgumentException("Must be greater than zero.", "value");
                    }
                    _cornerRadius = value;
                    this.UpdateOutline();
                    // The bar path uses the same radius for its rounded ends, so it is rebuilt as
                    // well. It only forces a repaint when no timer is repainting.
                    this.UpdatePosition(!_animation);
                }
            }
        }
        [DefaultValue(0)]
        [Category("Behavior")]
        public int Minimum
        {
            get
            {
                return _minimum;
            }
            set
            {
                if (value != this._minimum)
                {
                    if (value < 0)
                    {
                        throw new ArgumentException("Must be greater than or equal to zero.", "value");
                    }
                    // Raising Minimum above Maximum drags Maximum up, and Value is clamped up. For
                    // example, with min 0, max 50 and value 10, setting 60 gives min 60, max 60
                    // and value 60.
                    if (this._maximum < value)
                    {
                        this._maximum = value;
                    }
                    this._minimum = value;
                    if (this._value < this._minimum)
                    {
                        this._value = this._minimum;
                    }
                    this.UpdatePosition(!_animation);
                }
            }
        }
        [DefaultValue(100)]
        [Category("Behavior")]
        public int Maximum
        {
            get
            {
                return _maximum;
            }
            set
            {
                if (value != this._maximum)
                {
                    if (value < 0)
                    {
                        throw new ArgumentException("Must be greater than or equal to zero.", "value");
                    }
                    // Mirror of Minimum: lowering Maximum below Minimum drags Minimum down, and
                    // Value is clamped down.
                    if (this._minimum > value)
                    {
                        this._minimum = value;
                    }
                    this._maximum = value;
                    if (this._value > this._maximum)
                    {
                        this._value = this._maximum;
                    }
                    this.UpdatePosition(!_animation);
                }
            }
        }
        [DefaultValue(0)]
        [Category("Behavior")]
        public int Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (value != this._value)
                {
                    // Unlike Minimum and Maximum, Value does not clamp and throws when out of
                    // range.
                    if (value < this._minimum || value > this._maximum)
                    {
                        throw new ArgumentException("Must be between Minimum and Maximum.", "value");
                    }
                    this._value = value;
                    this.UpdatePosition(!_animation);
                }
            }
        }
        public void Increment(int value)
        {
            // Goes through the Value setter, so an increment that leaves the range throws and a
            // negative amount counts down.
            this.Value += value;
        }
        /// <summary>
        /// These overrides keep the inherited behaviour and only hide the members from the property
        /// grid, data binding and code completion.
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }
        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }
        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }
        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
            }
        }
        [Browsable(false)]
        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override RightToLeft RightToLeft
        {
            get
            {
                return base.RightToLeft;
            }
            set
            {
                base.RightToLeft = value;
            }
        }
        [DefaultValue(false)]
        [Category("Animation")]
        public bool Animation
        {
            get
            {
                return _animation;
            }
            set
            {
                this._animation = value;
                // The timer is created lazily the first time Animation becomes true. Turning it
                // off before then creates nothing, and later changes only toggle Enabled.
                if (this._timer == null)
                {
                    if (this._animation)
                    {
                        this._timer = new System.Windows.Forms.Timer();
                        this._timer.Tick += OnTimerTick;
                        this._timer.Interval = this._updateInterval;
                        // It starts only if the control is visible; OnVisibleChanged handles later
                        // visibility changes.
                        this._timer.Enabled = this.Visible;
                    }
                }
                else
                {
                    this._timer.Enabled = this._animation && this.Visible;
                }
            }
        }
        [DefaultValue(25)]
        [Category("Animation")]
        public int UpdateInterval
        {
            get
            {
                return _updateInterval;
            }
            set
            {
                // There is no range check here, and the value is passed straight to an existing
                // timer.
                if (value != this._updateInterval)
                {
                    this._updateInterval = value;
                    if (this._timer != null)
                    {
                        this._timer.Interval = this._updateInterval;
                    }
                }
            }
        }
        [DefaultValue(1)]
        [Category("Animation")]
        public int Step
        {
            get
            {
                return _step;
            }
            set
            {
                // Only zero is rejected; the sign is not checked.
                if (value == 0)
                {
                    throw new ArgumentException("Could not be zero.", "value");
                }
                this._step = value;
            }
        }
        /// <summary>
        /// The three flags select which aspect of an existing brush to update. On first creation
        /// they are ignored and everything is built from the current fields.
        /// </summary>
        private void UpdateBarBrush(bool updateSize, bool updateAngle, bool updateColor)
        {
            if (this._barBrush == null)
            {
                // The brush tile is a gradientWidth square, so the stripe period follows
                // GradientWidth.
                this._barBrush = new LinearGradientBrush(new Rectangle(0, 0, this._gradientWidth, this._gradientWidth), this._barColorDark, this._barColorLight, (float)this._gradientAngle);
                ColorBlend colorBlend = new ColorBlend();
                colorBlend.Positions = new float[] { 0f, 0.5f, 1f };
                // Dark, light, dark at positions 0, 0.5 and 1 makes each tile start and end on the
                // same colour.
                colorBlend.Colors = new Color[] { this._barColorDark, this._barColorLight, this._barColorDark };
                this._barBrush.InterpolationColors = colorBlend;
            }
            else
            {
                if (updateColor)
                {
                    // Only the colours are replaced; the existing blend positions are reused.
                    ColorBlend colorBlend = this._barBrush.InterpolationColors;
                    colorBlend.Colors = new Color[] { this._barColorDark, this._barColorLight, this._barColorDark };
                    this._barBrush.InterpolationColors = colorBlend;
                }
                if (updateSize)
                {
                    // The scale is relative to the size already applied, because transforms
                    // accumulate on the brush.
                    float scale = (float)this._gradientWidth / this._currentGradientSize;
                    this._currentGradientSize = this._gradientWidth;
                    this._barBrush.ScaleTransform(scale, scale);
                }
                if (updateAngle)
                {
                    this._barBrush.RotateTransform((float)this._gradientAngle - this._currentGradientAngle);
                    this._currentGradientAngle = this._gradientAngle;
                }
            }
        }
        /// <summary>
        /// Rebuilds the filled region as a path whose right edge sits at the fraction of the width
        /// given by Value. It repaints only when forceRedraw is set.
        /// </summary>
        private void UpdatePosition(bool forceRedraw)
        {
            if (this._bar == null)
            {
                this._bar = new GraphicsPath();
            }
            else
            {
                this._bar.Reset();
            }
            Rectangle clientRectangle = ClientRectangle;
            int diameter = this._cornerRadius * 2;
            int range = this._maximum - this._minimum;
            // Proportional width with integer division. For example, width 200, min 0, max 100 and
            // value 25 gives 200 * 25 / 100 = 50. When min equals max the range is zero, so the
            // bar spans the full width instead of dividing by zero.
            int barWidth = (range == 0) ? clientRectangle.Width : (clientRectangle.Width * (this._value - this._minimum) / range);
            this._bar.AddArc(clientRectangle.X, clientRectangle.Y, diameter, diameter, 180f, 90f);
            // At Maximum the right end gets the same two rounded corners as the outline. Any other
            // value ends in a straight vertical edge at barWidth.
            if (this._value == this._maximum)
            {
                this._bar.AddArc(barWidth - diameter - 1, clientRectangle.Y, diameter, diameter, -90f, 90f);
                this._bar.AddArc(barWidth - diameter - 1, clientRectangle.Bottom - diameter - 1, diameter, diameter, 0f, 90f);
            }
            else
            {
                // The line connects the top-left arc to the bottom-left arc through the bar's
                // right edge, closing a rectangle with rounded left corners.
                this._bar.AddLine(barWidth, (float)clientRectangle.Y, barWidth, (float)(clientRectangle.Bottom - 1));
            }
            this._bar.AddArc(clientRectangle.X, clientRectangle.Bottom - diameter - 1, diameter, diameter, 90f, 90f);
            this._bar.CloseFigure();
            if (forceRedraw)
            {
                this.Invalidate();
            }
        }
        /// <summary>
        /// Builds the rounded-rectangle border from four corner arcs of radius CornerRadius. The -1
        /// keeps the right and bottom arcs inside the client area.
        /// </summary>
        private void UpdateOutline()
        {
            if (this._outline == null)
            {
                this._outline = new GraphicsPath();
            }
            else
            {
                this._outline.Reset();
            }
            Rectangle clientRectangle = ClientRectangle;
            int diameter = this._cornerRadius * 2;
            this._outline.AddArc(clientRectangle.X, clientRectangle.Y, diameter, diameter, 180f, 90f);
            this._outline.AddArc(clientRectangle.Right - diameter - 1, clientRectangle.Y, diameter, diameter, -90f, 90f);
            this._outline.AddArc(clientRectangle.Right - diameter - 1, clientRectangle.Bottom - diameter - 1, diameter, diameter, 0f, 90f);
            this._outline.AddArc(clientRectangle.X, clientRectangle.Bottom - diameter - 1, diameter, diameter, 90f, 90f);
            this._outline.CloseFigure();
        }
        private void UpdateBackBrush(bool updateSize, bool updateColors)
        {
            // The five gradient colours are computed only when they are needed, that is, when the
            // brush is being created or its colours are changing.
            Color[] colors = (this._backBrush == null || updateColors) ? new Color[]
            {
        Utils.AdjustColor(this._bgColor, -40),
        Utils.AdjustColor(this._bgColor, -10),
        Utils.AdjustColor(this._bgColor, -30),
        this._bgColor,
        Utils.AdjustColor(this._bgColor, -50)
            } : null;
            if (this._backBrush == null)
            {
                // The brush is a square sized to the client height minus one, floored at 1, so a
                // zero-height control still gets a valid rectangle.
                this._currentBackBrushHeight = Math.Max(1, base.ClientSize.Height - 1);
                this._backBrush = new LinearGradientBrush(new Rectangle(0, 0, this._currentBackBrushHeight, this._currentBackBrushHeight), Color.Empty, Color.Empty, LinearGradientMode.Vertical);
                ColorBlend colorBlend = new ColorBlend();
                // These five stops pair with the five adjusted colours above, giving a vertical
                // gradient.
                colorBlend.Positions = new float[]
                {
            0f,
            0.1f,
            0.4f,
            0.9f,
            1f
                };
                colorBlend.Colors = colors;
                this._backBrush.InterpolationColors = colorBlend;
                return;
            }
            if (updateColors)
            {
                ColorBlend colorBlend = this._backBrush.InterpolationColors;
                colorBlend.Colors = colors;
                this._backBrush.InterpolationColors = colorBlend;
            }
            if (updateSize)
            {
                int height = Math.Max(1, base.ClientSize.Height - 1);
                // The scale is relative to the last height. For example, a client height change
                // from 21 to 41 moves the brush height from 20 to 40 and applies a scale of 2.
                float scale = (float)height / this._currentBackBrushHeight;
                this._currentBackBrushHeight = height;
                this._backBrush.ScaleTransform(scale, scale);
            }
        }
        private void UpdateOutlinePen()
        {
            // The colour adjustment grows with the background's brightness. White has brightness
            // 1, so it gets -120, and black gets 0.
            Color color = Utils.AdjustColor(this._bgColor, Convert.ToInt32(-120f * this._bgColor.GetBrightness()));
            if (this._outlinePen == null)
            {
                this._outlinePen = new Pen(color);
                return;
            }
            this._outlinePen.Color = color;
        }
    }
}
