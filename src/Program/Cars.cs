using UI;

namespace Program
{
  // Cars list dialog
  public class Cars : DialogList
  {

    public Cars(  ) : base()
    {
      Text = Common.Instance.Language.getString("strCars");

      // One car row per driver, so car2driver must have cNR_OF_DRIVERS rows.
      for( int i=0; i < DriverData.cNR_OF_DRIVERS; i++ )
      {
        CarsListDialogListItem cldli = new CarsListDialogListItem( i );
        scrollList.ListItems.Add(cldli);
      }

      scrollList.ScrollHeight = scrollList.ListItemHeight * scrollList.ListItems.Count;

      Common.Instance.MainForm.menuItemNothing(this, MenuItem.right);
      Common.Instance.MainForm.menuItemBack(this, MenuItem.left);
    }
  }
}
