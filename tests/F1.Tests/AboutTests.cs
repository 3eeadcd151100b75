/*
 * Opens main-menu row 7 and checks that the panel text starts with the version and ends with the
 * thanks line, and that the right key opens the site.
 */
using Program;
using Xunit;

namespace F1.Tests
{
  public class AboutTests
  {
    [Fact]
    public void AboutShowsVersionAndContactsAndVisitSiteOpensTheSite()
    {
      MainForm form = Fixture.Start();
      Fixture.Choose(form, 7);

      string text = Fixture.PanelText(form);
      Assert.StartsWith("Version: " + Common.Instance.ResultData.ApplVersion + "\r\n", text);
      Assert.EndsWith("Special thanks goes to all translators!\r\n", text);
      Assert.Equal("Visit site", form.Menu.MenuItems[1].Text);
      Assert.Equal("http://www.sample-games.example", Fixture.OpenedUrl(() => form.Menu.MenuItems[1].PerformClick()));
    }
  }
}
