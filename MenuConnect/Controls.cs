using System;
using System.Drawing;
using System.Windows.Forms;

namespace MenuConnect
{
	/// <summary>
	/// ListView without flicker: painted through a back buffer. DisplayText holds the label the
	/// owner draw code writes under tile i (a page or a category holds at most 64 tiles).
	/// </summary>
	public class ListViewNF : ListView
	{
		public string[] DisplayText = new string[64];

		private Size szTileSize;

		public ListViewNF()
		{
			this.DoubleBuffered = true;
		}

		/// <summary>
		/// Mono lays tiles TileSize plus 4 x 22 apart and fills a line only up to the width less a scroll
		/// bar's (16): it is given a tile 6 x 22 smaller, so tiles lie TileSize apart (2 narrower) and a
		/// page's lines and rows fit as under Windows.
		/// </summary>
		public new Size TileSize
		{
			get { return szTileSize; }
			set { szTileSize = value; base.TileSize = (null == Type.GetType("Mono.Runtime")) ? value : new Size(value.Width - 6, value.Height - 22); }
		}

		/// <summary>
		/// Mono repaints only the icon of an item whose selection changes, not the name drawn under it nor
		/// the names a move swaps: the whole list is repainted.
		/// </summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			Invalidate();
		}
	}

	/// <summary>
	/// GroupBox showing an image (imgImage) in front of its caption.
	/// </summary>
	public class ImageGroupBox : GroupBox
	{
		public Image imgImage;

		public ImageGroupBox()
		{
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		public Image Image
		{
			get { return imgImage; }
			set { imgImage = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Size szText;
			int nCaptionHeight;

			if (null == imgImage)
			{
				base.OnPaint(e);
				return;
			}
			szText = TextRenderer.MeasureText(this.Text, this.Font);
			nCaptionHeight = Math.Max(imgImage.Height, szText.Height);
			e.Graphics.Clear(this.BackColor);
			// Frame from the middle of the caption down, the caption on a gap in its top line.
			ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(0, nCaptionHeight / 2, this.Width, this.Height - nCaptionHeight / 2), Border3DStyle.Etched);
			using (SolidBrush objBrush = new SolidBrush(this.BackColor))
			{
				e.Graphics.FillRectangle(objBrush, 6, 0, imgImage.Width + szText.Width + 6, nCaptionHeight);
			}
			e.Graphics.DrawImage(imgImage, 8, (nCaptionHeight - imgImage.Height) / 2, imgImage.Width, imgImage.Height);
			TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Point(10 + imgImage.Width, (nCaptionHeight - szText.Height) / 2),
				this.Enabled ? this.ForeColor : SystemColors.GrayText);
		}
	}

	/// <summary>
	/// TextBox for oven texts, whose line breaks are single '\n' characters.
	/// </summary>
	public class CustomTextBox : TextBox
	{
		public void vSetText(string szText)
		{
			this.Text = (null == szText) ? "" : szText.Replace("\r\n", "\n").Replace("\n", "\r\n");
		}

		public string szGetText()
		{
			return this.Text.Replace("\r\n", "\n");
		}
	}

	/// <summary>
	/// Separator line in LineColor across the middle of the control.
	/// </summary>
	public class LineControl : Control
	{
		private Color cLineColor = SystemColors.ControlDark;

		public LineControl()
		{
			this.SetStyle(ControlStyles.ResizeRedraw, true);
		}

		public Color LineColor
		{
			get { return cLineColor; }
			set { cLineColor = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Pen objPen = new Pen(cLineColor))
			{
				if (this.Width >= this.Height)
					e.Graphics.DrawLine(objPen, 0, this.Height / 2, this.Width, this.Height / 2);
				else
					e.Graphics.DrawLine(objPen, this.Width / 2, 0, this.Width / 2, this.Height);
			}
		}
	}

	public class FlickerFreePanel : Panel
	{
		public FlickerFreePanel()
		{
			this.DoubleBuffered = true;
		}
	}

	public class FlickerFreeUserControl : UserControl
	{
		public FlickerFreeUserControl()
		{
			this.DoubleBuffered = true;
		}
	}

	/// <summary>
	/// Owner-drawn ComboBox showing image i of ComboBoxImageList in front of item i.
	/// </summary>
	public class ImageComboBox : ComboBox
	{
		public ImageList ComboBoxImageList;

		public ImageComboBox()
		{
			this.DrawMode = DrawMode.OwnerDrawFixed;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			int nTextX = e.Bounds.Left;

			e.DrawBackground();
			if (e.Index >= 0)
			{
				if ((null != ComboBoxImageList) && (e.Index < ComboBoxImageList.Images.Count))
				{
					ComboBoxImageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top + (e.Bounds.Height - ComboBoxImageList.ImageSize.Height) / 2, e.Index);
					nTextX = nTextX + ComboBoxImageList.ImageSize.Width + 4;
				}
				TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), e.Font,
					new Rectangle(nTextX, e.Bounds.Top, e.Bounds.Right - nTextX, e.Bounds.Height), e.ForeColor,
					TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}
}
