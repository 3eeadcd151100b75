/*
 * Builds one row of the cars list from one row of the car-to-driver table; the constructor
 * prepares both strings once, so Paint only draws them.
 */
using System.Drawing;
using UI;

namespace Program
{
  public class CarsListDialogListItem : ScrollListItem
  {
    private string strInfo;
    private string strTeam;
    public int nDriverNr;

    public CarsListDialogListItem(int row)
    {
      nDriverNr = Common.Instance.DriverData.car2driver[row, 1];
      int nCarNo = Common.Instance.DriverData.car2driver[row, 0];
      int nDriverIndex = Common.Instance.DriverData.DriverNr2Index(nDriverNr);

      strInfo = "#" + nCarNo.ToString() + " "
        + Common.Instance.DriverData.info[nDriverIndex, (int)DriverData.fld.name];

      // The driver's team field is a 1-based number stored as text, so it is parsed and lowered by
      // one to index TeamData; team "3" reads TeamData row 2.
      strTeam = Common.Instance.Language.getString("strTeam") + ": "
        + Common.Instance.TeamData.info[int.Parse(Common.Instance.DriverData.info[nDriverIndex, (int)DriverData.fld.team]) - 1, (int)TeamData.fld.constructor];
    }

    public override void Paint(Graphics g)
    {
      TwoStringStyleWithoutImage(g, strInfo, strTeam);
    }
  }

}
