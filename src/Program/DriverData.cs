/*
 * Holds the season's drivers as a fixed table of strings built once in the constructor, plus a
 * car-number map filled in the same row order. Other code reads columns through the fld enum and
 * parses numbers itself, as ResultData does for team and driver numbers. DriverNr2Index and
 * DriverNr2CarNr turn a driver number into a table row or a car number by linear search, and
 * return -1 when nothing matches.
 */
namespace Program
{
	/// <summary>
	/// Fixed driver reference table for the season, one row per driver with columns given by fld.
	/// </summary>
	public class DriverData
	{
		/// <summary>
		/// Row count for both info and car2driver; ResultData.Read also uses it as the highest
		/// driver number it accepts, so values 0 to 24 pass there.
		/// </summary>
		public const int cNR_OF_DRIVERS = 24;

		/// <summary>
		/// Every cell is a string, numbers included; callers parse with int.Parse, so a numeric
		/// column must hold plain digits or the parse throws.
		/// </summary>
		public string[,] info;

		/// <summary>
		/// Column 0 is the car number, column 1 the driver number it carries.
		/// </summary>
		public int[,] car2driver;

		public DriverData()
		{
			// Ten columns, one for each fld value from nr to podiums.
			string[,] driverInfo = new string[cNR_OF_DRIVERS,10];

			// nr is the driver's own number, the row plus one; team is the 1-based TeamData row;
			// image uses TeamData's flag codes and is "" for a country they have none for. Career
			// figures are totals up to the end of 2011.
			driverInfo[0,0] = "1";
			// Team column: rows with the same value, such as rows 0 and 1 here, add up in
			// ResultData.TeamPoints, which compares it with its 0-based team index plus one.
			driverInfo[0,1] = "1";
			driverInfo[0,2] = "Sebastian Vettel";
			driverInfo[0,3] = "f10";
			driverInfo[0,4] = "2";
			driverInfo[0,5] = "81";
			driverInfo[0,6] = "81";
			driverInfo[0,7] = "30";
			driverInfo[0,8] = "21";
			driverInfo[0,9] = "36";

			driverInfo[1,0] = "2";
			driverInfo[1,1] = "1";
			driverInfo[1,2] = "Mark Webber";
			// An empty image code; DialogPanel.setImage shows no header image for "".
			driverInfo[1,3] = "";
			driverInfo[1,4] = "0";
			driverInfo[1,5] = "177";
			driverInfo[1,6] = "176";
			driverInfo[1,7] = "9";
			driverInfo[1,8] = "7";
			driverInfo[1,9] = "27";

			driverInfo[2,0] = "3";
			driverInfo[2,1] = "2";
			driverInfo[2,2] = "Jenson Button";
			driverInfo[2,3] = "f9";
			driverInfo[2,4] = "1";
			driverInfo[2,5] = "209";
			driverInfo[2,6] = "208";
			driverInfo[2,7] = "7";
			driverInfo[2,8] = "12";
			driverInfo[2,9] = "43";

			driverInfo[3,0] = "4";
			driverInfo[3,1] = "2";
			driverInfo[3,2] = "Lewis Hamilton";
			driverInfo[3,3] = "f9";
			driverInfo[3,4] = "1";
			driverInfo[3,5] = "90";
			driverInfo[3,6] = "90";
			driverInfo[3,7] = "19";
			driverInfo[3,8] = "17";
			driverInfo[3,9] = "49";

			driverInfo[4,0] = "5";
			driverInfo[4,1] = "3";
			driverInfo[4,2] = "Fernando Alonso";
			driverInfo[4,3] = "f5";
			driverInfo[4,4] = "2";
			// Column 5 is raceentries and column 6 starts; in this table column 5 is never below
			// column 6, as with 179 and 176 here.
			driverInfo[4,5] = "179";
			driverInfo[4,6] = "176";
			driverInfo[4,7] = "20";
			driverInfo[4,8] = "27";
			driverInfo[4,9] = "77";

			driverInfo[5,0] = "6";
			driverInfo[5,1] = "3";
			driverInfo[5,2] = "Felipe Massa";
			driverInfo[5,3] = "";
			driverInfo[5,4] = "0";
			driverInfo[5,5] = "153";
			driverInfo[5,6] = "152";
			driverInfo[5,7] = "15";
			driverInfo[5,8] = "11";
			driverInfo[5,9] = "33";

			driverInfo[6,0] = "7";
			driverInfo[6,1] = "4";
			driverInfo[6,2] = "Michael Schumacher";
			driverInfo[6,3] = "f10";
			driverInfo[6,4] = "7";
			driverInfo[6,5] = "288";
			driverInfo[6,6] = "287";
			driverInfo[6,7] = "68";
			driverInfo[6,8] = "91";
			driverInfo[6,9] = "154";

			driverInfo[7,0] = "8";
			driverInfo[7,1] = "4";
			driverInfo[7,2] = "Nico Rosberg";
			driverInfo[7,3] = "f10";
			driverInfo[7,4] = "0";
			driverInfo[7,5] = "108";
			driverInfo[7,6] = "108";
			driverInfo[7,7] = "0";
			driverInfo[7,8] = "0";
			driverInfo[7,9] = "5";

			driverInfo[8,0] = "9";
			driverInfo[8,1] = "5";
			driverInfo[8,2] = "Kimi Räikkönen";
			driverInfo[8,3] = "";
			driverInfo[8,4] = "1";
			driverInfo[8,5] = "158";
			driverInfo[8,6] = "156";
			driverInfo[8,7] = "16";
			driverInfo[8,8] = "18";
			driverInfo[8,9] = "62";

			driverInfo[9,0] = "10";
			driverInfo[9,1] = "5";
			driverInfo[9,2] = "Romain Grosjean";
			driverInfo[9,3] = "";
			driverInfo[9,4] = "0";
			driverInfo[9,5] = "7";
			driverInfo[9,6] = "7";
			driverInfo[9,7] = "0";
			driverInfo[9,8] = "0";
			driverInfo[9,9] = "0";

			driverInfo[10,0] = "11";
			driverInfo[10,1] = "6";
			driverInfo[10,2] = "Paul di Resta";
			driverInfo[10,3] = "f9";
			driverInfo[10,4] = "0";
			driverInfo[10,5] = "19";
			driverInfo[10,6] = "19";
			driverInfo[10,7] = "0";
			driverInfo[10,8] = "0";
			driverInfo[10,9] = "0";

			driverInfo[11,0] = "12";
			driverInfo[11,1] = "6";
			driverInfo[11,2] = "Nico Hülkenberg";
			driverInfo[11,3] = "f10";
			driverInfo[11,4] = "0";
			driverInfo[11,5] = "19";
			driverInfo[11,6] = "19";
			driverInfo[11,7] = "1";
			driverInfo[11,8] = "0";
			driverInfo[11,9] = "0";

			driverInfo[12,0] = "13";
			driverInfo[12,1] = "7";
			driverInfo[12,2] = "Kamui Kobayashi";
			driverInfo[12,3] = "";
			driverInfo[12,4] = "0";
			driverInfo[12,5] = "40";
			driverInfo[12,6] = "40";
			driverInfo[12,7] = "0";
			driverInfo[12,8] = "0";
			driverInfo[12,9] = "0";

			driverInfo[13,0] = "14";
			driverInfo[13,1] = "7";
			driverInfo[13,2] = "Sergio Pérez";
			driverInfo[13,3] = "";
			driverInfo[13,4] = "0";
			driverInfo[13,5] = "19";
			driverInfo[13,6] = "17";
			driverInfo[13,7] = "0";
			driverInfo[13,8] = "0";
			driverInfo[13,9] = "0";

			driverInfo[14,0] = "15";
			driverInfo[14,1] = "8";
			driverInfo[14,2] = "Daniel Ricciardo";
			driverInfo[14,3] = "";
			driverInfo[14,4] = "0";
			driverInfo[14,5] = "11";
			driverInfo[14,6] = "11";
			driverInfo[14,7] = "0";
			driverInfo[14,8] = "0";
			driverInfo[14,9] = "0";

			driverInfo[15,0] = "16";
			driverInfo[15,1] = "8";
			driverInfo[15,2] = "Jean-Éric Vergne";
			driverInfo[15,3] = "";
			driverInfo[15,4] = "0";
			// Every count in this row is "0" rather than empty, so parsing any numeric column
			// still yields a number.
			driverInfo[15,5] = "0";
			driverInfo[15,6] = "0";
			driverInfo[15,7] = "0";
			driverInfo[15,8] = "0";
			driverInfo[15,9] = "0";

			driverInfo[16,0] = "17";
			driverInfo[16,1] = "9";
			driverInfo[16,2] = "Pastor Maldonado";
			driverInfo[16,3] = "";
			driverInfo[16,4] = "0";
			driverInfo[16,5] = "19";
			driverInfo[16,6] = "19";
			driverInfo[16,7] = "0";
			driverInfo[16,8] = "0";
			driverInfo[16,9] = "0";

			driverInfo[17,0] = "18";
			driverInfo[17,1] = "9";
			driverInfo[17,2] = "Bruno Senna";
			driverInfo[17,3] = "";
			driverInfo[17,4] = "0";
			driverInfo[17,5] = "26";
			driverInfo[17,6] = "26";
			driverInfo[17,7] = "0";
			driverInfo[17,8] = "0";
			driverInfo[17,9] = "0";

			driverInfo[18,0] = "19";
			driverInfo[18,1] = "10";
			driverInfo[18,2] = "Heikki Kovalainen";
			driverInfo[18,3] = "";
			driverInfo[18,4] = "0";
			driverInfo[18,5] = "89";
			driverInfo[18,6] = "89";
			driverInfo[18,7] = "1";
			driverInfo[18,8] = "1";
			driverInfo[18,9] = "4";

			driverInfo[19,0] = "20";
			driverInfo[19,1] = "10";
			driverInfo[19,2] = "Vitaly Petrov";
			driverInfo[19,3] = "f21";
			driverInfo[19,4] = "0";
			driverInfo[19,5] = "38";
			driverInfo[19,6] = "38";
			driverInfo[19,7] = "0";
			driverInfo[19,8] = "0";
			driverInfo[19,9] = "1";

			driverInfo[20,0] = "21";
			driverInfo[20,1] = "11";
			driverInfo[20,2] = "Pedro de la Rosa";
			driverInfo[20,3] = "f5";
			driverInfo[20,4] = "0";
			driverInfo[20,5] = "72";
			driverInfo[20,6] = "71";
			driverInfo[20,7] = "0";
			driverInfo[20,8] = "0";
			driverInfo[20,9] = "1";

			driverInfo[21,0] = "22";
			driverInfo[21,1] = "11";
			driverInfo[21,2] = "Narain Karthikeyan";
			driverInfo[21,3] = "f17";
			driverInfo[21,4] = "0";
			driverInfo[21,5] = "28";
			driverInfo[21,6] = "28";
			driverInfo[21,7] = "0";
			driverInfo[21,8] = "0";
			driverInfo[21,9] = "0";

			driverInfo[22,0] = "23";
			driverInfo[22,1] = "12";
			driverInfo[22,2] = "Timo Glock";
			driverInfo[22,3] = "f10";
			driverInfo[22,4] = "0";
			driverInfo[22,5] = "73";
			driverInfo[22,6] = "72";
			driverInfo[22,7] = "0";
			driverInfo[22,8] = "0";
			driverInfo[22,9] = "3";

			driverInfo[23,0] = "24";
			driverInfo[23,1] = "12";
			driverInfo[23,2] = "Charles Pic";
			driverInfo[23,3] = "";
			driverInfo[23,4] = "0";
			driverInfo[23,5] = "0";
			driverInfo[23,6] = "0";
			driverInfo[23,7] = "0";
			driverInfo[23,8] = "0";
			driverInfo[23,9] = "0";

			// info is assigned only after every row is filled; a cell left unset would stay null.
			this.info = driverInfo;

			this.car2driver = new int[cNR_OF_DRIVERS,2];
			// Car numbers run from 1 to 25 without 13, in driver order.
			for (int i = 0; i < cNR_OF_DRIVERS; i++)
			{
				// Rows 0 to 11 get cars 1 to 12; from row 12 on the number skips one, so row 12
				// gets car 14 and row 23 gets car 25.
				this.car2driver[i,0] = (i < 12) ? i + 1 : i + 2;
				// Column 1 repeats the row's driver number, the same value as info[i, nr], so row
				// i of both tables is the same driver.
				this.car2driver[i,1] = i + 1;
			}
		}

		/// <summary>
		/// The info row of driver number nr, or -1.
		/// </summary>
		public int DriverNr2Index(int nr)
		{
			// Matches by string against nr.ToString(): stored numbers have no leading zeros, so 5
			// finds "5" in row 4, while 0 or 25 match nothing. With duplicate numbers the first
			// row would win.
			for (int i = 0; i < cNR_OF_DRIVERS; i++)
			{
				if (this.info[i, (int)fld.nr] == nr.ToString())
					return i;
			}
			return -1;
		}

		/// <summary>
		/// The car number that driver number nr races with, or -1.
		/// </summary>
		public int DriverNr2CarNr(int nr)
		{
			// Searches column 1; DriverNr2CarNr(13) finds row 12 and returns car 14, while 0
			// returns -1.
			for (int i = 0; i < cNR_OF_DRIVERS; i++)
			{
				if (this.car2driver[i, 1] == nr)
					return this.car2driver[i, 0];
			}
			return -1;
		}

		/// <summary>
		/// Column indices into info.
		/// </summary>
		public enum fld
		{
			/// <summary>
			/// Values are the column positions in info; reordering them would make every (int)fld
			/// lookup read a different column.
			/// </summary>
			nr = 0,
			/// <summary>
			/// 1-based team number, one more than the TeamData row.
			/// </summary>
			team = 1,
			name = 2,
			image = 3,
			titles = 4,
			raceentries = 5,
			starts = 6,
			poles = 7,
			wins = 8,
			podiums = 9,
		}
	}
}
