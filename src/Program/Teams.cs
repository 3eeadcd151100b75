/*
 * Shows the teams of TeamData as a list whose row index is the TeamData row, and a detail screen
 * for one team. Each list row loads its flag and two names once, when built. Picking a row makes
 * MainForm open Team with the selected line, which puts the flag and team name in the header and
 * builds a TeamScrollPanel holding the team's facts as one localized text block.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using UI;

namespace Program
{
	/// <summary>
	/// Teams list dialog: every team of TeamData in row order.
	/// </summary>
	public class Teams : DialogList
	{
		public Teams() : base()
		{
			Text = Common.Instance.Language.getString("strTeams");

			// Rows are added in TeamData order, so SelectedLine equals the TeamData row passed to
			// Team.
			for (int i = 0; i < TeamData.cNR_OF_TEAMS; i++)
			{
				scrollList.ListItems.Add(new TeamsListItem(i));
			}

			scrollList.ScrollHeight = scrollList.ListItemHeight * scrollList.ListItems.Count;

			Common.Instance.MainForm.menuItemNothing(this, Dialog.MenuItem.right);
			Common.Instance.MainForm.menuItemBack(this, Dialog.MenuItem.left);
		}
	}

	/// <summary>
	/// One row of the teams list: the flag, the constructor over the team's full name.
	/// </summary>
	public class TeamsListItem : ScrollListItem
	{
		Bitmap image;
		string strConstructor;
		string strTeam;

		public TeamsListItem(int row)
		{
			// The bitmap is loaded once here at 40 by 20 and reused on every paint.
			image = Common.Instance.LoadBitmap(Common.Instance.TeamData.info[row, (int)TeamData.fld.flag], 40, 20);
			strConstructor = Common.Instance.TeamData.info[row, (int)TeamData.fld.constructor];
			strTeam = Common.Instance.TeamData.info[row, (int)TeamData.fld.team];
		}

		public override void Paint(Graphics g)
		{
			// The flag sits 3*ScreenFactor in and is centred vertically: a 40-high row with a
			// 20-high image puts it 10 below the row top.
			g.DrawImage(image, Rectangle.Left + 3 * ScreenFactor, Rectangle.Top + (Rectangle.Height - image.Height) / 2);

			TwoStringStyle(g, strConstructor, strTeam);
		}
	}

	/// <summary>
	/// Detail dialog for one team, keyed by its TeamData row.
	/// </summary>
	public class Team : DialogPanel
	{
		public Team(int row)
		{
			this.Text = Common.Instance.TeamData.info[row, (int)TeamData.fld.team];

			this.setImage(Common.Instance.TeamData.info[row, (int)TeamData.fld.flag]);

			this.detailScrollPanel = new TeamScrollPanel(row);

			Common.Instance.MainForm.menuItemNothing(this, Dialog.MenuItem.right);
			Common.Instance.MainForm.menuItemBack(this, Dialog.MenuItem.left);
		}
	}

	public class TeamScrollPanel : UI.ScrollPanel
	{
		string strInfo;

		public TeamScrollPanel(int row)
		{
			TeamData teams = Common.Instance.TeamData;
			Language language = Common.Instance.Language;

			strInfo = "";
			// The text is built once, in the language active when the panel is created; blank
			// lines split it into three groups.
			strInfo += language.getString("strChassis") + ": " + teams.info[row, (int)TeamData.fld.chassis] + "\r\n";
			strInfo += language.getString("strEngine") + ": " + teams.info[row, (int)TeamData.fld.engine] + "\r\n\r\n";
			strInfo += language.getString("strFirstRace") + ": " + teams.info[row, (int)TeamData.fld.firstdate] + "\r\n";
			strInfo += language.getString("strWins") + ": " + teams.info[row, (int)TeamData.fld.wins] + "\r\n";
			strInfo += language.getString("strPoles") + ": " + teams.info[row, (int)TeamData.fld.poles] + "\r\n";
			strInfo += language.getString("strChampionships") + ": " + teams.info[row, (int)TeamData.fld.champs] + "\r\n\r\n";
			strInfo += language.getString("strWebsite") + ": " + teams.info[row, (int)TeamData.fld.www] + "\r\n";
			strInfo += language.getString("strOil") + ": " + teams.info[row, (int)TeamData.fld.oil] + "\r\n";
			strInfo += language.getString("strTeamBoss") + ": " + teams.info[row, (int)TeamData.fld.boss] + "\r\n";

			FitText(strInfo, 0);
		}

		public override void Paint(Graphics g)
		{
			base.Paint(g);

			// Drawn shifted by ScrollTop so it moves as the panel scrolls; the sides are inset
			// 8*ScreenFactor each, the top 8 unscaled.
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
