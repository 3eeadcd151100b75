/*
 * Hosts every screen as a stack of dialogs inside one form: OpenDialog pushes, CloseDialog pops,
 * and the top entry gets all painting, pointer and key input. Each push or pop refreshes the two
 * main-menu items from the top dialog's soft-key resource keys and repaints. Selections in any
 * DialogList arrive in dialog_Selected, which picks the next screen by the type of the chosen row,
 * or stores a result or setting and closes. The constructor registers the form and the screen
 * factor in Common before the first dialog is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using UI;

namespace Program
{
  // The window: keeps the stack of open dialogs, paints the top one, hands it pointer and keys,
  // and shows its two soft keys as the two items of the main menu.
  public class MainForm : Form
  {
    /// <summary>
    /// Dialog stack with the top last; TopDialog indexes its last element, so painting and input
    /// need at least one entry.
    /// </summary>
    private List<Dialog> dialogs = new List<Dialog>();
    private System.Windows.Forms.MenuItem menuLeft = new System.Windows.Forms.MenuItem();
    private System.Windows.Forms.MenuItem menuRight = new System.Windows.Forms.MenuItem();

    public MainForm()
    {
      // Set first, because dialog constructors such as Calendar's call Common.Instance.MainForm to
      // set their soft keys.
      Common.Instance.MainForm = this;
      using (Graphics g = CreateGraphics())
      {
        // Pixels per 96 DPI, rounded and at least 1: 192 DPI gives 2, 120 DPI gives 1.
        Common.Instance.ScreenFactor = Math.Max(1, (int)Math.Round(g.DpiX / 96));
      }

      Text = "F1 " + Common.Instance.strYear + " Mobile";
      FormBorderStyle = FormBorderStyle.FixedSingle;
      MaximizeBox = false;
      // Double buffering keeps the full repaint after every pointer move from flickering.
      DoubleBuffered = true;
      // The handlers look up TopDialog at click time, so they act for whichever dialog is showing
      // then.
      menuLeft.Click += delegate { TopDialog.MenuClick(Dialog.MenuItem.left); };
      menuRight.Click += delegate { TopDialog.MenuClick(Dialog.MenuItem.right); };
      Menu = new MainMenu(new System.Windows.Forms.MenuItem[] { menuLeft, menuRight });
      ClientSize = Common.Instance.ClientRectangle.Size;

      // Opened last, once the menu items exist, because ShowTopDialog writes their Text.
      OpenDialog(new MainDialog());
    }

    public Dialog TopDialog
    {
      get { return dialogs[dialogs.Count - 1]; }
    }

    public void OpenDialog(Dialog dialog)
    {
      // Only list dialogs report their selections to dialog_Selected.
      if (dialog is DialogList)
        ((DialogList)dialog).Selected += new EventHandler(dialog_Selected);
      dialogs.Add(dialog);
      ShowTopDialog();
    }

    public void CloseDialog()
    {
      dialogs.RemoveAt(dialogs.Count - 1);
      ShowTopDialog();
    }

    // Shows the top dialog's soft keys in the current language and repaints it.
    private void ShowTopDialog()
    {
      // Keys are resolved each time a dialog comes to the top, so after a language change the
      // uncovered dialog's soft keys appear in the new language.
      menuLeft.Text = MenuText(TopDialog.MenuTextKey(Dialog.MenuItem.left));
      menuRight.Text = MenuText(TopDialog.MenuTextKey(Dialog.MenuItem.right));
      Invalidate();
    }

    private string MenuText(string strKey)
    {
      // An empty key means a blank soft key and skips the lookup.
      return (strKey == "") ? "" : Common.Instance.Language.getString(strKey);
    }

    public void menuItemNothing(Dialog dialog, Dialog.MenuItem item)
    {
      dialog.SetMenu(item, "", null);
    }

    public void menuItemBack(Dialog dialog, Dialog.MenuItem item)
    {
      dialog.SetMenu(item, "strBack", CloseDialog);
    }

    public void menuItemClose(Dialog dialog, Dialog.MenuItem item)
    {
      // Close shuts the whole form, not just the top dialog.
      dialog.SetMenu(item, "strClose", Close);
    }

    public void menuItemUpdate(Dialog dialog, Dialog.MenuItem item)
    {
      dialog.SetMenu(item, "strUpdate", delegate { OpenDialog(new Update()); });
    }

    public void menuItemVisitSite(Dialog dialog, Dialog.MenuItem item)
    {
      dialog.SetMenu(item, "strVisitSite", delegate { OpenUrl("http://www.sample-games.example"); });
    }

    public void menuItemDownloadCAB(Dialog dialog, Dialog.MenuItem item)
    {
      dialog.SetMenu(item, "strDownload", delegate { OpenUrl("http://www.raceupdates.example/download/F1_" + Common.Instance.strYear + ".cab"); });
    }

    // Hands the address to the system's web browser; under Mono starting an address throws, and
    // xdg-open opens it there.
    private void OpenUrl(string strUrl)
    {
      try
      {
        Process.Start(strUrl);
      }
      catch (Win32Exception)
      {
        Process.Start("xdg-open", strUrl);
      }
    }

    // Opens the screen that the chosen row of the top list leads to.
    private void dialog_Selected(object sender, EventArgs e)
    {
      DialogList list = (DialogList)sender;
      ScrollListItem item = list.scrollList.ListItems[list.SelectedLine];

      // Only NextRace fills diffDays; the value is not used afterwards.
      int diffDays = 0;
      if (item is MainDialogNextRaceItem)
      {
        int nRace = Common.Instance.GPData.NextRace(ref diffDays);
        // With -1 after the season nothing opens; otherwise the 0-based index becomes the 1-based
        // race number Result takes.
        if (nRace != -1)
          OpenDialog(new Result(nRace + 1));
      }
      else if (item is MainDialogCalendarItem)
        OpenDialog(new Calendar());
      else if (item is CalendarListItem)
        OpenDialog(new Result(list.SelectedLine + 1));
      else if (item is ResultListDialogListItem)
        OpenDialog(new ResultDrivers(((Result)list).nGPNo, list.SelectedLine));
      else if (item is ResultDriversListItem)
      {
        // Row -1 stands for the list's empty choice and stores 0, which clears that place;
        // otherwise the row's driver number is parsed from info.
        int row = ((ResultDriversListItem)item).row;
        Common.Instance.ResultData.SetResult(((ResultDrivers)list).nGPNo, ((ResultDrivers)list).nRow,
          (row == -1) ? 0 : int.Parse(Common.Instance.DriverData.info[row, (int)DriverData.fld.nr]));
        // SetResult has already saved, so closing just returns to the list the driver picker was
        // opened from.
        CloseDialog();
      }
      else if (item is MainDialogDriversItem)
        OpenDialog(new DriversList());
      else if (item is DriversListDialogListItem)
        OpenDialog(new Driver(((DriversListDialogListItem)item).nDriverNr));
      else if (item is MainDialogTeamsItem)
        OpenDialog(new Teams());
      else if (item is TeamsListItem)
        OpenDialog(new Team(list.SelectedLine));
      else if (item is MainDialogCarsItem)
        OpenDialog(new Cars());
      else if (item is MainDialogChampionshipItem)
        OpenDialog(new Champions());
      else if (item is ChampionsDialogDrivers)
        OpenDialog(new ChampionsDrivers());
      else if (item is ChampionsDialogTeams)
        OpenDialog(new ChampionsTeams());
      else if (item is CarsListDialogListItem)
        OpenDialog(new Driver(((CarsListDialogListItem)item).nDriverNr));
      else if (item is MainDialogUpdateItem)
        OpenDialog(new Update());
      else if (item is MainDialogSettingItem)
        OpenDialog(new Settings());
      else if (item is SettingsDialogLanguage)
        OpenDialog(new SettingDialogLanguage());
      else if (item is SettingsDialogUISensitivity)
        OpenDialog(new SettingDialogUISensitivity());
      else if (item is SettingLanguageListItem)
      {
        Common.Instance.Language.setLanguage(((SettingLanguageListItem)item).strLangCode);
        Common.Instance.SaveSettings();
        // Settings are saved before closing; ShowTopDialog then reads the uncovered dialog's soft
        // keys in the new language.
        CloseDialog();
      }
      else if (item is SettingUISensitivityListItem)
      {
        Common.Instance.UISensitivity = ((SettingUISensitivityListItem)item).nSensitivity;
        Common.Instance.SaveSettings();
        CloseDialog();
      }
      else if (item is MainDialogAboutItem)
        OpenDialog(new About());
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      TopDialog.Paint(e.Graphics);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      TopDialog.MouseDown(e.Location);
      Invalidate();
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      TopDialog.MouseMove(e.Location);
      Invalidate();
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      TopDialog.MouseUp(e.Location);
      Invalidate();
    }

    protected override bool IsInputKey(Keys keyData)
    {
      // Treating every key as input keeps arrow keys from moving focus, so they reach OnKeyDown.
      return true;
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      // Left and right have their own handlers; every other key, up and down included, goes to
      // KeyDown.
      if (e.KeyCode == Keys.Left)
        TopDialog.KeyLeft(e);
      else if (e.KeyCode == Keys.Right)
        TopDialog.KeyRight(e);
      else
        TopDialog.KeyDown(e);
      Invalidate();
    }

    protected override void OnKeyUp(KeyEventArgs e)
    {
      TopDialog.KeyUp(e);
      Invalidate();
    }
  }
}
