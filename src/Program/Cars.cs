using UI;

namespace Program
{
  // Cars list dialog
  public class Cars : DialogList
  {

    public Cars(  ) : base()
    {
      Text = Common.Instance.Language.getString("strCars");

      // Exactly 24 car rows are built, so car2driver must have at least 24 rows.
      for( int i=0; i < 24; i++ )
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
