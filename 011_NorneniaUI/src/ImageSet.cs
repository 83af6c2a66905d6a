using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace Nornenia.UI
{
	/// <summary>
	/// 背景图片组
	/// </summary>
	[ToolboxBitmap(typeof(ImageList))]
	public class ImageSet : Component
	{
		#region Image Collection
		/// <summary>
		/// Image集合
		/// </summary>
		[Editor("System.Windows.Forms.Design.ImageCollectionEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
		public class ImageCollection : CollectionBase, IDisposable
		{
			/// <summary>
			/// Gets a value indicating whether the <see cref="T:System.Collections.IList" /> is read-only.
			/// </summary>
			public bool IsReadOnly
			{
				get { return base.InnerList.IsReadOnly; }
			}

			/// <summary>
			/// Gets or sets the <see cref="T:System.Drawing.Image" /> at the specified index.
			/// </summary>
			public Image this[int index]
			{
				get {	return (Image) base.InnerList[index]; }
				set {	base.InnerList[index] = value; }
			}

			/// <summary>
			/// Inserts an item to the <see cref="T:System.Collections.IList" /> at the specified index.
			/// </summary>
			/// <param name="index">The zero-based index at which value should be inserted.</param>
			/// <param name="image">The <see cref="T:System.Drawing.Image" /> to insert into the <see cref="T:System.Collections.IList" />.</param>
			public void Insert(int index, Image image)
			{
				base.InnerList.Insert(index, image);
			}

			/// <summary>
			/// Removes the first occurrence of a specific object from the <see cref="T:System.Collections.IList" />.
			/// </summary>
			/// <param name="image">The <see cref="T:System.Drawing.Image" /> to remove from the <see cref="T:System.Collections.IList" />.</param>
			public void Remove(Image image)
			{
				base.InnerList.Remove(image);
			}

			/// <summary>
			/// Determines whether the <see cref="T:System.Collections.IList" /> contains a specific image.
			/// </summary>
			/// <param name="image">The image which search for in the <see cref="T:System.Collections.IList" />.</param>
			public bool Contains(Image image)
			{
				return base.InnerList.Contains(image);
			}

			/// <summary>
			/// Determines the index of a specific image in the <see cref="T:System.Collections.IList" />.
			/// </summary>
			/// <param name="image">The image which search for in the <see cref="T:System.Collections.IList" />.</param>
			public int IndexOf(Image image)
			{
				return base.InnerList.IndexOf(image);
			}

			/// <summary>
			/// Adds an item to the <see cref="T:System.Collections.IList" />.
			/// </summary>
			/// <param name="image">The <see cref="T:System.Drawing.Image" /> to add to the <see cref="T:System.Collections.IList" />.</param>
			public int Add(Image image)
			{
				return base.InnerList.Add(image);
			}
            
			/// <summary>
			/// Adds a range of items.
			/// </summary>
			public void AddRange(Image[] pages)
			{
				base.InnerList.AddRange(pages);
			}

			/// <summary>
			/// Gets a value indicating whether the <see cref="T:System.Collections.IList" /> has a fixed size.
			/// </summary>
			public bool IsFixedSize
			{
				get { return base.InnerList.IsFixedSize; }
			}

			/// <summary>
			/// Gets a value indicating whether access to the <see cref="T:System.Collections.IList" /> is synchronized (thread-safe).
			/// </summary>
			public bool IsSynchronized
			{
				get { return base.InnerList.IsSynchronized; }
			}

			/// <summary>
			/// Copies the elements of the <see cref="T:System.Collections.ICollection" /> to an <see cref="T:System.Array" />, starting at a particular <see cref="T:System.Array" /> index.
			/// </summary>
			/// <param name="array">The one-dimensional <see cref="T:System.Array" /> that is the destination of the elements copied from <see cref="T:System.Collections.ICollection" />. The <see cref="T:System.Array" />  must have zero-based indexing.</param>
			/// <param name="index">The zero-based index in <paramref name="array" /> at which copying begins.</param>
			public void CopyTo(Array array, int index)
			{
				base.InnerList.CopyTo(array, index);
			}

			/// <summary>
			/// Gets an object that can be used to synchronize access to the <see cref="T:System.Collections.ICollection" />.
			/// </summary>
			public object SyncRoot
			{
				get { return base.InnerList.SyncRoot; }
			}
			#region IDisposable Members
			/// <summary>
			/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
			/// </summary>
			public void Dispose()
			{
				// 释放资源
				//
				for (int i = 0; i < this.Count; i++)
				{
					// Disposes every image and clears the list, so the collection is empty
					// afterwards.
					if (this[i] != null)
					{
						this[i].Dispose();
						this[i] = null;
					}
				}

				Clear();
			}
			#endregion
		}
		#endregion

		private ImageCollection _images;

		private ImageAttributes _imageAttributes;

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="container">将该组件添加到的 IContainer。</param>
		public ImageSet(IContainer container)
			: this()
		{
			container.Add(this);
		}

		private Size _imageSize = SystemInformation.SmallIconSize;

		/// <summary>
		/// 构造函数
		/// </summary>
		public ImageSet()
		{
			_images = new ImageCollection();
		}

		/// <summary>
		/// 释放对象
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Images held by the collection are owned by this component and disposed with it.
			base.Dispose (disposing);

			// Invoked by user dispose
			//
			if (disposing)
			{
				// 释放集合
				_images.Dispose();

				if (_imageAttributes != null)
				{
					_imageAttributes.Dispose();
					_imageAttributes = null;
				}
			}
		}

		/// <summary>
		/// 背景图片集合
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ImageCollection Images
		{
			get { return _images; }
		}

		/// <summary>
		/// 获取或设置图片组里的图片大小
		/// </summary>
		public Size ImageSize
		{
			get { return _imageSize; }
			set { _imageSize = value; }
		}

		/// <summary>
		/// 指定索引位置的背景图片
		/// </summary>
		public Image this[int index]
		{
			get { return _images[index]; }
		}

		/// <summary>
		/// Convert to .net framework image list
		/// </summary>
		public ImageList ToImageList()
		{
			// Create .net image list
			ImageList imageList = new ImageList();
			// ImageList resizes images to ImageSize when adding, which defaults to the system
			// small icon size.
			imageList.ImageSize = _imageSize;
			
			for (int i = 0; i < _images.Count; i++)
			{
				imageList.Images.Add(_images[i]);
			}

			return imageList;
		}

		/// <summary>
		/// Draw image at bound rect
		/// </summary>
		public void Draw(Graphics g, int x, int y, int imageIndex, bool shadow)
		{
			// The rectangle takes ImageSize, not the image's own size.
			Draw(g, new Rectangle(x, y, _imageSize.Width, _imageSize.Height), imageIndex, shadow);
		}

		/// <summary>
		/// Draw image at bound rect
		/// </summary>
		public void Draw(Graphics g, Rectangle rect, int imageIndex, bool shadow)
		{
			if (shadow)
			{
				// Shadow is drawn one pixel down-right; the later offset of -2 moves the real
				// image one pixel up-left, so the image ends two pixels from its shadow and both
				// are shifted from the given rect.
				rect.Offset(1, 1);
				// The source area takes rect's size in pixels, so images larger than rect are
				// cropped in the shadow while the main draw scales.
				g.DrawImage(_images[imageIndex], rect, 0, 0, rect.Width, rect.Height, GraphicsUnit.Pixel, ImageAttributes);
				rect.Offset(-2, -2);
			}

			g.DrawImage(_images[imageIndex], rect);
		}

		/// <summary>
		/// The colormatrix for draw shadow
		/// </summary>
		private ImageAttributes ImageAttributes
		{
			get
			{
				if (_imageAttributes == null)
				{
					_imageAttributes = new ImageAttributes();
					ColorMatrix cm = new ColorMatrix();
					// Zeroed colour rows turn every pixel black and alpha is cut to a quarter,
					// giving a faint dark silhouette.
					cm.Matrix00 = 0f;
					cm.Matrix11 = 0f;
					cm.Matrix22 = 0f;
					cm.Matrix33 = 0.25f;
					cm.Matrix44 = 0f;

					_imageAttributes.SetColorMatrix(cm);
				}

				return _imageAttributes;
			}
		}
	}
}
