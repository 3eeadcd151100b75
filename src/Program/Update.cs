/*
 * Shows the text returned by fetching the data file for the year in Common.Instance.strYear. The
 * Update dialog creates an UpdateScrollPanel as its detail panel. That panel's constructor calls
 * ResultData.DownloadFile and keeps the returned string, which Paint draws scrolled by ScrollTop.
 */
using System.Drawing;
using System.Windows.Forms;


using UI;

namespace Program
{
    public class Update : DialogPanel
    {
        public Update() : base()
        {
            Text  = Common.Instance.Language.getString("strUpdate");

            // Constructing the panel runs the download, so this line does not finish until
            // DownloadFile returns.
            detailScrollPanel = new UpdateScrollPanel();

            // Optional parameters, add these after initializing UpdateScrollPanel !!!
            Common.Instance.MainForm.menuItemDownloadCAB(this, UI.Dialog.MenuItem.right);
            Common.Instance.MainForm.menuItemBack(this, UI.Dialog.MenuItem.left);
        }
    }

    public class UpdateScrollPanel : ScrollPanel
    {
        private string strInfo;

        public UpdateScrollPanel() : base()
        {
            strInfo = Common.Instance.ResultData.DownloadFile("http://www.raceupdates.example/download/F1_"+Common.Instance.strYear+".dat");
            FitText(strInfo, 0);
        }

        public override void Paint(Graphics g)
        {
            base.Paint(g);

            // The text is offset by ScrollTop so that scrolling moves it, and its width leaves
            // 8*ScreenFactor on each side.
            g.DrawString(strInfo, Common.Instance.Font, Common.Instance.FontBrush, new RectangleF(Rectangle.Left + 8*ScreenFactor, Rectangle.Top + ScrollTop + 8, Rectangle.Width-16*ScreenFactor, ScrollHeight-16*ScreenFactor), new StringFormat());
        }
    }
}
