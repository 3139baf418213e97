/*
 * A combo box that draws each entry as an image from an ImageList followed by its text.
 * SetImageList fills the list with a blank entry, then one entry per image key that records that
 * image's index. SelectedImageIndex converts between the selected entry and an image index.
 * OnDrawItem needs the list to be set before any entry with an image is drawn.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ToolManager
{
	internal class ImageCombo : ComboBox
	{
		protected ImageList _imageList;

		internal void SetImageList(ImageList imgList)
		{
			_imageList = imgList;
			base.Items.Clear();
			// The first entry has no image, so image index -1 selects it.
			base.Items.Add(new ImageComboItem(string.Empty, -1));
			foreach(string key in _imageList.Images.Keys)
				base.Items.Add(new ImageComboItem(key, _imageList.Images.IndexOfKey(key)));
		}

		public ImageCombo()
		{	
			// 
			// ImageCombo
			// 
			base.DrawMode = DrawMode.OwnerDrawFixed;
		}

		internal int SelectedImageIndex
		{
			get
			{
				if (base.SelectedIndex == -1 || base.Items[this.SelectedIndex] == null)
					return -1;

				return ((ImageComboItem)base.Items[this.SelectedIndex]).ImageIndex;
			}
			set
			{
				// Entries are matched by image index. The first entry that matches is selected.
				for (int index = 0; index < base.Items.Count; index++)
				{
					ImageComboItem comboItem = (ImageComboItem)base.Items[index];
					if (comboItem.ImageIndex == value)
					{
						base.SelectedIndex = index;
						return;
					}
					base.SelectedIndex = -1;
				}
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs ea)
		{
			ea.DrawBackground();
			ea.DrawFocusRectangle();
			// Index is -1 when the edit area is drawn with nothing selected.
			if (ea.Index != -1)
			{
				ImageComboItem item = ((ImageComboItem)base.Items[ea.Index]);
				SolidBrush brush = new SolidBrush(ea.ForeColor);
				if (item.ImageIndex != -1)
				{
					_imageList.Draw(ea.Graphics, ea.Bounds.Left, ea.Bounds.Top, item.ImageIndex);
					// The text starts after the image width, so the image and text do not overlap.
					ea.Graphics.DrawString(item.Text, ea.Font, brush, ea.Bounds.Left + _imageList.ImageSize.Width, ea.Bounds.Top);
				}
				else
				{
					ea.Graphics.DrawString(item.Text, ea.Font, brush, ea.Bounds.Left, ea.Bounds.Top);
				}
				brush.Dispose();
			}
			base.OnDrawItem(ea);
		}
	}

	internal class ImageComboItem
	{
		protected string	_text;
		protected int		_imageIndex;

		internal ImageComboItem(string text, int imageIndex)
		{
			_text = text;
			_imageIndex = imageIndex;
		}

		internal string Text
		{
			get {return _text;}
			set {_text = value;}
		}

		internal int ImageIndex
		{
			get {return _imageIndex;}
			set {_imageIndex = value;}
		}

		/// <summary>
		/// The combo box uses this text for each entry, for example when it shows the selected
		/// entry.
		/// </summary>
		public override string ToString()
		{
			return _text;
		}
	}
}
