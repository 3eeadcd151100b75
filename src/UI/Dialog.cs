using System;
using System.Drawing;

namespace UI
{
  // One screen: a title, a background and the two soft keys below it.
  public class Dialog : Control
  {
    public enum MenuItem
    {
      left,
      right
    }

    private string _Text = "";
    private Color _BackColor = Color.White;
    private bool _HasScrollControl;
    private string[] menuTextKey = new string[] { "", "" };
    private MenuAction[] menuAction = new MenuAction[2];

    public string Text
    {
      get { return _Text; }
      set { _Text = value; }
    }

    public Color BackColor
    {
      get { return _BackColor; }
      set { _BackColor = value; }
    }

    public bool HasScrollControl
    {
      get { return _HasScrollControl; }
      set { _HasScrollControl = value; }
    }

    /// <summary>
    /// Sets a soft key: the resource key of its text, so that it follows the language, and its
    /// action; "" with a null action leaves the key blank.
    /// </summary>
    public void SetMenu(MenuItem item, string strTextKey, MenuAction action)
    {
      menuTextKey[(int)item] = strTextKey;
      menuAction[(int)item] = action;
    }

    public string MenuTextKey(MenuItem item)
    {
      return menuTextKey[(int)item];
    }

    public void MenuClick(MenuItem item)
    {
      if (menuAction[(int)item] != null)
        menuAction[(int)item]();
    }
  }
}
