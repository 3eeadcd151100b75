using System;
using System.Drawing;
using System.Windows.Forms;

namespace UI
{
  // A text panel below the header that scrolls within its content by dragging and Up/Down.
  public class ScrollPanel : Control
  {
    private int _ScrollTop;
    private int _ScrollHeight;

    public ScrollPanel()
    {
      ScreenFactor = Program.Common.Instance.ScreenFactor;
      Rectangle r = Program.Common.Instance.ClientRectangle;
      int header = Program.Common.Instance.headerHeight;
      Rectangle = new Rectangle(r.Left, r.Top + header, r.Width, r.Height - header);
      _ScrollHeight = Rectangle.Height;
    }

    /// <summary>
    /// 0 or less: how far the content is moved up.
    /// </summary>
    public int ScrollTop
    {
      get { return _ScrollTop; }
      set { _ScrollTop = Math.Max(Math.Min(0, Rectangle.Height - ScrollHeight), Math.Min(0, value)); }
    }

    public int ScrollHeight
    {
      get { return _ScrollHeight; }
      set { _ScrollHeight = value; }
    }

    /// <summary>
    /// Makes the content as tall as nAbove pixels plus strText wrapped in the panel's text box
    /// (inset by 8 units each side), so its last line can be scrolled to.
    /// </summary>
    protected void FitText(string strText, int nAbove)
    {
      using (Bitmap b = new Bitmap(1, 1))
      using (Graphics g = Graphics.FromImage(b))
      {
        SizeF size = g.MeasureString(strText, Program.Common.Instance.Font, Rectangle.Width - 16 * ScreenFactor);
        ScrollHeight = nAbove + (int)Math.Ceiling(size.Height) + 24 * ScreenFactor;
      }
    }

    public override void MouseDown(Point p)
    {
      PressStart(p, ScrollTop);
    }

    public override void MouseMove(Point p)
    {
      ScrollTop = PressMove(p, ScrollTop);
    }

    public override void MouseUp(Point p)
    {
      PressEnd();
    }

    public override void KeyDown(KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Up)
        ScrollTop = ScrollTop + 20 * ScreenFactor;
      else if (e.KeyCode == Keys.Down)
        ScrollTop = ScrollTop - 20 * ScreenFactor;
    }
  }
}
