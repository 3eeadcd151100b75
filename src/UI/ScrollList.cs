/*
 * Holds a list of rows, draws the ones in view, and reports a choice by raising Selected. Paint
 * places row i at Rectangle.Top + ScrollTop + i * ListItemHeight. It gives each drawn row its
 * rectangle and its selected flag before the row paints itself. MouseDown and MouseMove move
 * ScrollTop through PressStart and PressMove. MouseUp counts as a tap only when PressEnd returns
 * true. ScrollTop and SelectedLine share one rule: setting the line scrolls it into view through
 * the clamping ScrollTop setter, so ListItemHeight and ScrollHeight must be set before either is
 * used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace UI
{
  // A list of rows of equal height that scrolls by dragging and selects by tap or Enter.
  public class ScrollList : Control
  {
    private List<ScrollListItem> _ListItems = new List<ScrollListItem>();
    private int _ListItemHeight;
    private int _ScrollHeight;
    private int _ScrollTop;
    private int _SelectedLine;
    private Brush _HighBrush;
    private Brush _GrayBrush;

    public List<ScrollListItem> ListItems
    {
      get { return _ListItems; }
    }

    public int ListItemHeight
    {
      get { return _ListItemHeight; }
      set { _ListItemHeight = value; }
    }

    public int ScrollHeight
    {
      get { return _ScrollHeight; }
      set { _ScrollHeight = value; }
    }

    /// <summary>
    /// 0 or less: how far the rows are moved up.
    /// </summary>
    public int ScrollTop
    {
      get { return _ScrollTop; }
      // Clamps between a lower bound of Rectangle.Height - ScrollHeight (or 0 when the content
      // fits) and 0. With a height of 296 and a ScrollHeight of 352, the bound is -56: setting
      // -100 gives -56, and setting 10 gives 0.
      set { _ScrollTop = Math.Max(Math.Min(0, Rectangle.Height - ScrollHeight), Math.Min(0, value)); }
    }

    /// <summary>
    /// Setting the line also scrolls it into view.
    /// </summary>
    public int SelectedLine
    {
      get { return _SelectedLine; }
      set
      {
        _SelectedLine = value;
        int top = value * ListItemHeight;
        if (top + ScrollTop < 0)
          ScrollTop = -top;
        else if (top + ListItemHeight + ScrollTop > Rectangle.Height)
          ScrollTop = Rectangle.Height - top - ListItemHeight;
      }
    }

    public Brush HighBrush
    {
      get { return _HighBrush; }
      set { _HighBrush = value; }
    }

    public Brush GrayBrush
    {
      get { return _GrayBrush; }
      set { _GrayBrush = value; }
    }

    public event EventHandler Selected;

    public override void Paint(Graphics g)
    {
      for (int i = 0; i < ListItems.Count; i++)
      {
        Rectangle r = new Rectangle(Rectangle.Left, Rectangle.Top + ScrollTop + i * ListItemHeight,
          Rectangle.Width, ListItemHeight);
        // Rows wholly outside the list are skipped, so they keep whatever Rectangle and Selected
        // they had from an earlier paint.
        if (r.Bottom < Rectangle.Top || r.Top > Rectangle.Bottom)
          continue;
        ListItems[i].Rectangle = r;
        ListItems[i].Selected = (i == SelectedLine);
        if (ListItems[i].Selected)
          g.FillRectangle(HighBrush, r);
        ListItems[i].Paint(g);
        // Draws a 1-pixel separator on the bottom line of each drawn row, over any highlight.
        g.FillRectangle(GrayBrush, r.Left, r.Bottom - 1, r.Width, 1);
      }
    }

    // Points are relative to the list's own top.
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
      // A press that PressEnd treats as a drag selects nothing, and neither does a release above
      // the list's top.
      if (!PressEnd() || p.Y < 0)
        return;
      // Both p.Y and -ScrollTop are 0 or more here, so line is never negative. Example: p.Y 100
      // with ScrollTop -56 and a row height of 44 gives 156 / 44 = 3.
      int line = (p.Y - ScrollTop) / ListItemHeight;
      if (line < ListItems.Count)
      {
        SelectedLine = line;
        OnSelected();
      }
    }

    public override void KeyDown(KeyEventArgs e)
    {
      // Up and Down stop at the first and last rows. Enter raises Selected for the current line
      // without changing it, and only when there are rows.
      if (e.KeyCode == Keys.Up && SelectedLine > 0)
        SelectedLine = SelectedLine - 1;
      else if (e.KeyCode == Keys.Down && SelectedLine < ListItems.Count - 1)
        SelectedLine = SelectedLine + 1;
      else if (e.KeyCode == Keys.Enter && ListItems.Count > 0)
        OnSelected();
    }

    private void OnSelected()
    {
      // Skips raising the event when nothing is subscribed.
      if (Selected != null)
        Selected(this, EventArgs.Empty);
    }
  }
}
