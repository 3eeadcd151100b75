/*
 * Builds the start menu list. The next-race row goes first, and only when GPData.NextRace finds a
 * race. Eight fixed entries follow, then the scroll area is sized and the soft keys are set.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using UI;

namespace Program
{
  // Maindialog, subclassed from DialogList
  public class MainDialog : DialogList
  {

    public MainDialog() : base()
    {
      Text = "F1 " + Common.Instance.strYear + " Mobile";

      int diffDays = 0;
      // NextRace returns -1 when no race is left; the day count it fills in is not used here.
      if (Common.Instance.GPData.NextRace(ref diffDays) != -1)
      {
        scrollList.ListItems.Add(new MainDialogNextRaceItem());
      }
      scrollList.ListItems.Add(new MainDialogCalendarItem());
      scrollList.ListItems.Add(new MainDialogChampionshipItem());
      scrollList.ListItems.Add(new MainDialogDriversItem());
      scrollList.ListItems.Add(new MainDialogTeamsItem());
      scrollList.ListItems.Add(new MainDialogCarsItem());
      scrollList.ListItems.Add(new MainDialogUpdateItem());
      scrollList.ListItems.Add(new MainDialogSettingItem());
      scrollList.ListItems.Add(new MainDialogAboutItem());
      
      // Computed after all rows are added, so it covers every row: with the next-race row that is
      // nine times ListItemHeight, without it eight.
      scrollList.ScrollHeight = scrollList.ListItemHeight * scrollList.ListItems.Count;

      Common.Instance.MainForm.menuItemClose(this, MenuItem.right);
      Common.Instance.MainForm.menuItemNothing(this, MenuItem.left);
    }
  }
}
