using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Program;
using UI;

namespace F1.Tests
{
  // Starts the program afresh: no saved settings or results, English.
  public static class Fixture
  {
    public static MainForm Start()
    {
      File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.txt"));
      File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "F1_2012.dat"));
      Common.Instance = new Common();
      return new MainForm();
    }

    // The update server stand-in's results file: the first three races of 2012.
    public static readonly string StubResults = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
      "..", "..", "..", "..", "..", "stubs", "download", "F1_2012.dat"));

    // Presses a key with a stand-in xdg-open on PATH and returns the address it was handed.
    public static string OpenedUrl(Action press)
    {
      string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      Directory.CreateDirectory(folder);
      string browser = Path.Combine(folder, "xdg-open");
      File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > \"$0.url\"\n");
      System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
      string path = Environment.GetEnvironmentVariable("PATH");
      Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
      try
      {
        press();
        for (int i = 0; i < 50 && !File.Exists(browser + ".url"); i++)
          System.Threading.Thread.Sleep(100);
        System.Threading.Thread.Sleep(100);
        return File.ReadAllText(browser + ".url").Trim();
      }
      finally
      {
        Environment.SetEnvironmentVariable("PATH", path);
        Directory.Delete(folder, true);
      }
    }

    // Paints the top screen as the window would, then chooses its row n as a user does.
    public static void Choose(MainForm form, int n)
    {
      Paint(form);
      DialogList list = (DialogList)form.TopDialog;
      list.scrollList.SelectedLine = n;
      list.KeyDown(new KeyEventArgs(Keys.Enter));
    }

    // The text that the top screen's panel shows.
    public static string PanelText(MainForm form)
    {
      Paint(form);
      ScrollPanel panel = ((DialogPanel)form.TopDialog).detailScrollPanel;
      return (string)panel.GetType().GetField("strInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(panel);
    }

    public static void Paint(MainForm form)
    {
      using (Bitmap bitmap = new Bitmap(240, 320))
      using (Graphics g = Graphics.FromImage(bitmap))
      {
        form.TopDialog.Paint(g);
      }
    }
  }
}
