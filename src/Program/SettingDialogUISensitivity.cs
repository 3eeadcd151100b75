/*
 * Lets the user pick one of three UI sensitivity levels (low, default and high), stored as -1, 0
 * and 1, and preselects the one matching Common.Instance.UISensitivity.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using UI;

namespace Program
{
	public class SettingDialogUISensitivity : DialogList
	{
		public SettingDialogUISensitivity()
		{
			this.Text = Common.Instance.Language.getString("strSensitivity");

			scrollList.ListItems.Add(new SettingUISensitivityListItem(Common.Instance.Language.getString("strLow"), -1));
			scrollList.ListItems.Add(new SettingUISensitivityListItem(Common.Instance.Language.getString("strDefault"), 0));
			scrollList.ListItems.Add(new SettingUISensitivityListItem(Common.Instance.Language.getString("strHigh"), 1));

			switch(Common.Instance.UISensitivity)
			{
				case -1: 
					this.scrollList.SelectedLine = 0;
					break;
				case 0: 
					this.scrollList.SelectedLine = 1;
					break;
				case 1: 
					this.scrollList.SelectedLine = 2;
					break;
				default:
					this.scrollList.SelectedLine = 0;
					break;
			}

			scrollList.ScrollHeight = scrollList.ListItemHeight * scrollList.ListItems.Count;

			Common.Instance.MainForm.menuItemNothing(this, Dialog.MenuItem.right);
			Common.Instance.MainForm.menuItemBack(this, Dialog.MenuItem.left);
		}
	}

	public class SettingUISensitivityListItem : ScrollListItem
	{
		public string strSensitivity;
		/// <summary>
		/// nSensitivity holds the level value, while only the localised label is drawn.
		/// </summary>
		public int nSensitivity;

		public SettingUISensitivityListItem(string strSensitivity, int nSensitivity)
		{
			this.strSensitivity = strSensitivity;
			this.nSensitivity = nSensitivity;
		}

		public override void Paint(Graphics g) 
		{
			OneStringStyleWithoutImage(g, strSensitivity);
		}
	}
}
