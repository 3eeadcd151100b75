/*
 * Walks from the main menu into the drivers, cars and teams lists and checks the pages they open.
 * It also checks that a teams row drawn at ScreenFactor 2 stays inside its rectangle.
 */
using System.Drawing;
using System.IO;
using Program;
using Xunit;

namespace F1.Tests
{
  public class ListsTests
  {
    [Fact]
    public void DriversListOpensTheDriverWithSeasonAndCareerFigures()
    {
      MainForm form = Fixture.Start();
      // Loads the three-race results in memory so the season figures are not zero.
      ResultData.Read(File.ReadAllText(Fixture.StubResults), Common.Instance.ResultData.poles, Common.Instance.ResultData.results);
      Fixture.Choose(form, 2);
      Assert.Equal(24, ((DriversList)form.TopDialog).scrollList.ListItems.Count);
      Fixture.Choose(form, 3);

      Assert.Equal("Lewis Hamilton", form.TopDialog.Text);
      string text = Fixture.PanelText(form);
      Assert.Contains("Team: Voda. McLaren Mercedes\r\nCar #4\r\n", text);
      Assert.Contains("2012 points: 45\r\n2012 Poles: 2\r\n2012 Wins: 0\r\n2012 Podiums: 3\r\n", text);
      // The career figures are fixed data and do not come from the results file.
      Assert.Contains("Poles: 21\r\nWins: 17\r\nPodiums: 52\r\n", text);
    }

    [Fact]
    public void CarsListOpensTheDriverOfTheCar()
    {
      MainForm form = Fixture.Start();
      Fixture.Choose(form, 4);
      Assert.Equal(24, ((Cars)form.TopDialog).scrollList.ListItems.Count);
      Assert.Equal(13, ((CarsListDialogListItem)((Cars)form.TopDialog).scrollList.ListItems[12]).nDriverNr);
      Fixture.Choose(form, 12);

      Assert.Equal("Kamui Kobayashi", form.TopDialog.Text);
      Assert.Contains("Car #14\r\n", Fixture.PanelText(form));
    }

    [Fact]
    public void TeamsListOpensTheTeamPage()
    {
      MainForm form = Fixture.Start();
      Fixture.Choose(form, 3);
      Assert.Equal(12, ((Teams)form.TopDialog).scrollList.ListItems.Count);
      Fixture.Choose(form, 2);

      Assert.Equal("Scuderia Ferrari", form.TopDialog.Text);
      Assert.Contains("Chassis: F2012\r\nEngine: Ferrari 056\r\n\r\nFirst race: 21-5-1950\r\n", Fixture.PanelText(form));

      // Closing the team page returns to the teams list, so row 10 is chosen there.
      form.CloseDialog();
      Fixture.Choose(form, 10);
      Assert.Contains("Website: www.hrtf1team.com\r\n", Fixture.PanelText(form));
    }

    [Fact]
    public void TeamsRowKeepsItsSecondLineInsideTheRowAtScreenFactorTwo()
    {
      Fixture.Start();
      // ScreenFactor is set before the item is built and painted, so the row is drawn at double
      // scale.
      Common.Instance.ScreenFactor = 2;
      TeamsListItem item = new TeamsListItem(0);
      item.Rectangle = new Rectangle(0, 0, 160, 88);
      using (Bitmap bitmap = new Bitmap(240, 88))
      using (Graphics g = Graphics.FromImage(bitmap))
      {
        g.Clear(Color.White);
        item.Paint(g);
        // The row is 160 pixels wide in a 240-pixel bitmap, so any non-white pixel right of x =
        // 160 means the text ran past the row.
        for (int x = 160; x < 240; x++)
          for (int y = 0; y < 88; y++)
            Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(x, y).ToArgb());
      }
    }
  }
}
