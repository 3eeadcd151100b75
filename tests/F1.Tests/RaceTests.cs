/*
 * Opens race results from the next-race row and from the calendar. It also checks that choosing a
 * driver for a place or the pole writes the results file, and that choosing again clears it.
 */
using System;
using Program;
using UI;
using Xunit;

namespace F1.Tests
{
  public class RaceTests
  {
    [Fact]
    public void NextRaceRowOpensThatRace()
    {
      Fixture.Start();
      // Moves race 19's date to two days ahead before the MainForm is built, so the main menu
      // starts with a next-race row.
      Common.Instance.GPData.info[19, 0] = DateTime.Today.AddDays(2).ToString("d-M-yyyy");
      MainForm form = new MainForm();

      Assert.IsType<MainDialogNextRaceItem>(((MainDialog)form.TopDialog).scrollList.ListItems[0]);
      Fixture.Choose(form, 0);
      // nGPNo is 1-based, so race index 19 is GP 20.
      Assert.Equal(20, ((Result)form.TopDialog).nGPNo);
    }

    [Fact]
    public void CalendarListsTheRacesAndOpensTheirResults()
    {
      MainForm form = Fixture.Start();
      Fixture.Choose(form, 0);

      Assert.Equal(20, ((Calendar)form.TopDialog).scrollList.ListItems.Count);
      Fixture.Choose(form, 3);
      Assert.Equal("Results: Bahrain GP", form.TopDialog.Text);
      Assert.Equal(11, ((Result)form.TopDialog).scrollList.ListItems.Count);
    }

    [Fact]
    public void ChosenDriverIsStoredAtThePlaceOrPoleAndClearedAgain()
    {
      MainForm form = Fixture.Start();
      form.OpenDialog(new Result(4));
      // Row 1 is first place. Choosing driver row 1 stores driver 1 and returns to the results,
      // giving that driver 25 points.
      Fixture.Choose(form, 1);
      Assert.IsType<ResultDrivers>(form.TopDialog);
      Fixture.Choose(form, 1);

      Assert.IsType<Result>(form.TopDialog);
      // A fresh ResultData reads the file, which shows that the choice was saved.
      Assert.Equal(1, new ResultData().results[3, 0]);
      Assert.Equal(25, Common.Instance.ResultData.DriverPoints(1));

      // Row 0 is the pole; choosing driver row 4 stores 4 in poles[3].
      Fixture.Choose(form, 0);
      Fixture.Choose(form, 4);
      Assert.Equal(4, new ResultData().poles[3]);

      // Driver row 0 clears the place back to 0.
      Fixture.Choose(form, 1);
      Fixture.Choose(form, 0);
      Assert.Equal(0, new ResultData().results[3, 0]);
      Fixture.Paint(form);
    }
  }
}
