/*
 * Builds a scrollable dialog with one row per race of GPData, each row painting the race name over
 * its date, and MainForm opens the 1-based Result screen for whichever row is picked.
 */
using System.Drawing;
using UI;

namespace Program
{
  // Calendar list dialog: one row per race, name over date
  public class Calendar : DialogList
  {

    public Calendar() : base()
    {
      Text = Common.Instance.Language.getString("strCalendar") + " " + Common.Instance.strYear;

      for (int i = 0; i < GPData.cNR_OF_RACES; i++)
      {
        scrollList.ListItems.Add(new CalendarListItem(i));
      }

      // The scroll height is every row stacked, so the list can scroll down to the last race.
      scrollList.ScrollHeight = scrollList.ListItemHeight * scrollList.ListItems.Count;

      Common.Instance.MainForm.menuItemNothing(this, MenuItem.right);
      Common.Instance.MainForm.menuItemBack(this, MenuItem.left);
    }
  }

  public class CalendarListItem : ScrollListItem
  {
    private int row;

    public CalendarListItem(int row)
    {
      this.row = row;
    }

    public override void Paint(Graphics g)
    {
      TwoStringStyleWithoutImage(g, Common.Instance.GPData.info[row, 1], Common.Instance.GPData.info[row, 0]);
    }
  }
}
