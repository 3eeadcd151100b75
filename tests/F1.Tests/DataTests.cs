/*
 * Checks race-date lookup and the driver figures computed from the poles and results arrays. It
 * also checks that SetResult writes the results file, and that a file that cannot be read gives an
 * all-zero set.
 */
using System;
using System.IO;
using Program;
using Xunit;

namespace F1.Tests
{
  public class DataTests
  {
    [Fact]
    public void NextRaceCountsDaysToTheFirstRaceOnOrAfterToday()
    {
      GPData gp = new GPData();
      // Starts at -5 so each call is seen to overwrite days.
      int days = -5;

      Assert.Equal(0, gp.NextRace(new DateTime(2012, 1, 1), ref days));
      Assert.Equal(77, days);
      Assert.Equal(9, gp.NextRace(new DateTime(2012, 7, 20, 12, 0, 0), ref days));
      Assert.Equal(2, days);
      Assert.Equal(19, gp.NextRace(new DateTime(2012, 11, 25), ref days));
      Assert.Equal(0, days);
      // After the last race there is no next race and the index is -1; days is not checked here.
      Assert.Equal(-1, gp.NextRace(new DateTime(2012, 11, 26), ref days));
    }

    [Fact]
    public void DriverFiguresComeFromTheResults()
    {
      Fixture.Start();
      ResultData results = Common.Instance.ResultData;
      // Race 1: pole 4, Button (3) wins, Hamilton (4) third; race 2: pole 4, Hamilton wins.
      results.poles[0] = 4;
      results.results[0, 0] = 3;
      results.results[0, 2] = 4;
      results.poles[1] = 4;
      results.results[1, 0] = 4;
      results.results[1, 9] = 3;

      // 25 for the win plus 15 for third gives 40. DriverPoints(4, 1) counts only the first race,
      // which gives 15.
      Assert.Equal(40, results.DriverPoints(4));
      Assert.Equal(15, results.DriverPoints(4, 1));
      Assert.Equal(26, results.DriverPoints(3));
      Assert.Equal(2, results.DriverPoles(4));
      Assert.Equal(1, results.DriverWins(4));
      Assert.Equal(2, results.DriverPodiums(4));
      Assert.Equal(0, results.DriverPodiums(5));
    }

    [Fact]
    public void ResultsFileRoundTripsAndABrokenOneLeavesNone()
    {
      Fixture.Start();
      // SetResult(gp, place, driver) with place 0 is the pole. The GP number and a place above 0
      // are 1-based, so (20, 10, 24) lands at results[19, 9].
      Common.Instance.ResultData.SetResult(4, 0, 1);
      Common.Instance.ResultData.SetResult(20, 10, 24);

      // A new ResultData reads the file back, so these asserts test what SetResult stored.
      ResultData read = new ResultData();
      Assert.Equal(1, read.poles[3]);
      Assert.Equal(24, read.results[19, 9]);

      string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "F1_2012.dat");
      // One unreadable field makes the whole file fail, and even the pole stored earlier reads
      // back as 0.
      File.WriteAllText(file, File.ReadAllText(file).Replace("0,0,0,0,0,0,0,0,0,24", "0,0,x"));
      read = new ResultData();
      Assert.Equal(0, read.poles[3]);
      Assert.Equal(0, read.results[19, 9]);
    }
  }
}
