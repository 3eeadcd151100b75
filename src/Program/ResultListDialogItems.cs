/*
 * Draws the rows of a race result list and of the driver picker. A result row shows an empty slot
 * when ResultData holds 0: the pole label, or the position with its points. Otherwise it turns the
 * stored driver number into a DriverData index through DriverNr2Index and shows name and team.
 * Picker rows index DriverData directly, with -1 for the clear-driver entry.
 */
using System.Drawing;
using UI;

namespace Program
{
  public class ResultListDialogListItem : ScrollListItem
  {
    private int row;
    public int nGPNo;

    public ResultListDialogListItem(int row)
    {
      this.row = row;
    }

    public override void Paint(Graphics g)
    {
      if (row == 0)
      {
        // ResultData is indexed by the 1-based nGPNo minus one, and 0 means no driver is stored
        // for this slot yet.
        if (Common.Instance.ResultData.poles[nGPNo - 1] == 0)
        {
          OneStringStyleWithoutImage(g, Common.Instance.Language.getString("strPole"));
        }
        else
        {
          int nDriverIndex =
            Common.Instance.DriverData.DriverNr2Index(Common.Instance.ResultData.poles[nGPNo - 1]);

          TwoStringStyleWithoutImage(g,
            Common.Instance.Language.getString("strPole") + ": " + 
            Common.Instance.DriverData.info[nDriverIndex, (int)DriverData.fld.name],
            Common.Instance.TeamData.info[int.Parse(Common.Instance.DriverData.info[nDriverIndex, (int)DriverData.fld.team]) - 1, (int)TeamData.fld.team]);
        }
      }
      else
      {
		  
		string points;
		// Result rows 1 to 10 map to points[0] to points[9], so row 1 reads points[0].
		int points_no = Common.Instance.ResultData.points[row - 1];

		// Choosing the unit word: "pl" always takes the singular string. "sl" has separate forms
		// for 2 and for 3 or 4, so 3 points give strPoints3_4. Other languages take the singular
		// only for exactly 1 point.
		if(points_no == 1 || Common.Instance.Language.strLanguage == "pl" )
			points = Common.Instance.Language.getString("strPoint");
		else if (Common.Instance.Language.strLanguage == "sl")
		{
			if(points_no == 2)
				points = Common.Instance.Language.getString("strPoints2");
			else if(points_no == 3 || points_no == 4)
				points = Common.Instance.Language.getString("strPoints3_4");
			else
				points = Common.Instance.Language.getString("strPoints");
		}
		else
		  points = Common.Instance.Language.getString("strPoints");


        if (Common.Instance.ResultData.results[nGPNo - 1, row - 1] == 0)
        {
			OneStringStyleWithoutImage(g, Common.Instance.Language.getString("strPosition")
			       + " #" + row.ToString()
				   + "     (" + points_no.ToString() + " " + points + ")" );

        }
        else
        {
          int nDriverIndex =
            Common.Instance.DriverData.DriverNr2Index(Common.Instance.ResultData.results[nGPNo - 1, row - 1]);

          TwoStringStyleWithoutImage(g,
            row.ToString() + ". " + Common.Instance.DriverData.info[nDriverIndex, (int)DriverData.fld.name],
            Common.Instance.TeamData.info[int.Parse(Common.Instance.DriverData.info[nDriverIndex, (int)DriverData.fld.team]) - 1, (int)TeamData.fld.team]);
        }

      }
    }
  }
  public class ResultDriversListItem : ScrollListItem
  {
    public int row;

    public ResultDriversListItem(int row)
    {
      this.row = row;
    }

    public override void Paint(Graphics g)
    {
      // -1 marks the first picker row, which ResultDrivers adds ahead of the drivers.
      if (row == -1)
      {
        TwoStringStyleWithoutImage(g,
          Common.Instance.Language.getString("strNoDriver"),
          Common.Instance.Language.getString("strClearDriver"));
      }
      else
      {
        // Here row is already a DriverData index, not a driver number, so no DriverNr2Index lookup
        // is made.
        TwoStringStyleWithoutImage(g,
          Common.Instance.DriverData.info[row, (int)DriverData.fld.name],
          Common.Instance.TeamData.info[int.Parse(Common.Instance.DriverData.info[row, (int)DriverData.fld.team]) - 1, (int)TeamData.fld.team]);
      }
    }
  }
}
