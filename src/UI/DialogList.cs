/*
 * Base dialog made of a header band and a ScrollList filling the rest of the client area. Pointer
 * input is shifted into list coordinates and passed on, key input is passed on as is. The list's
 * selection is copied into SelectedLine and raised again as this dialog's Selected event.
 * Subclasses fill scrollList.ListItems and then set ScrollHeight themselves.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Program;

namespace UI
{
  // Paint only a scroll list
  public class DialogList : Dialog
  {
    private ScrollList _scrollList;
	private int _SelectedLine;

    public ScrollList scrollList
    {
      get { return _scrollList; }
      set { _scrollList = value; }
    }

    public int SelectedLine
    {
      get { return _SelectedLine; }
      set { _SelectedLine = value; }
    }

    public DialogList()
    {
      ScreenFactor = Common.Instance.ScreenFactor;
      Rectangle = Common.Instance.ClientRectangle;
      HasScrollControl = true;

      scrollList = new ScrollList();
      // The list starts below the header, so its height is the client height minus headerHeight.
      scrollList.Rectangle = new Rectangle(0, Common.Instance.headerHeight,
        Common.Instance.ClientRectangle.Width,
        Common.Instance.ClientRectangle.Height - Common.Instance.headerHeight);
      // Rows are 44 units scaled by ScreenFactor, so 88 pixels when ScreenFactor is 2.
      scrollList.ListItemHeight = 44 * ScreenFactor;
      scrollList.ScreenFactor = ScreenFactor;
      scrollList.HighBrush = Common.Instance.HighBrush;
	  scrollList.GrayBrush = Common.Instance.GrayBrush;
      scrollList.Selected += new EventHandler(scrollList_Selected);
    }

    public event EventHandler Selected;
    protected virtual void OnSelected(EventArgs e)
    {
      if (Selected != null)
        Selected(this, e);
    }

    protected void scrollList_Selected(object sender, EventArgs e)
    {
      // SelectedLine is set before the event is raised, so handlers already read the line just
      // chosen.
      SelectedLine = scrollList.SelectedLine;
      OnSelected(e);
    }

    public override void Paint(Graphics g)
    {
      g.Clear(BackColor);
      scrollList.Paint(g);
      // With headerHeight 0 no header is drawn, and the dialog's Text is not shown.
      if (Common.Instance.headerHeight > 0)
      {
        // The header is painted after the list, so it ends up on top of anything drawn into that
        // band.
        g.FillRectangle(Common.Instance.BackBrush, 0, 0,
          Rectangle.Width, Common.Instance.headerHeight);
        g.DrawString(Text, Common.Instance.Font, Common.Instance.HighBrush,
          8 * ScreenFactor, 5 * ScreenFactor);

        g.DrawLine(Common.Instance.Pen, 0, Common.Instance.headerHeight - 1,
          Rectangle.Width, Common.Instance.headerHeight - 1);
      }
    }

    public override void MouseDown(Point p)
    {
      // Points are moved up by headerHeight, so a tap at y = headerHeight + 10 reaches the list as
      // y = 10.
      _scrollList.MouseDown(new Point(p.X, p.Y - Common.Instance.headerHeight));
    }

    public override void MouseMove(Point p)
    {
      _scrollList.MouseMove(new Point(p.X, p.Y - Common.Instance.headerHeight));
    }

    public override void MouseUp(Point p)
    {
      _scrollList.MouseUp(new Point(p.X, p.Y - Common.Instance.headerHeight));
    }

    public override void KeyDown(KeyEventArgs e)
    {
      _scrollList.KeyDown(e);
      // Only KeyDown copies the list's selection back; the other key handlers leave SelectedLine
      // unchanged.
      _SelectedLine = _scrollList.SelectedLine;
    }

    public override void KeyUp(KeyEventArgs e)
    {
      _scrollList.KeyUp(e);
    }

    public override void KeyLeft(KeyEventArgs e)
    {
      _scrollList.KeyLeft(e);
    }

    public override void KeyRight(KeyEventArgs e)
    {
      _scrollList.KeyRight(e);
    }

    public override void Resize(Rectangle r)
    {
      Rectangle = r;
      // Resize applies the same layout as the constructor: the list fills the new width and the
      // height below the header.
      _scrollList.Rectangle = new Rectangle(0, Common.Instance.headerHeight,
        r.Width, r.Height - Common.Instance.headerHeight);
    }

  }
}
