/*
 * Checks that the language and sensitivity chosen under Settings take effect and are read back
 * when a new Common and MainForm start up.
 */
using System.Drawing;
using Program;
using UI;
using Xunit;

namespace F1.Tests
{
  public class SettingsTests
  {
    [Fact]
    public void ChosenLanguageSwitchesTheTextsAndIsReadBackAtStart()
    {
      MainForm form = Fixture.Start();
      Fixture.Choose(form, 6);
      Fixture.Choose(form, 0);
      Assert.Equal(3, ((SettingDialogLanguage)form.TopDialog).scrollList.SelectedLine);
      Fixture.Choose(form, 2);

      Fixture.Paint(form);
      Assert.Equal("Einstellungen", form.TopDialog.Text);
      Assert.Equal("Zurück", form.Menu.MenuItems[0].Text);

      Common.Instance = new Common();
      form = new MainForm();
      Assert.Equal("Schließen", form.Menu.MenuItems[1].Text);
      Fixture.Choose(form, 6);
      Fixture.Choose(form, 0);
      Assert.Equal(2, ((SettingDialogLanguage)form.TopDialog).scrollList.SelectedLine);
    }

    [Fact]
    public void ChosenSensitivitySetsHowFarAPressMovesBeforeItScrolls()
    {
      MainForm form = Fixture.Start();
      Fixture.Choose(form, 6);
      Fixture.Choose(form, 1);
      // Sensitivity row 2 stores UISensitivity 1.
      Fixture.Choose(form, 2);
      form.CloseDialog();

      Assert.Equal(1, Common.Instance.UISensitivity);
      Common.Instance = new Common();
      form = new MainForm();
      Fixture.Choose(form, 6);
      Fixture.Choose(form, 1);
      Assert.Equal(2, ((SettingDialogUISensitivity)form.TopDialog).scrollList.SelectedLine);
      form.CloseDialog();
      form.CloseDialog();

      // A 6-pixel drag scrolls under High; under Low it is a tap on the row.
      ScrollList list = ((MainDialog)form.TopDialog).scrollList;
      int top = list.ScrollTop;
      Drag(form, 6);
      Assert.Equal(top - 6, list.ScrollTop);
      // -1 is the value that turns the same 6-pixel press into a tap.
      Common.Instance.UISensitivity = -1;
      Drag(form, 6);
      Assert.IsType<Cars>(form.TopDialog);
    }

    /// <summary>
    /// Presses at y 200, moves up by distance, and releases at the same point, so a drag scrolls
    /// the list down by distance.
    /// </summary>
    private static void Drag(MainForm form, int distance)
    {
      Dialog dialog = form.TopDialog;
      dialog.MouseDown(new Point(100, 200));
      dialog.MouseMove(new Point(100, 200 - distance));
      dialog.MouseUp(new Point(100, 200 - distance));
    }
  }
}
