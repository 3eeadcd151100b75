/*
 * Offers a fixed list of interface languages and preselects the one currently active. Each
 * SettingLanguageListItem pairs a native-script label with a short language code. The dialog adds
 * the items in a set order, then maps Common.Instance.Language.strLanguage to a line index with a
 * switch. The add order and the switch indexes must change together whenever a language is
 * inserted, removed or reordered.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using UI;

namespace Program
{
	public class SettingDialogLanguage : DialogList
	{
		public SettingDialogLanguage()
		{
			this.Text = Common.Instance.Language.getString("strSelectLanguage");

			scrollList.ListItems.Add(new SettingLanguageListItem("Български", "bg"));
			scrollList.ListItems.Add(new SettingLanguageListItem("Čeština", "cz"));
			scrollList.ListItems.Add(new SettingLanguageListItem("Deutsch", "de"));
			scrollList.ListItems.Add(new SettingLanguageListItem("English", "en"));
			scrollList.ListItems.Add(new SettingLanguageListItem("Español", "es"));
			scrollList.ListItems.Add(new SettingLanguageListItem("Français", "fr"));
			scrollList.ListItems.Add(new SettingLanguageListItem("Italiano", "it"));
			scrollList.ListItems.Add(new SettingLanguageListItem("Magyar", "hu"));
			scrollList.ListItems.Add(new SettingLanguageListItem("Nederlands", "nl"));
			scrollList.ListItems.Add(new SettingLanguageListItem("Polski", "pl"));
			scrollList.ListItems.Add(new SettingLanguageListItem("Português-Brasileiro", "pt"));
			scrollList.ListItems.Add(new SettingLanguageListItem("Português-Portugal", "pp"));
			scrollList.ListItems.Add(new SettingLanguageListItem("Pусский", "ru"));
			scrollList.ListItems.Add(new SettingLanguageListItem("Română", "ro"));
			scrollList.ListItems.Add(new SettingLanguageListItem("Slovensko", "sl"));

			switch(Common.Instance.Language.strLanguage)
			{
				case "bg": 
					this.scrollList.SelectedLine = 0;
					break;
				case "cz": 
					this.scrollList.SelectedLine = 1;
					break;
				case "de": 
					this.scrollList.SelectedLine = 2;
					break;
				case "en": 
					this.scrollList.SelectedLine = 3;
					break;
				case "es": 
					this.scrollList.SelectedLine = 4;
					break;
				case "fr": 
					this.scrollList.SelectedLine = 5;
					break;
				case "it": 
					this.scrollList.SelectedLine = 6;
					break;
				case "hu": 
					this.scrollList.SelectedLine = 7;
					break;
				case "nl": 
					this.scrollList.SelectedLine = 8;
					break;
				case "pl": 
					this.scrollList.SelectedLine = 9;
					break;
				case "pt": 
					this.scrollList.SelectedLine = 10;
					break;
				case "pp": 
					this.scrollList.SelectedLine = 11;
					break;
				case "ru": 
					this.scrollList.SelectedLine = 12;
					break;
				case "ro": 
					this.scrollList.SelectedLine = 13;
					break;
				case "sl": 
					this.scrollList.SelectedLine = 14;
					break;
				default:
					this.scrollList.SelectedLine = 0;
					break;
			}
			// Fifteen items give a scroll height of fifteen item heights.
			scrollList.ScrollHeight = scrollList.ListItemHeight * scrollList.ListItems.Count;

			Common.Instance.MainForm.menuItemNothing(this, Dialog.MenuItem.right);
			Common.Instance.MainForm.menuItemBack(this, Dialog.MenuItem.left);
		}
	}

	public class SettingLanguageListItem : ScrollListItem
	{
		/// <summary>
		/// strLanguage is the label drawn by Paint; strLangCode is the short code, in the same form
		/// as the Language.strLanguage values in the switch, such as "de".
		/// </summary>
		public string strLanguage;
		public string strLangCode;

		public SettingLanguageListItem(string strLanguage, string strLangCode)
		{
			this.strLanguage = strLanguage;
			this.strLangCode = strLangCode;
		}

		public override void Paint(Graphics g) 
		{
			OneStringStyleWithoutImage(g, strLanguage);
		}
	}
}
