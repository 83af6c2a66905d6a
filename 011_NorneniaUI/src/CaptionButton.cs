using System.Drawing;

namespace Nornenia.UI
{
	/// <summary>
	/// Holds one image per button state; any of them may be null, and then nothing is drawn for
	/// that state.
	/// </summary>
	internal class CaptionButtonAppearance
	{
		private Image _imageNormal;
		private Image _imageActive;
		private Image _imageHover;
		private Image _imageDisabled;

		public Image ImageNormal
		{
			get { return _imageNormal; }
			set
			{
				_imageNormal = value;
			}
		}

		public Image ImageActive
		{
			get { return _imageActive; }
			set
			{
				_imageActive = value;
			}
		}

		public Image ImageHover
		{
			get { return _imageHover; }
			set
			{
				_imageHover = value;
			}
		}

		public Image ImageDisabled
		{
			get { return _imageDisabled; }
			set
			{
				_imageDisabled = value;
			}
		}
	}

	internal class CaptionButton
	{
		#region Constructor and Fields

		private Rectangle _bounds;
		private CaptionButtonAppearance _appearance;
		private CaptionButtonState _state;
		/// <summary>
		/// Remembered so the owner can tell which system command a click on this button should
		/// send.
		/// </summary>
		private User32.SysCommand _command;
		private string _text;
		private bool _visible = true;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="command">SysCommand</param>
		public CaptionButton(User32.SysCommand command)
		{
			_command = command;
		}

		/// <summary>
		/// Button visual appearance
		/// </summary>
		public CaptionButtonAppearance Appearance
		{
			// Created on first access, so reading Appearance never returns null unless null was
			// assigned through the setter.
			get 
			{
				if (_appearance == null)
				{
					_appearance = new CaptionButtonAppearance();
				}
				return _appearance;
			}
			set { _appearance = value; }
		}

		/// <summary>
		/// The SysCommand associated with this button
		/// </summary>
		public User32.SysCommand SysCommand
		{
			get { return _command; }
		}

		/// <summary>
		/// Gets or sets the button state.
		/// </summary>
		public CaptionButtonState State
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// The bounds of the button within the caption.
		/// </summary>
		public Rectangle Bounds
		{
			get { return _bounds; }
			set { _bounds = value;}
		}

		/// <summary>
		/// Gets or sets a value determining if this button is visible
		/// </summary>
		public bool Visible
		{
			get { return _visible; }
			set { _visible = value; }
		}

		/// <summary>
		/// The text of the caption button
		/// </summary>
		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		#endregion

		/// <summary>
		/// Offsets the button horizontally and vertically
		/// </summary>
		/// <param name="dx">Horizontal offset</param>
		/// <param name="dy">Vertical offset</param>
		public void Offset(int dx, int dy)
		{
			// Bounds is a struct field, so it is moved in place here; offsetting the value
			// returned by the Bounds property would only change a copy.
			_bounds.Offset(dx, dy);
		}

		/// <summary>
		/// Each image is stretched to fill Bounds. A hidden button, or a state with no image,
		/// leaves that area as it was.
		/// </summary>
		public static void Draw(Graphics g, CaptionButton button)
		{
			if (!button.Visible)
			{
				return;
			}

			switch (button.State)
			{
				case CaptionButtonState.Normal:
					if (button.Appearance.ImageNormal != null)
					{
						g.DrawImage(button.Appearance.ImageNormal, button.Bounds);
					}
					break;

				case CaptionButtonState.Active:
					if (button.Appearance.ImageActive != null)
					{
						g.DrawImage(button.Appearance.ImageActive, button.Bounds);
					}
					break;

				case CaptionButtonState.Hover:
					if (button.Appearance.ImageHover != null)
					{
						g.DrawImage(button.Appearance.ImageHover, button.Bounds);
					}
					break;

				case CaptionButtonState.Disabled:
					if (button.Appearance.ImageDisabled != null)
					{
						g.DrawImage(button.Appearance.ImageDisabled, button.Bounds);
					}
					break;
			}
		}
	}

}
