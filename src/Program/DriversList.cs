/*
 * Builds the driver screens from the shared tables in Common.Instance. DriversList fills a list
 * with one DriversListDialogListItem per DriverData row, and each item reads its number, name,
 * image and team from that row when it is constructed. Driver opens a panel for one driver number.
 * It converts the number to a row with DriverNr2Index and passes the number on to
 * DriverScrollPanel. DriverScrollPanel builds a text sheet that mixes stored career values with
 * current-season counts from ResultData. Every team lookup turns the driver's 1-based team field
 * into a TeamData row.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using UI;

namespace Program
{
	/// <summary>
	/// Drivers list dialog: every driver of DriverData in row order.
	/// </summary>
	public class DriversList : DialogList
	{
		public DriversList() : base()
		{
			Text = Common.Instance.Language.getString("strDrivers");

			// Rows are added in DriverData order, so list position i is DriverData row i.
			for (int i = 0; i < DriverData.cNR_OF_DRIVERS; i++)
			{
				scrollList.ListItems.Add(new DriversListDialogListItem(i));
			}

			// Total scroll height is one fixed item height per row; for example, 20 rows of height
			// 30 give 600.
			scrollList.ScrollHeight = scrollList.ListItemHeight * scrollList.ListItems.Count;

			// The right soft key gets no action and the left one acts as back, the same pairing
			// used by every dialog here.
			Common.Instance.MainForm.menuItemNothing(this, Dialog.MenuItem.right);
			Common.Instance.MainForm.menuItemBack(this, Dialog.MenuItem.left);
		}
	}

	public class DriversListDialogListItem : ScrollListItem
	{
		/// <summary>
		/// row indexes DriverData.info directly, while nDriverNr is the driver number parsed from
		/// that row's nr field; int.Parse throws if the field is not numeric.
		/// </summary>
		int row;
		Bitmap image; 
		public int nDriverNr;
		string strDriver;
		string strTeam;


		public DriversListDialogListItem(int row)
		{
			this.row = row;
			nDriverNr = int.Parse(Common.Instance.DriverData.info[row, (int)DriverData.fld.nr]); 
		
			// An empty image field leaves image null, and Paint then draws only the two text
			// lines.
			if(Common.Instance.DriverData.info[row, (int)DriverData.fld.image] != "")
			{
				image = Common.Instance.LoadBitmap(Common.Instance.DriverData.info[row, (int)DriverData.fld.image], 40, 20);
			}


			this.strDriver = Common.Instance.DriverData.info[row, (int)DriverData.fld.name]; 
			// The team field holds a 1-based team number, so "1" reads TeamData row 0; the
			// constructor column supplies the short name shown on the second line.
			this.strTeam = Common.Instance.Language.getString("strTeam") + ": " + Common.Instance.TeamData.info[int.Parse(Common.Instance.DriverData.info[row, (int)DriverData.fld.team]) - 1, (int)TeamData.fld.constructor];
			
		}

		
		public override void Paint(Graphics g) 
		{
			if (image != null)
			{
				// The image sits 3*ScreenFactor in from the left and is centred vertically: a
				// 40-high row with a 20-high image starts 10 down.
				g.DrawImage(image, Rectangle.Left + 3 * ScreenFactor, Rectangle.Top + (Rectangle.Height - image.Height) / 2);
			}

			TwoStringStyle(g, strDriver, strTeam);
		}
	}

	public class Driver : DialogPanel
	{
		int driverNo;

		public Driver(int driverNo) 
		{
			DriverData drivers = Common.Instance.DriverData;
			
			// DriverNr2Index maps the driver number to its DriverData row for both the name and
			// the image lookups.
			this.Text = drivers.info[drivers.DriverNr2Index(driverNo), (int)DriverData.fld.name];

			this.setImage(drivers.info[drivers.DriverNr2Index(driverNo), (int)DriverData.fld.image]);

			this.driverNo = driverNo;
	
			// The panel receives the driver number, not the row, because the ResultData queries
			// take the number; the panel converts to a row itself.
			this.detailScrollPanel = new DriverScrollPanel(driverNo);

			Common.Instance.MainForm.menuItemNothing(this, Dialog.MenuItem.right);
			Common.Instance.MainForm.menuItemBack(this, Dialog.MenuItem.left);
		}
	}

	public class DriverScrollPanel : UI.ScrollPanel
	{
		string strInfo;

		public DriverScrollPanel(int driverNo) 
		{
			DriverData drivers = Common.Instance.DriverData;
			TeamData teams = Common.Instance.TeamData;

			int nr;
			nr = drivers.DriverNr2Index(driverNo);

			// Built once as CRLF-separated lines: team and car number, then season points, poles,
			// wins and podiums prefixed with strYear, then career figures.
			strInfo = "";
			strInfo += Common.Instance.Language.getString("strTeam") + ": ";
			strInfo += teams.info[int.Parse(drivers.info[nr, (int)DriverData.fld.team]) - 1, (int)TeamData.fld.team] + "\r\n";
			strInfo += Common.Instance.Language.getString("strCar") + " #";
			strInfo += drivers.DriverNr2CarNr(driverNo) + "\r\n\r\n";

			strInfo += Common.Instance.strYear + " ";
			// For language code sl, the points label comes from the strPoints3_4 key instead of
			// strPoints.
			if (Common.Instance.Language.strLanguage == "sl")
				strInfo += Common.Instance.Language.getString("strPoints3_4");
			else
				strInfo += Common.Instance.Language.getString("strPoints");
			strInfo += ": ";
			strInfo += Common.Instance.ResultData.DriverPoints(driverNo) + "\r\n";

			strInfo += Common.Instance.strYear + " " + Common.Instance.Language.getString("strPoles") + ": ";
			strInfo += Common.Instance.ResultData.DriverPoles(driverNo) + "\r\n";
			strInfo += Common.Instance.strYear + " " + Common.Instance.Language.getString("strWins") + ": ";
			strInfo += Common.Instance.ResultData.DriverWins(driverNo) + "\r\n";
			strInfo += Common.Instance.strYear + " " + Common.Instance.Language.getString("strPodiums") + ": ";
			strInfo += Common.Instance.ResultData.DriverPodiums(driverNo) + "\r\n\r\n";

			strInfo += Common.Instance.Language.getString("strChampionships") + ": ";
			strInfo += drivers.info[nr, (int)DriverData.fld.titles] + "\r\n";
			strInfo += Common.Instance.Language.getString("strRaces") + ": ";
			strInfo += drivers.info[nr, (int)DriverData.fld.raceentries] + "\r\n";
			strInfo += Common.Instance.Language.getString("strStarts") + ": ";
			strInfo += drivers.info[nr, (int)DriverData.fld.starts] + "\r\n";
			strInfo += Common.Instance.Language.getString("strPoles") + ": ";
			// Career poles, wins and podiums add the stored field to the season count; for
			// example, stored wins 3 plus 2 season wins shows 5. Titles, entries and starts are
			// shown as stored.
			strInfo += int.Parse(drivers.info[nr, (int)DriverData.fld.poles]) + Common.Instance.ResultData.DriverPoles(driverNo) + "\r\n";
			strInfo += Common.Instance.Language.getString("strWins") + ": ";
			strInfo += int.Parse(drivers.info[nr, (int)DriverData.fld.wins]) + Common.Instance.ResultData.DriverWins(driverNo) + "\r\n";
			strInfo += Common.Instance.Language.getString("strPodiums") + ": ";
			strInfo += int.Parse(drivers.info[nr, (int)DriverData.fld.podiums]) + Common.Instance.ResultData.DriverPodiums(driverNo) + "\r\n";

			FitText(strInfo, 0);
		}

		
		public override void Paint(Graphics g) 
		{
			base.Paint(g);

			// The text box is inset 8*ScreenFactor on each side and moves with ScrollTop; the top
			// offset of 8 is not scaled by ScreenFactor, unlike the other margins.
			g.DrawString(strInfo, 
				Common.Instance.Font, 
				Common.Instance.FontBrush, 
				new RectangleF(Rectangle.Left + 8 * ScreenFactor, 
				Rectangle.Top + ScrollTop + 8, 
				Rectangle.Width - 16 * ScreenFactor, 
				ScrollHeight - 16 * ScreenFactor), 
				new StringFormat()
			);
		}
	}
}
