/*
 * Checks the championship screens built from the three-race results file, and that with no results
 * every row has 0 points and keeps its order.
 */
using System.IO;
using System.Linq;
using Program;
using Xunit;

namespace F1.Tests
{
  public class ChampionsTests
  {
    /// <summary>
    /// Reads the results file straight into the shared poles and results arrays, so nothing is
    /// written to disk, then opens main-menu row 1.
    /// </summary>
    private static MainForm StartAfterThreeRaces()
    {
      MainForm form = Fixture.Start();
      ResultData.Read(File.ReadAllText(Fixture.StubResults), Common.Instance.ResultData.poles, Common.Instance.ResultData.results);
      Fixture.Choose(form, 1);
      Assert.IsType<Champions>(form.TopDialog);
      return form;
    }

    [Fact]
    public void DriverStandingsSortByPointsAndMoveAgainstTheRaceBefore()
    {
      MainForm form = StartAfterThreeRaces();
      Fixture.Choose(form, 0);

      ChampionsDriverListItem[] rows = ((ChampionsDrivers)form.TopDialog).scrollList.ListItems.Cast<ChampionsDriverListItem>().ToArray();
      Assert.Equal(24, rows.Length);
      Assert.Equal(new[] { "Lewis Hamilton", "Jenson Button", "Fernando Alonso", "Mark Webber" },
        rows.Take(4).Select(r => Common.Instance.DriverData.info[r.nIndex, 2]));
      Assert.Equal(new[] { 45, 43, 37, 36 }, rows.Take(4).Select(r => r.nPoints));
      // Each row's move compares its place with the standings before the latest race.
      Assert.Equal(new[] { Move.Up, Move.Up, Move.Down, Move.Equal }, rows.Take(4).Select(r => (Move)r.nMove).ToArray());
      Fixture.Paint(form);
    }

    [Fact]
    public void TeamStandingsSumTheDriversPoints()
    {
      MainForm form = StartAfterThreeRaces();
      Fixture.Choose(form, 1);

      ChampionsTeamListItem first = (ChampionsTeamListItem)((ChampionsTeams)form.TopDialog).scrollList.ListItems[0];
      Assert.Equal("McLaren", Common.Instance.TeamData.info[first.nIndex, (int)TeamData.fld.constructor]);
      // 88 is 45 + 43, the points of the top two drivers in the driver standings.
      Assert.Equal(88, first.nPoints);
      Fixture.Paint(form);
    }

    [Fact]
    public void WithoutResultsEveryoneHasNoPointsAndStaysEqual()
    {
      MainForm form = Fixture.Start();
      // The first choice opens the championship screen and the second opens its team standings.
      Fixture.Choose(form, 1);
      Fixture.Choose(form, 1);

      ChampionsTeamListItem[] rows = ((ChampionsTeams)form.TopDialog).scrollList.ListItems.Cast<ChampionsTeamListItem>().ToArray();
      // With all points at 0 the rows stay in team-index order 0 to 11, so ties keep the original
      // order.
      Assert.Equal(Enumerable.Range(0, 12), rows.Select(r => r.nIndex));
      Assert.All(rows, r => Assert.Equal((int)Move.Equal, r.nMove));
      Assert.All(rows, r => Assert.Equal(0, r.nPoints));
    }

    [Fact]
    public void UpdateKeyOpensTheUpdateScreen()
    {
      MainForm form = StartAfterThreeRaces();
      // On the championship screen, the right menu key opens the update screen.
      form.Menu.MenuItems[1].PerformClick();
      Assert.IsType<Update>(form.TopDialog);
    }
  }
}
