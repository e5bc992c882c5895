/*
 * Submits the locally saved time for a named level to that level's Play Games leaderboard.
 * SubmitScoreByLevelName takes the board ID from the Strings constants and a board name that is
 * used only for logging. It then reads the float stored under "<level>_time" in PlayerPrefs,
 * multiplies it by 1000, rounds it to a long and passes it to SubmitScoreById.
 */
using UnityEngine;
using GooglePlayGames;

namespace Seldetec
{
	public class GpReportScoreHelper2 : MonoBehaviour
	{
		/// <summary>
		/// Kept between calls: an unknown level name leaves the ID from the previous call, or null
		/// on the first call, and the score is still submitted with it.
		/// </summary>
		private string leaderBoardID;
		/// <summary>
		/// Affects only the log line; the board that receives the score comes from leaderBoardID.
		/// </summary>
		private string leaderBoardNAME;
		
		public GpReportScoreHelper2 ()
		{
		
		}

		public void SubmitScoreByLevelName (string LEVEL_NAME)
		{
			
			Debug.Log ("gpHelper2, SUBMIT score " + LEVEL_NAME);

			// These are separate ifs on exact, case-sensitive names, so at most one matches. The
			// list covers 14 names and has no branch for the fastestlap, mostlaps, launchsite or
			// moon constants.
			if (LEVEL_NAME == "mall")
			{
				leaderBoardID = Strings.mall; 
			} 
			if (LEVEL_NAME == "suburbia")
			{
				leaderBoardID = Strings.suburbia; 
			}
			if (LEVEL_NAME == "cemetery")
			{
			    leaderBoardID = Strings.cemetery;
			}
			if (LEVEL_NAME == "highway")
			{
			    leaderBoardID = Strings.highway;
			}
			if (LEVEL_NAME == "square")
			{
				leaderBoardID = Strings.square;
			}
			if (LEVEL_NAME == "oldtown")
			{
			    leaderBoardID = Strings.oldtown;
			}			 
			if (LEVEL_NAME == "desert")
			{
				leaderBoardID = Strings.desert;
			}
			if (LEVEL_NAME == "arena")
			{
				leaderBoardID = Strings.arena;
			}
			if (LEVEL_NAME == "airport")
			{
				leaderBoardID = Strings.airport;
			}
			if (LEVEL_NAME == "beach")
			{
			    leaderBoardID = Strings.beach;
			}
			if (LEVEL_NAME == "hockey")
			{
				leaderBoardID = Strings.hockey;
			}
			if (LEVEL_NAME == "finland")
			{
			    leaderBoardID = Strings.finland;
			}
			if (LEVEL_NAME == "trailerpark")
			{
				leaderBoardID = Strings.trailerpark;
			}
			if (LEVEL_NAME == "global")
			{
			    leaderBoardID = Strings.global;
			}


			/////////////////
			
			if (LEVEL_NAME == "mall")
			{
				leaderBoardNAME = "leaderboard_mall"; 
			} 
			if (LEVEL_NAME == "suburbia")
			{
				leaderBoardNAME = "leaderboard_suburbia"; 
			}
			if (LEVEL_NAME == "cemetery")
			{
				leaderBoardNAME = "leaderboard_cemetery"; 
			}
			if (LEVEL_NAME == "highway")
			{
				leaderBoardNAME = "leaderboard_highway"; 
			}
			if (LEVEL_NAME == "square")
			{
				leaderBoardNAME = "leaderboard_square"; 
			}
			if (LEVEL_NAME == "oldtown")
			{
				leaderBoardNAME = "leaderboard_oldtown"; 
			}	
			if (LEVEL_NAME == "desert")
			{
				leaderBoardNAME = "leaderboard_desert"; 
			}
			if (LEVEL_NAME == "arena")
			{
				leaderBoardNAME = "leaderboard_arena"; 
			}
			if (LEVEL_NAME == "airport")
			{
				leaderBoardNAME = "leaderboard_airport"; 
			}
			if (LEVEL_NAME == "beach")
			{
				leaderBoardNAME = "leaderboard_beach"; 
			}
			if (LEVEL_NAME == "hockey")
			{
				leaderBoardNAME = "leaderboard_hockey"; 
			}
			if (LEVEL_NAME == "finland")
			{
				leaderBoardNAME = "leaderboard_finland"; 
			}
			if (LEVEL_NAME == "trailerpark")
			{
				leaderBoardNAME = "leaderboard_trailerpark"; 
			}
			if (LEVEL_NAME == "global")
			{
				leaderBoardNAME = "leaderboard_global"; 
			}

		
			string leaderBoardNameString = LEVEL_NAME + "_time";
			// A missing key gives 0, which is submitted as 0. Example: a stored 83.4567 becomes
			// 83456.7, which rounds to 83457.
			long score = (long)Mathf.Round (PlayerPrefs.GetFloat (leaderBoardNameString) * 1000f);

			Debug.Log ("submitting score " + score + " to: " + leaderBoardNAME);

			GooglePlayManager.Instance.SubmitScoreById (leaderBoardID, score);
		
		}
	}
}
