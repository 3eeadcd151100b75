using System.Windows.Forms;
using System.Drawing.Drawing2D;

using UI;

namespace Program
{
  // Result list
  public class Result : DialogList
  {
    /// <summary>
    /// Holds the 1-based race number; the title and every row index race arrays with nGPNo - 1.
    /// </summary>
    public int nGPNo;

    public Result(int nGPNo) : base()
    {
      this.nGPNo = nGPNo;
      ResultListDialogListItem rdldi;

      rdldi = new ResultListDialogListItem(0);
      rdldi.nGPNo = nGPNo;
      scrollList.ListItems.Add( rdldi );

      Text = Common.Instance.Language.getString("strResults") + ": "
            + Common.Instance.GPData.info[nGPNo - 1, 1];

      // Ten result rows follow the pole row, matching positions 1 to 10 and points[0] to
      // points[9].
      for (int i = 1; i <= 10; i++)
      {
        rdldi = new ResultListDialogListItem(i);
        rdldi.nGPNo = nGPNo;
        scrollList.ListItems.Add(rdldi);
      }

      scrollList.ScrollHeight = scrollList.ListItemHeight * scrollList.ListItems.Count;

      Common.Instance.MainForm.menuItemNothing(this, MenuItem.right);
      Common.Instance.MainForm.menuItemBack(this, MenuItem.left);
    }
  }

  // Driver picker for one row of a result: "No driver" first, then every driver
  public class ResultDrivers : DialogList
  {
    /// <summary>
    /// The 1-based race and the Result row (0 the pole, 1 to 10 the places) that the choice is
    /// stored for.
    /// </summary>
    public int nGPNo;
    public int nRow;

    public ResultDrivers(int nGPNo, int nRow) : base()
    {
      this.nGPNo = nGPNo;
      this.nRow = nRow;

      Text = Common.Instance.Language.getString("strSelectDriver");

      scrollList.ListItems.Add(new ResultDriversListItem(-1));
      for (int i = 0; i < DriverData.cNR_OF_DRIVERS; i++)
      {
        scrollList.ListItems.Add(new ResultDriversListItem(i));
      }

      scrollList.ScrollHeight = scrollList.ListItemHeight * scrollList.ListItems.Count;

      Common.Instance.MainForm.menuItemNothing(this, MenuItem.right);
      Common.Instance.MainForm.menuItemBack(this, MenuItem.left);
    }
  }
}
