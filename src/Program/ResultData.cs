using System;
using System.IO;
using System.Net;

namespace Program
{
	/// <summary>
	/// The season's results: the pole sitter and places 1 to 10 of every race as driver numbers,
	/// 0 where not known, kept in the file F1_year.dat beside the executable.
	/// </summary>
	public class ResultData
	{
		public string ApplVersion = "1.0";

		public int[] points = new int[] { 25, 18, 15, 12, 10, 8, 6, 4, 2, 1 };

		public int[] poles = new int[GPData.cNR_OF_RACES];
		public int[,] results = new int[GPData.cNR_OF_RACES, 10];

		private string strFile;

		public ResultData()
		{
			strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "F1_2012.dat");
			if (File.Exists(strFile))
			{
				Read(File.ReadAllText(strFile), poles, results);
			}
		}

		/// <summary>
		/// Fills newPoles and newResults from text in the file's format: one line a race, the pole
		/// sitter then places 1 to 10, separated by commas. False, with the arrays left as they
		/// were, when the text does not read whole.
		/// </summary>
		public static bool Read(string strText, int[] newPoles, int[,] newResults)
		{
			string[] lines = strText.Trim().Split('\n');
			if (lines.Length != GPData.cNR_OF_RACES)
				return false;
			int[,] values = new int[GPData.cNR_OF_RACES, 11];
			for (int i = 0; i < GPData.cNR_OF_RACES; i++)
			{
				string[] fields = lines[i].Trim().Split(',');
				if (fields.Length != 11)
					return false;
				for (int j = 0; j < 11; j++)
				{
					if (!int.TryParse(fields[j].Trim(), out values[i, j]) || values[i, j] < 0 || values[i, j] > DriverData.cNR_OF_DRIVERS)
						return false;
				}
			}
			for (int i = 0; i < GPData.cNR_OF_RACES; i++)
			{
				newPoles[i] = values[i, 0];
				for (int j = 0; j < 10; j++)
					newResults[i, j] = values[i, j + 1];
			}
			return true;
		}

		public void Save()
		{
			string[] lines = new string[GPData.cNR_OF_RACES];
			for (int i = 0; i < GPData.cNR_OF_RACES; i++)
			{
				lines[i] = poles[i].ToString();
				for (int j = 0; j < 10; j++)
					lines[i] += "," + results[i, j];
			}
			File.WriteAllLines(strFile, lines);
		}

		/// <summary>
		/// Stores driver nDriverNr (0 clears) as the pole sitter of race nGPNo (1-based) for row 0,
		/// or at place nRow for rows 1 to 10, and saves.
		/// </summary>
		public void SetResult(int nGPNo, int nRow, int nDriverNr)
		{
			if (nRow == 0)
				poles[nGPNo - 1] = nDriverNr;
			else
				results[nGPNo - 1, nRow - 1] = nDriverNr;
			Save();
		}

		/// <summary>
		/// How many races up to and including the latest one that has results.
		/// </summary>
		public int RacesWithResults()
		{
			for (int i = GPData.cNR_OF_RACES - 1; i >= 0; i--)
			{
				for (int j = 0; j < 10; j++)
				{
					if (results[i, j] != 0)
						return i + 1;
				}
			}
			return 0;
		}

		public int DriverPoints(int nDriverNr)
		{
			return DriverPoints(nDriverNr, GPData.cNR_OF_RACES);
		}

		/// <summary>
		/// Points from the first nRaces races.
		/// </summary>
		public int DriverPoints(int nDriverNr, int nRaces)
		{
			int nPoints = 0;
			for (int i = 0; i < nRaces; i++)
			{
				for (int j = 0; j < 10; j++)
				{
					if (results[i, j] == nDriverNr)
						nPoints += points[j];
				}
			}
			return nPoints;
		}

		/// <summary>
		/// Points of TeamData row nTeam from the first nRaces races: the sum of its drivers'.
		/// </summary>
		public int TeamPoints(int nTeam, int nRaces)
		{
			DriverData drivers = Common.Instance.DriverData;
			int nPoints = 0;
			for (int i = 0; i < DriverData.cNR_OF_DRIVERS; i++)
			{
				if (int.Parse(drivers.info[i, (int)DriverData.fld.team]) == nTeam + 1)
					nPoints += DriverPoints(int.Parse(drivers.info[i, (int)DriverData.fld.nr]), nRaces);
			}
			return nPoints;
		}

		public int DriverPoles(int nDriverNr)
		{
			int nPoles = 0;
			for (int i = 0; i < GPData.cNR_OF_RACES; i++)
			{
				if (poles[i] == nDriverNr)
					nPoles++;
			}
			return nPoles;
		}

		public int DriverWins(int nDriverNr)
		{
			return Places(nDriverNr, 1);
		}

		public int DriverPodiums(int nDriverNr)
		{
			return Places(nDriverNr, 3);
		}

		// How often the driver finished within the first nPlaces places.
		private int Places(int nDriverNr, int nPlaces)
		{
			int nCount = 0;
			for (int i = 0; i < GPData.cNR_OF_RACES; i++)
			{
				for (int j = 0; j < nPlaces; j++)
				{
					if (results[i, j] == nDriverNr)
						nCount++;
				}
			}
			return nCount;
		}

		/// <summary>
		/// Fetches a newer results file from strUrl; only when it reads whole are the results
		/// replaced and saved. Returns a short report of what happened.
		/// </summary>
		public string DownloadFile(string strUrl)
		{
			Language language = Common.Instance.Language;
			string strText;
			try
			{
				using (WebClient client = new WebClient())
				{
					strText = client.DownloadString(strUrl);
				}
			}
			catch (WebException e)
			{
				return language.getString("strUpdateFailed") + ": " + e.Message;
			}
			if (!Read(strText, poles, results))
			{
				return language.getString("strUpdateFailed") + ": " + language.getString("strBadFile");
			}
			Save();
			return string.Format(language.getString("strUpdateOK"), RacesWithResults());
		}
	}
}
