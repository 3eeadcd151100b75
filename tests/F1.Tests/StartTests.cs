/*
 * Checks the main menu at start, key navigation and drag scrolling. Tests in this assembly run one
 * at a time because they share Common.Instance, the files next to the binaries and the process
 * environment.
 */
using System.Linq;
using System.Windows.Forms;
using Program;
using UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace F1.Tests
{
  public class StartTests
  {
    [Fact]
    public void StartShowsMainMenuWithCloseKey()
    {
      MainForm form = Fixture.Start();

      Assert.IsType<MainDialog>(form.TopDialog);
      Assert.Equal("F1 2012 Mobile", form.TopDialog.Text);
      Assert.Equal(new[] { typeof(MainDialogCalendarItem), typeof(MainDialogChampionshipItem), typeof(MainDialogDriversItem),
        typeof(MainDialogTeamsItem), typeof(MainDialogCarsItem), typeof(MainDialogUpdateItem),
        typeof(MainDialogSettingItem), typeof(MainDialogAboutItem) },
        ((MainDialog)form.TopDialog).scrollList.ListItems.Select(i => i.GetType()));
      // The main menu has no back action, so its left key is empty.
      Assert.Equal("", form.Menu.MenuItems[0].Text);
      Assert.Equal("Close", form.Menu.MenuItems[1].Text);
    }

    [Fact]
    public void KeysMoveTheSelectionAndEnterAndBackOpenAndClose()
    {
      MainForm form = Fixture.Start();
      DialogList menu = (DialogList)form.TopDialog;

      menu.KeyDown(new KeyEventArgs(Keys.Down));
      menu.KeyDown(new KeyEventArgs(Keys.Down));
      menu.KeyDown(new KeyEventArgs(Keys.Up));
      menu.KeyDown(new KeyEventArgs(Keys.Up));
      menu.KeyDown(new KeyEventArgs(Keys.Up));
      // Up at row 0 stays at 0.
      Assert.Equal(0, menu.SelectedLine);
      // Ten Downs stop at the last row, 7, and scrolling that row into view makes ScrollTop
      // negative.
      for (int i = 0; i < 10; i++)
        menu.KeyDown(new KeyEventArgs(Keys.Down));
      Assert.Equal(7, menu.SelectedLine);
      Assert.True(menu.scrollList.ScrollTop < 0);

      menu.KeyDown(new KeyEventArgs(Keys.Enter));
      Assert.IsType<About>(form.TopDialog);
      // The left key closes About and returns to the same menu object.
      form.Menu.MenuItems[0].PerformClick();
      Assert.Same(menu, form.TopDialog);
    }

    [Fact]
    public void DragScrollsTheListAndATapOpensTheRow()
    {
      MainForm form = Fixture.Start();
      DialogList menu = (DialogList)form.TopDialog;

      menu.MouseDown(new System.Drawing.Point(100, 250));
      menu.MouseMove(new System.Drawing.Point(100, 150));
      menu.MouseUp(new System.Drawing.Point(100, 150));
      // A 100-pixel drag is clamped: 8 rows of 44 exceed the 296-pixel list by 56, so ScrollTop
      // ends at -56.
      Assert.Equal(-(8 * 44 - 296), menu.scrollList.ScrollTop);
      Assert.Same(menu, form.TopDialog);

      // A press that moves less than the threshold is a tap on the row under it: Cars.
      menu.MouseDown(new System.Drawing.Point(100, 164));
      menu.MouseMove(new System.Drawing.Point(100, 160));
      menu.MouseUp(new System.Drawing.Point(100, 160));
      Assert.IsType<Cars>(form.TopDialog);
    }
  }
}
