/*
 * Keeps the race calendar as a fixed table of date and name strings, in race order. NextRace
 * parses each date in turn and returns the first race not before a given day, with the whole days
 * until it; the parameterless overload uses the current day. Callers use the returned index plus
 * one as a race number.
 */
using System;
using System.Globalization;

namespace Program
{
	/// <summary>
	/// The season's races in calendar order: column 0 the race date (d-m-yyyy), column 1 the name.
	/// </summary>
	public class GPData
	{
		/// <summary>
		/// Twenty rows; ResultData also expects exactly this many lines in a results file.
		/// </summary>
		public const int cNR_OF_RACES = 20;

		public string[,] info;

		public GPData()
		{
			string[,] gpInfo = new string[cNR_OF_RACES, 2];

			gpInfo[0,0] = "18-3-2012";
			gpInfo[0,1] = "Australian GP";
			gpInfo[1,0] = "25-3-2012";
			gpInfo[1,1] = "Malaysian GP";
			gpInfo[2,0] = "15-4-2012";
			gpInfo[2,1] = "Chinese GP";
			gpInfo[3,0] = "22-4-2012";
			gpInfo[3,1] = "Bahrain GP";
			gpInfo[4,0] = "13-5-2012";
			gpInfo[4,1] = "Spanish GP";
			gpInfo[5,0] = "27-5-2012";
			gpInfo[5,1] = "Monaco GP";
			gpInfo[6,0] = "10-6-2012";
			gpInfo[6,1] = "Canadian GP";
			gpInfo[7,0] = "24-6-2012";
			gpInfo[7,1] = "European GP";
			gpInfo[8,0] = "8-7-2012";
			gpInfo[8,1] = "British GP";
			gpInfo[9,0] = "22-7-2012";
			gpInfo[9,1] = "German GP";
			gpInfo[10,0] = "29-7-2012";
			gpInfo[10,1] = "Hungarian GP";
			gpInfo[11,0] = "2-9-2012";
			gpInfo[11,1] = "Belgian GP";
			gpInfo[12,0] = "9-9-2012";
			gpInfo[12,1] = "Italian GP";
			gpInfo[13,0] = "23-9-2012";
			gpInfo[13,1] = "Singapore GP";
			gpInfo[14,0] = "7-10-2012";
			gpInfo[14,1] = "Japanese GP";
			gpInfo[15,0] = "14-10-2012";
			gpInfo[15,1] = "Korean GP";
			gpInfo[16,0] = "28-10-2012";
			gpInfo[16,1] = "Indian GP";
			gpInfo[17,0] = "4-11-2012";
			gpInfo[17,1] = "Abu Dhabi GP";
			gpInfo[18,0] = "18-11-2012";
			gpInfo[18,1] = "United States GP";
			gpInfo[19,0] = "25-11-2012";
			gpInfo[19,1] = "Brazilian GP";

			this.info = gpInfo;
		}

		/// <summary>
		/// Index of the first race on or after today, with the whole days to it, or -1 after the
		/// season.
		/// </summary>
		public int NextRace(ref int diffDays)
		{
			return NextRace(DateTime.Today, ref diffDays);
		}

		public int NextRace(DateTime today, ref int diffDays)
		{
			for (int i = 0; i < cNR_OF_RACES; i++)
			{
				// The pattern d-M-yyyy takes one- or two-digit day and month; an entry in another
				// shape throws FormatException here.
				DateTime date = DateTime.ParseExact(info[i, 0], "d-M-yyyy", CultureInfo.InvariantCulture);
				// Both sides are whole days, so a race on the given day itself is returned with
				// diffDays 0.
				if (date >= today.Date)
				{
					diffDays = (date - today.Date).Days;
					return i;
				}
			}
			// Past the last race nothing matches; diffDays then keeps the value the caller passed
			// in.
			return -1;
		}
	}
}
