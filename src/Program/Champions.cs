/*
 * Builds the championship screens: a menu dialog with a Drivers entry and a Teams entry, and the
 * two standings lists. ChampionsDrivers and ChampionsTeams each read ResultData points after the
 * latest race with results and after the race before it. They wrap those totals in ListItem
 * objects and let ListItem.Rank order them and record each entry's former place. Each ranked entry
 * becomes a row item holding its table index, its points and a move code from MoveOf. The row's
 * Paint turns these into a numbered label, a localized points word and an up, down or equal arrow.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

using UI;

namespace Program
{
    /// <summary>
    /// One entry of a standings table during ranking: nIndex is the row in the driver or team data
    /// table, nPoints the current total, nPrevPoints the total one race earlier, and nPrevPos the
    /// former place, which Rank fills in (callers pass 0).
    /// </summary>
    public class ListItem
    {
        public int nIndex;
        public int nPoints;
        public int nPrevPoints;
        public int nPrevPos;

        public ListItem(int nIndex, int nPoints, int nPrevPoints, int nPrevPos)
        {
            this.nIndex = nIndex;
            this.nPoints = nPoints;
            this.nPrevPoints = nPrevPoints;
            this.nPrevPos = nPrevPos;
        }

        /// <summary>
        /// Sets each entry's place before (nPrevPos, 0-based) from nPrevPoints and returns the
        /// entries sorted by points; equal points keep the order of the data table.
        /// </summary>
        public static List<ListItem> Rank(List<ListItem> items)
        {
            // Sorting a copy leaves the caller's list order alone, but the copy holds the same
            // ListItem objects, so writing nPrevPos here also updates the entries returned in now.
            List<ListItem> before = new List<ListItem>(items);
            // Highest previous points come first (b minus a); ties fall back to ascending nIndex,
            // so equal totals always get the same order.
            before.Sort(delegate(ListItem a, ListItem b) { return (a.nPrevPoints != b.nPrevPoints) ? b.nPrevPoints - a.nPrevPoints : a.nIndex - b.nIndex; });
            for (int i = 0; i < before.Count; i++)
            {
                // Example: if A had 10 points before and B had 15, B gets nPrevPos 0 and A gets 1.
                before[i].nPrevPos = i;
            }

            List<ListItem> now = new List<ListItem>(items);
            // Same ordering on current points; continuing the example, if A now has 12 and B has
            // 11, A is row 0 and B is row 1.
            now.Sort(delegate(ListItem a, ListItem b) { return (a.nPoints != b.nPoints) ? b.nPoints - a.nPoints : a.nIndex - b.nIndex; });
            return now;
        }

        /// <summary>
        /// Places count from 0 at the top, so a smaller position is a better place: in the example
        /// A goes from 1 to 0 and gets Up, and B goes from 0 to 1 and gets Down.
        /// </summary>
        public static Move MoveOf(int nPos, int nPrevPos)
        {
            if (nPos < nPrevPos)
                return Move.Up;
            if (nPos > nPrevPos)
                return Move.Down;
            return Move.Equal;
        }
    }

    public class Champions : DialogList
    {
        public Champions() : base()
        {
            Text = Common.Instance.Language.getString("strChampionship");

            scrollList.ListItems.Add(new ChampionsDialogDrivers());
            scrollList.ListItems.Add(new ChampionsDialogTeams());

            // The scroll extent covers exactly the rows added above, so it must be recomputed if
            // more entries are added.
            scrollList.ScrollHeight = scrollList.ListItemHeight * scrollList.ListItems.Count;

            // The right soft key gets the update item and the left one goes back.
            Common.Instance.MainForm.menuItemUpdate(this, UI.Dialog.MenuItem.right);

            Common.Instance.MainForm.menuItemBack(this, UI.Dialog.MenuItem.left);
        }
    }

    /// <summary>
    /// Driver standings by points, each row moving against the standings before the latest race
    /// that has results.
    /// </summary>
    public class ChampionsDrivers : DialogList
    {
        public ChampionsDrivers() : base()
        {
            Text = Common.Instance.Language.getString("strDrivers");

            ResultData results = Common.Instance.ResultData;
            // Current totals count nRaces races and the earlier totals count nRaces - 1, so every
            // move compares against the standings before the latest race with results.
            int nRaces = results.RacesWithResults();
            List<ListItem> items = new List<ListItem>();
            for (int i = 0; i < DriverData.cNR_OF_DRIVERS; i++)
            {
                // Points are looked up by the driver number from the info table's nr field, while
                // nIndex keeps the table row i for the name shown later; int.Parse throws if that
                // field is not an integer.
                int nDriverNr = int.Parse(Common.Instance.DriverData.info[i, (int)DriverData.fld.nr]);
                items.Add(new ListItem(i, results.DriverPoints(nDriverNr, nRaces), results.DriverPoints(nDriverNr, nRaces - 1), 0));
            }

            // Rank returns the entries ordered by current points, with nPrevPos already set on
            // each.
            items = ListItem.Rank(items);
            for (int row = 0; row < items.Count; row++)
            {
                // row is the zero-based place, which the item shows as its number.
                ChampionsDriverListItem item = new ChampionsDriverListItem(row);
                item.nIndex = items[row].nIndex;
                item.nPoints = items[row].nPoints;
                // The Move result is stored as an int; the row's Paint reads it back and picks the
                // arrow from it.
                item.nMove = (int)ListItem.MoveOf(row, items[row].nPrevPos);
                scrollList.ListItems.Add(item);
            }

            scrollList.ScrollHeight = scrollList.ListItemHeight * scrollList.ListItems.Count;

            // This list has no right-key action; the left key goes back.
            Common.Instance.MainForm.menuItemNothing(this, UI.Dialog.MenuItem.right);
            Common.Instance.MainForm.menuItemBack(this, UI.Dialog.MenuItem.left);
        }
    }

    /// <summary>
    /// Team standings: a team's points are the sum of its drivers'.
    /// </summary>
    public class ChampionsTeams : DialogList
    {
        public ChampionsTeams() : base()
        {
            Text = Common.Instance.Language.getString("strTeams");

            ResultData results = Common.Instance.ResultData;
            int nRaces = results.RacesWithResults();
            List<ListItem> items = new List<ListItem>();
            for (int i = 0; i < TeamData.cNR_OF_TEAMS; i++)
            {
                // The team table index i is passed straight to TeamPoints, whereas drivers are
                // looked up by their parsed number; the two race counts work as for drivers.
                items.Add(new ListItem(i, results.TeamPoints(i, nRaces), results.TeamPoints(i, nRaces - 1), 0));
            }

            items = ListItem.Rank(items);
            for (int row = 0; row < items.Count; row++)
            {
                ChampionsTeamListItem item = new ChampionsTeamListItem(row);
                item.nIndex = items[row].nIndex;
                item.nPoints = items[row].nPoints;
                // Same move calculation as the driver list: the ranked row is compared with the
                // former place set by Rank.
                item.nMove = (int)ListItem.MoveOf(row, items[row].nPrevPos);
                scrollList.ListItems.Add(item);
            }

            scrollList.ScrollHeight = scrollList.ListItemHeight * scrollList.ListItems.Count;

            Common.Instance.MainForm.menuItemNothing(this, UI.Dialog.MenuItem.right);
            Common.Instance.MainForm.menuItemBack(this, UI.Dialog.MenuItem.left);
        }
    }

    public class ChampionsDialogDrivers : ScrollListItem
    {
        Bitmap image;
        ImageAttributes attr;

        public ChampionsDialogDrivers() : base()
        {
            image = Common.Instance.LoadBitmap("drivers", 32, 32);

            attr = new ImageAttributes();
            // Using the top-left pixel as both bounds of the colour key makes every pixel of that
            // colour transparent when the image is drawn with attr.
            attr.SetColorKey(image.GetPixel(0, 0), image.GetPixel(0, 0));
        }

        public override void Paint(Graphics g)
        {
            // The icon sits 8*ScreenFactor from the left and is centred vertically: with a row
            // height of 40 and an image height of 32, it starts (40-32)/2 = 4 below the row top.
            g.DrawImage(image, new Rectangle(Rectangle.Left + 8 * ScreenFactor, Rectangle.Top + (Rectangle.Height - image.Height) / 2, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attr);

            OneStringStyle(g, Common.Instance.Language.getString("strDrivers"));
        }
    }

    /// <summary>
    /// Same layout as the Drivers entry, with the teams icon and label.
    /// </summary>
    public class ChampionsDialogTeams : ScrollListItem
    {
        Bitmap image;
        ImageAttributes attr;

        public ChampionsDialogTeams()
            : base()
        {
            image = Common.Instance.LoadBitmap("teams", 32, 32);

            attr = new ImageAttributes();
            attr.SetColorKey(image.GetPixel(0, 0), image.GetPixel(0, 0));
        }

        public override void Paint(Graphics g)
        {
            g.DrawImage(image, new Rectangle(Rectangle.Left + 8 * ScreenFactor, Rectangle.Top + (Rectangle.Height - image.Height) / 2, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attr);

            OneStringStyle(g, Common.Instance.Language.getString("strTeams"));
        }
    }

    /// <summary>
    /// Row of the team standings: place, constructor name, points and a move arrow.
    /// </summary>
    public class ChampionsTeamListItem : ScrollListItem
    {
        private int row;
        public int nIndex;
        public int nPoints;
        public int nMove;

        Bitmap image;
        Bitmap image_up;
        Bitmap image_down;
        Bitmap image_equal;
        ImageAttributes attr;

        public ChampionsTeamListItem(int row) : base()
        {
            this.row = row;

            image_up = Common.Instance.LoadBitmap("up", 32, 32);
            image_down = Common.Instance.LoadBitmap("down", 32, 32);
            image_equal = Common.Instance.LoadBitmap("equal", 32, 32);

            attr = new ImageAttributes();
            // All three arrows are drawn with this one attribute, keyed on the up arrow's top-left
            // pixel, so they must share that background colour for it to turn transparent.
            attr.SetColorKey(image_up.GetPixel(0, 0), image_up.GetPixel(0, 0));
        }

        public override void Paint(Graphics g)
        {
            // row is zero-based, so row 0 shows as "1. ".
            string strRow = (row + 1).ToString() + ". " + Common.Instance.TeamData.info[nIndex, (int)TeamData.fld.constructor];

            string strPoints = nPoints.ToString() + " ";
            // Polish always takes strPoint; otherwise only a total of exactly 1 takes the
            // singular.
            if ((nPoints == 1) || (Common.Instance.Language.strLanguage == "pl"))
            {
                strPoints += Common.Instance.Language.getString("strPoint");
            }
            else if (Common.Instance.Language.strLanguage == "sl")
            {
                // Slovenian uses separate forms: 2 gets strPoints2, and 3 or 4 get strPoints3_4,
                // so nPoints 3 gives "3 " plus strPoints3_4; all other totals, 0 included, get
                // strPoints.
                if (nPoints == 2)
                    strPoints += Common.Instance.Language.getString("strPoints2");
                else if ((nPoints == 3) || (nPoints == 4))
                    strPoints += Common.Instance.Language.getString("strPoints3_4");
                else
                    strPoints += Common.Instance.Language.getString("strPoints");
            }
            else
            {
                strPoints += Common.Instance.Language.getString("strPoints");
            }

            // nMove is the int form of MoveOf's result; 0 picks the up arrow, 2 the down arrow and
            // any other value the equal arrow.
            if (nMove == 0)
            {
                image = image_up;
            }
            else if (nMove == 2)
            {
                image = image_down;
            }
            else
            {
                image = image_equal;
            }

            // The arrow is placed and centred the same way as the menu icons.
            g.DrawImage(image, new Rectangle(Rectangle.Left + 8 * ScreenFactor, Rectangle.Top + (Rectangle.Height - image.Height) / 2, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attr);

            TwoStringStyle(g, strRow, strPoints);
        }
    }

    /// <summary>
    /// Row of the driver standings, built the same way as ChampionsTeamListItem except that the
    /// label uses the driver name from DriverData, so any change to the points wording or arrow
    /// choice must be made in both classes.
    /// </summary>
    public class ChampionsDriverListItem : ScrollListItem
    {
        private int row;
        public int nIndex;
        public int nPoints;
        public int nMove;

        Bitmap image;
        Bitmap image_up;
        Bitmap image_down;
        Bitmap image_equal;
        ImageAttributes attr;

        public ChampionsDriverListItem(int row) : base()
        {
            this.row = row;

            image_up = Common.Instance.LoadBitmap("up", 32, 32);
            image_down = Common.Instance.LoadBitmap("down", 32, 32);
            image_equal = Common.Instance.LoadBitmap("equal", 32, 32);

            attr = new ImageAttributes();
            attr.SetColorKey(image_up.GetPixel(0, 0), image_up.GetPixel(0, 0));
        }

        public override void Paint(Graphics g)
        {
            // Same as the team row, but with the driver's name.
            string strRow = (row + 1).ToString() + ". " + Common.Instance.DriverData.info[nIndex, (int)DriverData.fld.name];

            string strPoints = nPoints.ToString() + " ";
            if ((nPoints == 1) || (Common.Instance.Language.strLanguage == "pl"))
            {
                strPoints += Common.Instance.Language.getString("strPoint");
            }
            else if (Common.Instance.Language.strLanguage == "sl")
            {
                if (nPoints == 2)
                    strPoints += Common.Instance.Language.getString("strPoints2");
                else if ((nPoints == 3) || (nPoints == 4))
                    strPoints += Common.Instance.Language.getString("strPoints3_4");
                else
                    strPoints += Common.Instance.Language.getString("strPoints");
            }
            else
            {
                strPoints += Common.Instance.Language.getString("strPoints");
            }

            if (nMove == 0)
            {
                image = image_up;
            }
            else if (nMove == 2)
            {
                image = image_down;
            }
            else
            {
                image = image_equal;
            }

            g.DrawImage(image, new Rectangle(Rectangle.Left + 8 * ScreenFactor, Rectangle.Top + (Rectangle.Height - image.Height) / 2, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attr);

            TwoStringStyle(g, strRow, strPoints);
        }
    }
}
