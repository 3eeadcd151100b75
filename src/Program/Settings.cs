/*
 * Top-level settings menu with two entries, language and sensitivity, each drawn as an icon plus a
 * localised label. Each item loads its icon once, and the colour of the icon's top-left pixel is
 * made transparent through a colour key. All visible text, including the dialog title, is looked
 * up during Paint, so it reflects whichever language is current at drawing time.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using UI;

namespace Program
{
	public class Settings : DialogList
	{
		public Settings()
		{
			scrollList.ListItems.Add(new SettingsDialogLanguage());
			scrollList.ListItems.Add(new SettingsDialogUISensitivity());

			scrollList.ScrollHeight = scrollList.ListItemHeight * scrollList.ListItems.Count;

			Common.Instance.MainForm.menuItemNothing(this, Dialog.MenuItem.right);
			Common.Instance.MainForm.menuItemBack(this, Dialog.MenuItem.left);
		}

		public override void Paint(Graphics g)
		{
			// The title is set on every paint rather than in the constructor, so a language change
			// shows here at the next repaint.
			this.Text = Common.Instance.Language.getString("strSettings");
			base.Paint(g);
		}
	}

	public class SettingsDialogLanguage : ScrollListItem
	{
		Bitmap image;
		ImageAttributes attr;

		public SettingsDialogLanguage()
		{
			image = Common.Instance.LoadBitmap("language", 32, 32);
			attr = new ImageAttributes();
			// The low and high colour-key bounds are the same top-left pixel colour, so only that
			// exact colour becomes transparent.
			attr.SetColorKey(image.GetPixel(0, 0), image.GetPixel(0, 0));
		}

		public override void Paint(Graphics g) 
		{
			// The icon is drawn at its own size, 8*ScreenFactor from the left and centred
			// vertically in the row.
			g.DrawImage(
				image, 
				new Rectangle(Rectangle.Left + 8 * ScreenFactor, Rectangle.Top + (Rectangle.Height - image.Height) / 2, image.Width, image.Height),
				0, 
				0, 
				image.Width, 
				image.Height, 
				GraphicsUnit.Pixel, 
				attr
			); 

			OneStringStyle(g, Common.Instance.Language.getString("strLanguage"));
		}
	}

	public class SettingsDialogUISensitivity : ScrollListItem
	{
		Bitmap image;
		ImageAttributes attr;

		public SettingsDialogUISensitivity()
		{
			image = Common.Instance.LoadBitmap("sensitivity", 32, 32);
			attr = new ImageAttributes();
			attr.SetColorKey(image.GetPixel(0, 0), image.GetPixel(0, 0));
		}

		public override void Paint(Graphics g) 
		{
			g.DrawImage(
				image, 
				new Rectangle(Rectangle.Left + 8 * ScreenFactor, Rectangle.Top + (Rectangle.Height - image.Height) / 2, image.Width, image.Height),
				0, 
				0, 
				image.Width, 
				image.Height, 
				GraphicsUnit.Pixel, 
				attr
			); 

			OneStringStyle(g, Common.Instance.Language.getString("strSensitivity"));
		}
	}
}
