/*
 * Holds one lazily created shared object that screens use for the window, scale factor, fonts,
 * brushes, pen, settings and the four season data objects. Its constructor reads a two-line
 * settings file that SaveSettings writes back. Its helpers scale a 240x320 layout, cut text to a
 * width and load embedded PNG images. The About dialog uses these to draw a colour-keyed picture
 * with version and contact text under it. Language turns resource keys into text for a two-letter
 * language code and falls back to English.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using UI;

namespace Program
{
    /// <summary>
    /// The one place every screen reads its window, drawing tools, settings and season data from.
    /// </summary>
    public class Common
    {
        /// <summary>
        /// Stays null until Instance is first read, unless a value is assigned through the Instance
        /// setter.
        /// </summary>
        private static Common instance;

        /// <summary>
        /// The first get constructs Common, which reads settings and builds the data objects. There
        /// is no locking, so two threads reading it first at the same time could each build one.
        /// </summary>
        public static Common Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Common();
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        public MainForm MainForm;
        /// <summary>
        /// Multiplies the base 240x320 layout; with 2, ClientRectangle is 480x640 and headerHeight
        /// is 48.
        /// </summary>
        public int ScreenFactor = 1;
        public Language Language;
        public int UISensitivity;
        public string strYear = "2012";

        public GPData GPData;
        public DriverData DriverData;
        public TeamData TeamData;
        public ResultData ResultData;

        public Font Font = new Font(FontFamily.GenericSansSerif, 9F);
        public Font SubFont = new Font(FontFamily.GenericSansSerif, 8F);
        public Brush HighBrush = new SolidBrush(Color.FromArgb(255, 140, 0));
        public Brush GrayBrush = new SolidBrush(Color.LightGray);
        public Brush BackBrush = new SolidBrush(Color.Black);
        public Brush HighTextBrush = new SolidBrush(Color.Black);
        public Brush FontBrush = new SolidBrush(Color.Black);
        public Pen Pen = new Pen(Color.Gray);

        // Language code on the first line, sensitivity on the second.
        private string strSettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.txt");

        public Common()
        {
            if (File.Exists(strSettingsFile))
            {
                string[] settings = File.ReadAllLines(strSettingsFile);
                this.Language = new Language(settings[0]);
                this.UISensitivity = int.Parse(settings[1]);
            }
            else
            {
                this.Language = new Language();
            }
            this.GPData = new GPData();
            this.DriverData = new DriverData();
            this.TeamData = new TeamData();
            this.ResultData = new ResultData();
        }

        public void SaveSettings()
        {
            // Writes the same two-line layout the constructor reads, with the stored two-letter
            // code, so settings survive a restart.
            File.WriteAllLines(strSettingsFile, new string[] { this.Language.strLanguage, this.UISensitivity.ToString() });
        }

        /// <summary>
        /// The 240x320 client area of the window, scaled by ScreenFactor.
        /// </summary>
        public Rectangle ClientRectangle
        {
            get { return new Rectangle(0, 0, 240 * this.ScreenFactor, 320 * this.ScreenFactor); }
        }

        public int headerHeight
        {
            get { return 24 * this.ScreenFactor; }
        }

        /// <summary>
        /// Cuts strText and ends it with "..." so that it fits nWidth.
        /// </summary>
        public string TruncateOneLine(Graphics g, string strText, Font font, int nWidth)
        {
            // Text that already fits is returned unchanged, with no ellipsis.
            if (g.MeasureString(strText, font).Width <= nWidth)
            {
                return strText;
            }
            // Drops one trailing character per pass, measuring with "..." appended each time. If
            // even one character will not fit, the loop ends at an empty string and only "..." is
            // returned.
            while (strText.Length > 0 && g.MeasureString(strText + "...", font).Width > nWidth)
            {
                strText = strText.Substring(0, strText.Length - 1);
            }
            return strText + "...";
        }

        /// <summary>
        /// The embedded image Images/name.png at the given size.
        /// </summary>
        public Bitmap LoadBitmap(string strName, int nWidth, int nHeight)
        {
            // For "taldeto" this reads resource "Program.Images.taldeto.png". A resized copy is
            // returned because the stream and the decoded bitmap are disposed when these using
            // blocks end.
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Program.Images." + strName + ".png"))
            using (Bitmap bitmap = new Bitmap(stream))
            {
                return new Bitmap(bitmap, nWidth, nHeight);
            }
        }
    }

    public class About : DialogPanel
    {
        public About()
        {
            // Title is the localized "strAbout" text followed by " F1 2012 Mobile" while strYear
            // keeps its default.
            base.Text = Common.Instance.Language.getString("strAbout") + " F1 " + Common.Instance.strYear + " Mobile";
            this.detailScrollPanel = new AboutScrollPanel();
            Common.Instance.MainForm.menuItemVisitSite(this, Dialog.MenuItem.right);
            Common.Instance.MainForm.menuItemBack(this, Dialog.MenuItem.left);
        }
    }

    public class AboutScrollPanel : ScrollPanel
    {
        private Bitmap image;
        private int imageHeight;
        private string strInfo;
        private ImageAttributes attr;

        public AboutScrollPanel()
        {
            // Loaded at a fixed 320x175 and scaled to the panel width when drawn.
            this.image = Common.Instance.LoadBitmap("taldeto", 320, 175);

            this.attr = new ImageAttributes();
            // Using the top-left pixel as both ends of the key range makes exactly that colour
            // transparent, so the picture's background does not cover the panel.
            this.attr.SetColorKey(this.image.GetPixel(0, 0), this.image.GetPixel(0, 0));

            // Keeps the picture's aspect ratio at the panel width; at width 240 this is
            // 240*175/320 = 131, after integer division drops the .25.
            this.imageHeight = (base.Rectangle.Width * this.image.Size.Height) / this.image.Size.Width;

            this.strInfo = "Version: " + Common.Instance.ResultData.ApplVersion + "\r\n\r\n";
            this.strInfo = this.strInfo + "Internet: www.sample-games.example" + "\r\n";

            this.strInfo = this.strInfo + "E-Mail: mobile@sample-games.example" + "\r\n";
            this.strInfo = this.strInfo + "Twitter: samplegamesmobile" + "\r\n\r\n";
            this.strInfo = this.strInfo + "(c) Sample Games Studio " + Common.Instance.strYear + "\r\n\r\n";
            this.strInfo = this.strInfo + "Special thanks goes to all translators!" + "\r\n";

            this.FitText(this.strInfo, this.imageHeight);
        }

        public override void Paint(Graphics g)
        {
            base.Paint(g);

            // Offsetting by ScrollTop moves the picture together with the text when the panel
            // scrolls.
            g.DrawImage(this.image, new Rectangle(base.Rectangle.Left, base.Rectangle.Top + base.ScrollTop, base.Rectangle.Width, this.imageHeight), 0, 0, this.image.Width, this.image.Height, GraphicsUnit.Pixel, this.attr);
            // The text starts 8 pixels below the picture and has side margins of 8*ScreenFactor,
            // and its height is what remains of ScrollHeight after the picture and
            // 16*ScreenFactor.
            g.DrawString(this.strInfo, Common.Instance.Font, Common.Instance.FontBrush, new RectangleF(base.Rectangle.Left + (8 * base.ScreenFactor), ((base.Rectangle.Top + base.ScrollTop) + this.imageHeight) + 8, base.Rectangle.Width - (16 * base.ScreenFactor), (base.ScrollHeight - this.imageHeight) - (16 * base.ScreenFactor)), new StringFormat());
        }
    }

    public enum Move
    {
        Up,
        Equal,
        Down
    }

    public class Language
    {
        private ResourceManager m_ResourceManager;
        private string _strResLanguagePrefix;
        private string _strLanguage;

        public Language()
        {
            this.m_ResourceManager = new ResourceManager("Program.Properties.Resources", Assembly.GetExecutingAssembly());

            this.setLanguage("");
        }

        public Language(string strLanguage)
        {
            this.m_ResourceManager = new ResourceManager("Program.Properties.Resources", Assembly.GetExecutingAssembly());
            this.setLanguage(strLanguage);
        }

        /// <summary>
        /// With suffix "_DE", "strAbout" is looked up as "strAbout_DE" and, if absent, as
        /// "strAbout_EN". When both are missing, null is returned.
        /// </summary>
        public string getString(string strString)
        {
            string str = this.m_ResourceManager.GetString(strString + this._strResLanguagePrefix);
            if (str == null)
            {
                str = this.m_ResourceManager.GetString(strString + "_EN");
            }
            return str;
        }

        public void setLanguage(string strLang)
        {
            if (strLang == "")
            {
                // An empty code means "follow the device", so the current UI culture name, for
                // example "de-AT", is used.
                strLang = CultureInfo.CurrentUICulture.Name;
            }
            // Only the first two characters are matched; a shorter name, such as the empty culture
            // name under LANG=C, falls back to English.
            switch (strLang.Length < 2 ? "" : strLang.Substring(0, 2))
            {
                case "bg":
                case "nl":
                case "en":
                case "de":
                case "fr":
                case "pt":
                case "pp":
                case "es":
                case "cz":
                case "ru":
                case "ro":
                case "it":
                case "hu":
                case "sl":
                case "pl":
                    // Only the two-letter part is kept, so "fr-FR" becomes "fr", and that is what
                    // SaveSettings writes.
                    this._strLanguage = strLang.Substring(0, 2);
                    break;

                // Czech cultures are named "cs-CZ"; the texts and settings use "cz".
                case "cs":
                    this._strLanguage = "cz";
                    break;

                default:
                    // Any culture not listed, such as "ja-JP", falls back to English.
                    this._strLanguage = "en";
                    break;
            }
            // The suffix is derived only here, for example "de" gives "_DE", and getString appends
            // it to every key.
            this._strResLanguagePrefix = "_" + this._strLanguage.ToUpper();
        }

        /// <summary>
        /// The setter changes only the stored code, so getString keeps using the suffix from the
        /// last setLanguage call.
        /// </summary>
        public string strLanguage
        {
            get
            {
                return this._strLanguage;
            }
            set
            {
                this._strLanguage = value;
            }
        }
    }
}
