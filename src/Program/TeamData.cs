/*
 * Holds a fixed table of twelve teams as strings, indexed as info[row, (int)fld.x]. The
 * constructor fills every cell and then exposes the table through the public info array, and
 * callers convert numeric cells themselves. Driver screens reach a row through a driver's team
 * field minus one, so team number 1 is row 0 and valid team numbers run from 1 to cNR_OF_TEAMS.
 */
namespace Program
{
	public class TeamData
	{

		/// <summary>
		/// This is the row count, and the array's column count reuses the same value.
		/// </summary>
		public const int cNR_OF_TEAMS = 12;
		


		/// <summary>
		/// Rows are teams 0 to 11 and columns follow fld; every cell is a string, numeric ones
		/// included, so readers must parse counts with int.Parse.
		/// </summary>
		public string[,] info;

		public TeamData()
		{

			// Both dimensions are cNR_OF_TEAMS, which gives twelve columns, exactly enough for fld
			// values 0 to 11; a field numbered 12 would fall outside the array.
			string[,] teamInfo = new string[cNR_OF_TEAMS,cNR_OF_TEAMS];

			// Each block fills one row in fld order: full name, short name, chassis, engine, a
			// first-date string, wins, poles, championships, web address, oil, boss and flag key.
			teamInfo[0,0] = "Red Bull Racing";
			teamInfo[0,1] = "Red Bull";
			teamInfo[0,2] = "RB8";
			teamInfo[0,3] = "Renault RS27-2012";
			teamInfo[0,4] = "06-3-2005";
			teamInfo[0,5] = "27";
			teamInfo[0,6] = "38";
			teamInfo[0,7] = "2";
			teamInfo[0,8] = "www.redbullracing.com";
			teamInfo[0,9] = "Castrol";
			teamInfo[0,10] = "Christian Horner";
			// The flag column holds a short key, and several rows share the same one, for example
			// rows 1, 4 and 8.
			teamInfo[0,11] = "f25"; // Red Bull Racing <<<<<<<<<<<

			teamInfo[1,0] = "Voda. McLaren Mercedes";
			teamInfo[1,1] = "McLaren";
			teamInfo[1,2] = "MP4-27";
			teamInfo[1,3] = "Mercedes FO 108Z";
			teamInfo[1,4] = "22-5-1966";
			teamInfo[1,5] = "175";
			teamInfo[1,6] = "147";
			teamInfo[1,7] = "8";
			teamInfo[1,8] = "www.mclaren.com";
			teamInfo[1,9] = "Mobil 1";
			teamInfo[1,10] = "Paddy Lowe";
			teamInfo[1,11] = "f9"; // McLaren <<<<<<<<<<<

			teamInfo[2,0] = "Scuderia Ferrari";
			teamInfo[2,1] = "Ferrari";
			teamInfo[2,2] = "F2012";
			teamInfo[2,3] = "Ferrari 056";
			teamInfo[2,4] = "21-5-1950";
			teamInfo[2,5] = "216";
			teamInfo[2,6] = "205";
			teamInfo[2,7] = "16";
			teamInfo[2,8] = "www.ferrari.it";
			teamInfo[2,9] = "Shell";
			teamInfo[2,10] = "Stefano Domenicali";
			teamInfo[2,11] = "f13"; // Ferrari <<<<<<<<<<<

			teamInfo[3,0] = "Mercedes AMG Petronas";
			teamInfo[3,1] = "Mercedes";
			teamInfo[3,2] = "F1 W03";
			teamInfo[3,3] = "Mercedes FO 108Z";
			teamInfo[3,4] = "29-3-2009";
			teamInfo[3,5] = "9";
			teamInfo[3,6] = "8";
			teamInfo[3,7] = "0";
			teamInfo[3,8] = "brawngp.com";
			// Blank entries are empty strings rather than null, so string concatenation and
			// comparisons on them do not fail.
			teamInfo[3,9] = "";
			teamInfo[3,10] = "Ross Brawn";
			teamInfo[3,11] = "f10"; // Mercedes AMG Petronas <<<<<<<<<<<

			teamInfo[4,0] = "Lotus F1 Team";
			teamInfo[4,1] = "Lotus";
			teamInfo[4,2] = "E20";
			teamInfo[4,3] = "Renault RS27-2012";
			teamInfo[4,4] = "16-7-1977";
			teamInfo[4,5] = "0";
			teamInfo[4,6] = "0";
			teamInfo[4,7] = "0";
			teamInfo[4,8] = "www.lotusrenaultgp.com";
			teamInfo[4,9] = "";
			teamInfo[4,10] = "Eric Boullier";
			teamInfo[4,11] = "f9"; // Lotus F1 Team <<<<<<<<<<<

			teamInfo[5,0] = "Sahara Force India";
			teamInfo[5,1] = "Force India";
			teamInfo[5,2] = "VJM05";
			teamInfo[5,3] = "Mercedes FO 108Z";
			teamInfo[5,4] = "16-3-2008";
			teamInfo[5,5] = "0";
			teamInfo[5,6] = "1";
			teamInfo[5,7] = "0";
			teamInfo[5,8] = "www.forceindiaf1.com";
			teamInfo[5,9] = "Elf";
			teamInfo[5,10] = "Vijay Mallya";
			teamInfo[5,11] = "f17"; // Sahara Force India <<<<<<<<<<<

			teamInfo[6,0] = "Sauber F1 Team";
			teamInfo[6,1] = "Sauber";
			teamInfo[6,2] = "C31";
			teamInfo[6,3] = "Ferrari 056";
			teamInfo[6,4] = "14-3-1993";
			teamInfo[6,5] = "1";
			teamInfo[6,6] = "1";
			teamInfo[6,7] = "0";
			teamInfo[6,8] = "www.sauberf1team.com";
			teamInfo[6,9] = "";
			teamInfo[6,10] = "Peter Sauber";
			teamInfo[6,11] = "f22"; // Sauber F1 Team <<<<<<<<<<<

			teamInfo[7,0] = "Scuderia Toro Rosso";
			teamInfo[7,1] = "Toro Rosso";
			teamInfo[7,2] = "STR7";
			teamInfo[7,3] = "Ferrari 056";
			teamInfo[7,4] = "12-3-2006";
			teamInfo[7,5] = "1";
			teamInfo[7,6] = "1";
			teamInfo[7,7] = "0";
			teamInfo[7,8] = "www.tororosso.com";
			teamInfo[7,9] = "";
			teamInfo[7,10] = "Franz Tost";
			teamInfo[7,11] = "f13"; // Scuderia Toro Rosso <<<<<<<<<<<

			teamInfo[8,0] = "William F1 Team";
			teamInfo[8,1] = "Williams";
			teamInfo[8,2] = "FW34";
			teamInfo[8,3] = "Renault RS27-2012";
			teamInfo[8,4] = "14-3-2010";
			teamInfo[8,5] = "0";
			teamInfo[8,6] = "0";
			teamInfo[8,7] = "0";
			teamInfo[8,8] = "www.williamsf1.com";
			teamInfo[8,9] = "Elf";
			teamInfo[8,10] = "Adam Parr";
			teamInfo[8,11] = "f9"; // William F1 Team <<<<<<<<<<<

			teamInfo[9,0] = "Caterham F1 Team";
			teamInfo[9,1] = "Caterham";
			teamInfo[9,2] = "CT01";
			teamInfo[9,3] = "Renault RS27-2012";
			teamInfo[9,4] = "19-3-2012";
			teamInfo[9,5] = "0";
			teamInfo[9,6] = "0";
			teamInfo[9,7] = "0";
			teamInfo[9,8] = "www.caterhamracing.com";
			teamInfo[9,9] = "";
			teamInfo[9,10] = "Riad Asmat";
			teamInfo[9,11] = "f19"; // Caterham F1 Team <<<<<<<<<<<

			teamInfo[10,0] = "HRT F1 Team";
			teamInfo[10,1] = "HRT";
			teamInfo[10,2] = "F112";
			teamInfo[10,3] = "Cosworth CA2012";
			teamInfo[10,4] = "14-3-2010";
			teamInfo[10,5] = "0";
			teamInfo[10,6] = "0";
			teamInfo[10,7] = "0";
			teamInfo[10,8] = "www.hrtf1team.com";
			teamInfo[10,9] = "";
			teamInfo[10,10] = "Luis Pérez-Sala";
			teamInfo[10,11] = "f5"; // HRT F1 Team <<<<<<<<<<<

			teamInfo[11,0] = "Marussia F1 Team";
			teamInfo[11,1] = "Marussia";
			teamInfo[11,2] = "MR01";
			teamInfo[11,3] = "Cosworth CA2012";
			teamInfo[11,4] = "14-3-2010";
			teamInfo[11,5] = "0";
			teamInfo[11,6] = "0";
			teamInfo[11,7] = "0";
			teamInfo[11,8] = "marussiaf1team.com";
			teamInfo[11,9] = "";
			teamInfo[11,10] = "John Booth";
			teamInfo[11,11] = "f21"; // Marussia F1 Team <<<<<<<<<<<
			
			// The filled array is assigned to info only after every row is set.
			this.info = teamInfo;
		}


		/// <summary>
		/// Column indexes into info; the numeric values are the positions used in the constructor,
		/// so renumbering them would misread every row.
		/// </summary>
		public enum fld
		{
			team = 0,
			constructor = 1,
			chassis = 2,
			engine = 3,
			firstdate = 4,
			wins = 5,
			poles = 6,
			champs = 7,
			www = 8,
			oil = 9,
			boss = 10,
			flag = 11,
		}

	}
}
