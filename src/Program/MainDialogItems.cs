/*
 * Defines the rows of the main menu list. Each icon row loads a 32×32 bitmap once in its
 * constructor and makes the colour of the top-left pixel transparent through an ImageAttributes
 * colour key. On Paint it draws that icon at the left of its rectangle, then its label, indented
 * by TwoStringStyle or OneStringStyle so the text clears the icon. The next-race row asks GPData
 * again on every paint, so its race and day count are recomputed each time it is drawn.
 */
using System.Drawing;
using UI;

namespace Program
{
  /// <summary>
  /// Menu row showing the coming race and how many days remain until it.
  /// </summary>
  public class MainDialogNextRaceItem : ScrollListItem
  {
    private Bitmap image;
    private System.Drawing.Imaging.ImageAttributes attr;

    public MainDialogNextRaceItem()
    {
      image = Common.Instance.LoadBitmap("nextrace", 32, 32);
      attr = new System.Drawing.Imaging.ImageAttributes();
      // Passing the same colour as low and high key makes exactly that one colour transparent, so
      // the icon's background must match its top-left pixel.
      attr.SetColorKey(image.GetPixel(0, 0), image.GetPixel(0, 0));
    }

    public override void Paint(Graphics g)
    {
      string strOne;
      string strTwo;
      int diffDays = 0;
      // Not cached from the constructor: each redraw recomputes the race and the day count.
      int nRace = Common.Instance.GPData.NextRace( ref diffDays );

      // Past the season's last race the row stays empty until the next start leaves it out.
      if (nRace == -1)
      {
        // Returning here draws only what the list paints behind the row, so no icon and no text.
        return;
      }

      // Column 1 of the race's GPData row is the text shown after the label; Result uses the same
      // column for its title.
      strOne = Common.Instance.Language.getString("strNextRace") + ": "
             + Common.Instance.GPData.info[nRace, 1];

      // The day count picks the wording: 0 gives the today string, 1 the tomorrow string, and 5
      // gives "5 " followed by the days string.
      if (diffDays == 0)
      {
        strTwo = Common.Instance.Language.getString("strToday");
      }
      else if (diffDays == 1)
      {
        strTwo = Common.Instance.Language.getString("strTomorrow");
      }
      else
      {
        strTwo = diffDays.ToString() + " " + Common.Instance.Language.getString("strDays");
      }


      // The icon sits 8 * ScreenFactor from the left and is centred vertically. A 32-high bitmap
      // in a 44-high row gets its top at Rectangle.Top + 6. It is drawn at its own pixel size, not
      // scaled.
      g.DrawImage(image,
        new Rectangle(
        Rectangle.Left + 8 * ScreenFactor,
        Rectangle.Top + (Rectangle.Height - image.Height) / 2,
        image.Width,
        image.Height),
        0, 0, image.Width, image.Height,
        GraphicsUnit.Pixel,
        attr);

      // The text starts at (10 + 40) * ScreenFactor, to the right of the icon, which ends at 8 +
      // 32 when ScreenFactor is 1.
      TwoStringStyle(g, strOne, strTwo);

    }
  }

  /// <summary>
  /// Menu row for the about entry, with the same icon layout as the other rows.
  /// </summary>
  public class MainDialogAboutItem : ScrollListItem
  {
    private Bitmap image;
    private System.Drawing.Imaging.ImageAttributes attr;

    public MainDialogAboutItem()
    {
      image = Common.Instance.LoadBitmap("about", 32, 32);
      attr = new System.Drawing.Imaging.ImageAttributes();
      attr.SetColorKey(image.GetPixel(0, 0), image.GetPixel(0, 0));
    }

    public override void Paint(Graphics g)
    {
      g.DrawImage(image,
        new Rectangle(
        Rectangle.Left + 8 * ScreenFactor,
        Rectangle.Top + (Rectangle.Height - image.Height) / 2,
        image.Width,
        image.Height),
        0, 0, image.Width, image.Height,
        GraphicsUnit.Pixel,
        attr);

      // OneStringStyle centres one line vertically and keeps the 40-unit indent for the icon.
      OneStringStyle(g, Common.Instance.Language.getString("strAbout"));
 	}
  }

  /// <summary>
  /// Menu row for the race calendar; its label carries the season year.
  /// </summary>
  public class MainDialogCalendarItem : ScrollListItem
  {
    private Bitmap image;
    private System.Drawing.Imaging.ImageAttributes attr;

    public MainDialogCalendarItem()
    {
      image = Common.Instance.LoadBitmap("calendar", 32, 32);
      attr = new System.Drawing.Imaging.ImageAttributes();
      attr.SetColorKey(image.GetPixel(0, 0), image.GetPixel(0, 0));
    }

    public override void Paint(Graphics g)
    {
      g.DrawImage(image,
        new Rectangle(
        Rectangle.Left + 8 * ScreenFactor,
        Rectangle.Top + (Rectangle.Height - image.Height) / 2,
        image.Width,
        image.Height),
        0, 0, image.Width, image.Height,
        GraphicsUnit.Pixel,
        attr);

      // The year comes from Common.strYear, the same value shown in the main dialog's title.
      OneStringStyle(g, Common.Instance.Language.getString("strCalendar")
        + " " + Common.Instance.strYear);
    }
  }

  /// <summary>
  /// Menu row leading to the cars list, with the same icon layout.
  /// </summary>
  public class MainDialogCarsItem : ScrollListItem
  {
    private Bitmap image;
    private System.Drawing.Imaging.ImageAttributes attr;

    public MainDialogCarsItem()
    {
      image = Common.Instance.LoadBitmap("cars", 32, 32);
      attr = new System.Drawing.Imaging.ImageAttributes();
      attr.SetColorKey(image.GetPixel(0, 0), image.GetPixel(0, 0));
    }

    public override void Paint(Graphics g)
    {
      g.DrawImage(image,
        new Rectangle(
        Rectangle.Left + 8 * ScreenFactor,
        Rectangle.Top + (Rectangle.Height - image.Height) / 2,
        image.Width,
        image.Height),
        0, 0, image.Width, image.Height,
        GraphicsUnit.Pixel,
        attr);

      OneStringStyle(g, Common.Instance.Language.getString("strCars"));
    }
  }

  /// <summary>
  /// Menu row for the championship standings, with the same icon layout.
  /// </summary>
  public class MainDialogChampionshipItem : ScrollListItem
  {
    private Bitmap image;
    private System.Drawing.Imaging.ImageAttributes attr;

    public MainDialogChampionshipItem()
    {
      image = Common.Instance.LoadBitmap("championship", 32, 32);
      attr = new System.Drawing.Imaging.ImageAttributes();
      attr.SetColorKey(image.GetPixel(0, 0), image.GetPixel(0, 0));
    }

    public override void Paint(Graphics g)
    {
      g.DrawImage(image,
        new Rectangle(
        Rectangle.Left + 8 * ScreenFactor,
        Rectangle.Top + (Rectangle.Height - image.Height) / 2,
        image.Width,
        image.Height),
        0, 0, image.Width, image.Height,
        GraphicsUnit.Pixel,
        attr);

      OneStringStyle(g, Common.Instance.Language.getString("strChampionship"));
    }
  }

  /// <summary>
  /// Menu row for the drivers list, with the same icon layout.
  /// </summary>
  public class MainDialogDriversItem : ScrollListItem
  {
    private Bitmap image;
    private System.Drawing.Imaging.ImageAttributes attr;

    public MainDialogDriversItem()
    {
      image = Common.Instance.LoadBitmap("drivers", 32, 32);
      attr = new System.Drawing.Imaging.ImageAttributes();
      attr.SetColorKey(image.GetPixel(0, 0), image.GetPixel(0, 0));
    }

    public override void Paint(Graphics g)
    {
      g.DrawImage(image,
        new Rectangle(
        Rectangle.Left + 8 * ScreenFactor,
        Rectangle.Top + (Rectangle.Height - image.Height) / 2,
        image.Width,
        image.Height),
        0, 0, image.Width, image.Height,
        GraphicsUnit.Pixel,
        attr);

      OneStringStyle(g, Common.Instance.Language.getString("strDrivers"));
    }
  }

  /// <summary>
  /// Menu row for the teams list, with the same icon layout.
  /// </summary>
  public class MainDialogTeamsItem : ScrollListItem
  {
    private Bitmap image;
    private System.Drawing.Imaging.ImageAttributes attr;

    public MainDialogTeamsItem()
    {
      image = Common.Instance.LoadBitmap("teams", 32, 32);
      attr = new System.Drawing.Imaging.ImageAttributes();
      attr.SetColorKey(image.GetPixel(0, 0), image.GetPixel(0, 0));
    }

    public override void Paint(Graphics g)
    {
      g.DrawImage(image,
        new Rectangle(
        Rectangle.Left + 8 * ScreenFactor,
        Rectangle.Top + (Rectangle.Height - image.Height) / 2,
        image.Width,
        image.Height),
        0, 0, image.Width, image.Height,
        GraphicsUnit.Pixel,
        attr);

      OneStringStyle(g, Common.Instance.Language.getString("strTeams"));
    }
  }

  /// <summary>
  /// Menu row for the update entry, with the same icon layout.
  /// </summary>
  public class MainDialogUpdateItem : ScrollListItem
  {
    private Bitmap image;
    private System.Drawing.Imaging.ImageAttributes attr;

    public MainDialogUpdateItem()
    {
      image = Common.Instance.LoadBitmap("update", 32, 32);
      attr = new System.Drawing.Imaging.ImageAttributes();
      attr.SetColorKey(image.GetPixel(0, 0), image.GetPixel(0, 0));
    }

    public override void Paint(Graphics g)
    {
      g.DrawImage(image,
        new Rectangle(
        Rectangle.Left + 8 * ScreenFactor,
        Rectangle.Top + (Rectangle.Height - image.Height) / 2,
        image.Width,
        image.Height),
        0, 0, image.Width, image.Height,
        GraphicsUnit.Pixel,
        attr);

      OneStringStyle(g, Common.Instance.Language.getString("strUpdate"));
    }
  }

  /// <summary>
  /// Menu row for the settings, with the same icon layout.
  /// </summary>
  public class MainDialogSettingItem : ScrollListItem
  {
    private Bitmap image;
    private System.Drawing.Imaging.ImageAttributes attr;

    public MainDialogSettingItem()
    {
      image = Common.Instance.LoadBitmap("settings", 32, 32);
      attr = new System.Drawing.Imaging.ImageAttributes();
      attr.SetColorKey(image.GetPixel(0, 0), image.GetPixel(0, 0));
    }

    public override void Paint(Graphics g)
    {
      g.DrawImage(image,
        new Rectangle(
        Rectangle.Left + 8 * ScreenFactor,
        Rectangle.Top + (Rectangle.Height - image.Height) / 2,
        image.Width,
        image.Height),
        0, 0, image.Width, image.Height,
        GraphicsUnit.Pixel,
        attr);

      OneStringStyle(g, Common.Instance.Language.getString("strSettings"));
    }

  }

  /// <summary>
  /// Row with no bitmap and a literal label instead of a Language string.
  /// </summary>
  public class MainDialogOutlookItem : ScrollListItem
  {
    public MainDialogOutlookItem()
    {
    }

    public override void Paint(Graphics g)
    {
      OneStringStyle(g, "Outlook");
    }
  }
}
