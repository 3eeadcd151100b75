using System;
using System.Drawing;
using System.Windows.Forms;

namespace UI
{
  // Base of everything drawn: a rectangle, painting, pointer and keys.
  public class Control
  {
    private Rectangle _Rectangle;
    private int _ScreenFactor = 1;
    private bool pressed;
    private bool dragging;
    private int pressY;
    private int pressScrollTop;

    public Rectangle Rectangle
    {
      get { return _Rectangle; }
      set { _Rectangle = value; }
    }

    public int ScreenFactor
    {
      get { return _ScreenFactor; }
      set { _ScreenFactor = value; }
    }

    /// <summary>
    /// How far a pointer must move before a press becomes a scroll: High sensitivity (1) reacts
    /// to 4 units, Default (0) to 8 and Low (-1) to 12, scaled by ScreenFactor.
    /// </summary>
    protected int DragThreshold
    {
      get { return (8 - 4 * Program.Common.Instance.UISensitivity) * ScreenFactor; }
    }

    // A press becomes a drag once the pointer has moved further than DragThreshold; a press that
    // never did is a tap.
    protected void PressStart(Point p, int nScrollTop)
    {
      pressed = true;
      dragging = false;
      pressY = p.Y;
      pressScrollTop = nScrollTop;
    }

    /// <summary>
    /// Returns the scroll top that follows the pointer while dragging, else nScrollTop.
    /// </summary>
    protected int PressMove(Point p, int nScrollTop)
    {
      if (pressed && Math.Abs(p.Y - pressY) > DragThreshold)
        dragging = true;
      return (pressed && dragging) ? pressScrollTop + p.Y - pressY : nScrollTop;
    }

    /// <summary>
    /// Ends the press; true when it was a tap.
    /// </summary>
    protected bool PressEnd()
    {
      bool tap = pressed && !dragging;
      pressed = false;
      return tap;
    }

    public virtual void Paint(Graphics g)
    {
    }

    public virtual void MouseDown(Point p)
    {
    }

    public virtual void MouseMove(Point p)
    {
    }

    public virtual void MouseUp(Point p)
    {
    }

    public virtual void KeyDown(KeyEventArgs e)
    {
    }

    public virtual void KeyUp(KeyEventArgs e)
    {
    }

    public virtual void KeyLeft(KeyEventArgs e)
    {
    }

    public virtual void KeyRight(KeyEventArgs e)
    {
    }

    public virtual void Resize(Rectangle r)
    {
      Rectangle = r;
    }
  }
}
