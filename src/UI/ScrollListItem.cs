/*
 * Base for list rows: it keeps a Selected flag and offers helpers that draw one or two text lines
 * with HighTextBrush inside the row's Rectangle. The Style helpers indent the text by 40 units for
 * an icon the subclass draws itself; the WithoutImage helpers use no indent.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace UI
{
  //  It's a controll with two state Selected and UnSelected.
  public class ScrollListItem : Control
  {
    private bool _Selected;

    public ScrollListItem()
    {
      ScreenFactor = Program.Common.Instance.ScreenFactor;
    }

    public bool Selected
    {
      get { return _Selected; }
      set { _Selected = value; }
    }

    protected void OneString(Graphics g, string strOne, int nOffset)
    {
      Brush brushText;

      brushText = Program.Common.Instance.HighTextBrush;

      // The text is cut to fit the width left after a 10-unit left margin, the offset and a
      // 16-unit right margin. At ScreenFactor 1 with offset 40 on a 240-wide row, that leaves 174.
      string strOut = Program.Common.Instance.TruncateOneLine(g, strOne,
        Program.Common.Instance.Font, Rectangle.Width - (10 + nOffset + 16) * ScreenFactor);

      Size sizeText = g.MeasureString(strOut, Program.Common.Instance.Font).ToSize();

      // The top is the row's middle minus half the measured text height, which centres the line
      // vertically.
      g.DrawString(strOut, Program.Common.Instance.Font, brushText,
        Rectangle.Left + (10 + nOffset) * ScreenFactor,
        Rectangle.Top + Rectangle.Height / 2 - sizeText.Height / 2);

    }


    protected void OneStringStyleWithoutImage(Graphics g, string strOne)
    {
      OneString(g, strOne, 0);
    }

    protected void OneStringStyle(Graphics g, string strOne)
    {
      OneString(g, strOne, 40);
    }

    protected void TwoString(Graphics g, string strOne, string strTwo, int nOffset)
    {
      Brush brushText;

      brushText = Program.Common.Instance.HighTextBrush;

      string strOut = Program.Common.Instance.TruncateOneLine(g, strOne,
        Program.Common.Instance.Font, Rectangle.Width - (10 + nOffset + 16) * ScreenFactor);

      Size sizeText = g.MeasureString(strOut, Program.Common.Instance.Font).ToSize();
      // Each line gets half the row, and nLineTop centres the first line in the top half: a
      // 44-high row and 16-high text give (22 - 16) / 2 + 1 = 4.
      int nLineTop = (Rectangle.Height / 2 - sizeText.Height) / 2 + 1;

      g.DrawString(strOut, Program.Common.Instance.Font, brushText, 
        Rectangle.Left + (10 + nOffset)* ScreenFactor,
        Rectangle.Top + nLineTop);
      
      // The second line uses SubFont with the same width limit. It is placed nLineTop below the
      // row's middle, reusing the first line's spacing rather than measuring itself.
      strOut = Program.Common.Instance.TruncateOneLine(g, strTwo,
        Program.Common.Instance.SubFont, Rectangle.Width - (10 + nOffset + 16) * ScreenFactor);
      
      g.DrawString(strOut, Program.Common.Instance.SubFont, brushText, 
        Rectangle.Left + (10 + nOffset) * ScreenFactor,
        Rectangle.Top + Rectangle.Height / 2 + nLineTop);
    }


    protected void TwoStringStyleWithoutImage(Graphics g, string strOne, string strTwo)
    {
      TwoString(g, strOne, strTwo, 0);
    }

    protected void TwoStringStyle(Graphics g, string strOne, string strTwo)
    {
      TwoString(g, strOne, strTwo, 40);
    }
  }
}
