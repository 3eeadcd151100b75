/*
 * Draws a full-screen dialog made of one ScrollPanel under a header strip holding an optional
 * image and the title, and forwards pointer and key-down input to that panel. detailScrollPanel
 * must be assigned, as Team does in its constructor, before the first paint or input.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Program;

namespace UI
{
  // Paint only a scroll panel below the header, with an optional 40x20 image in the header
  public class DialogPanel : Dialog
  {
    private ScrollPanel _detailScrollPanel;
    private Bitmap image;

    public ScrollPanel detailScrollPanel
    {
      get { return _detailScrollPanel; }
      set { _detailScrollPanel = value; }
    }

    public DialogPanel()
    {
      // Read from Common, so MainForm must have set ScreenFactor before any panel dialog is built.
      ScreenFactor = Common.Instance.ScreenFactor;
      Rectangle = Common.Instance.ClientRectangle;
      HasScrollControl = true;
    }

    /// <summary>
    /// "" shows no image.
    /// </summary>
    public void setImage(string strImage)
    {
      image = (strImage == "") ? null : Common.Instance.LoadBitmap(strImage, 40, 20);
    }

    public override void Paint(Graphics g)
    {
      // Panel first and header after, so scrolled text passes under the header.
      g.Clear(BackColor);
      detailScrollPanel.Paint(g);

      g.FillRectangle(Common.Instance.BackBrush, 0, 0, Rectangle.Width, Common.Instance.headerHeight);
      int nTextLeft = 8 * ScreenFactor;
      if (image != null)
      {
        g.DrawImage(image, nTextLeft, (Common.Instance.headerHeight - image.Height) / 2);
        // With ScreenFactor 1 and a 40-wide image the title starts at 8 + 40 + 6 = 54.
        nTextLeft += image.Width + 6 * ScreenFactor;
      }
      g.DrawString(Common.Instance.TruncateOneLine(g, Text, Common.Instance.Font, Rectangle.Width - nTextLeft),
        Common.Instance.Font, Common.Instance.HighBrush, nTextLeft, 5 * ScreenFactor);
      g.DrawLine(Common.Instance.Pen, 0, Common.Instance.headerHeight - 1,
        Rectangle.Width, Common.Instance.headerHeight - 1);
    }

    public override void MouseDown(Point p)
    {
      detailScrollPanel.MouseDown(p);
    }

    public override void MouseMove(Point p)
    {
      detailScrollPanel.MouseMove(p);
    }

    public override void MouseUp(Point p)
    {
      detailScrollPanel.MouseUp(p);
    }

    public override void KeyDown(KeyEventArgs e)
    {
      detailScrollPanel.KeyDown(e);
    }
  }
}
