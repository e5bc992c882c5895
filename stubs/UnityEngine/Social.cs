// Stand-in for the Unity engine's social API: Social hands every call to the active platform, and
// the plain leaderboard and achievement objects work before any platform is active.
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		string userName { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface IScore
	{
		string userID { get; }
		long value { get; }
		string formattedValue { get; }
		int rank { get; }
	}

	public interface IAchievement
	{
		string id { get; set; }
		bool completed { get; }
	}

	public interface ILeaderboard
	{
		string id { get; set; }
		bool loading { get; }
		IScore localUserScore { get; }
		void LoadScores(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
		void LoadScores(string leaderboardID, Action<IScore[]> callback);
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void LoadAchievements(Action<IAchievement[]> callback);
	}

	public class Score : IScore
	{
		public Score(string userID, long value, int rank)
		{
			this.userID = userID;
			this.value = value;
			this.rank = rank;
		}

		public string userID { get; }
		public long value { get; }
		public string formattedValue { get { return value.ToString(); } }
		public int rank { get; }
	}

	public class Achievement : IAchievement
	{
		public string id { get; set; }
		public bool completed { get; set; }
	}

	/// <summary>
	/// Loading asks the active platform for the board's scores; the local player's is the one it
	/// answers with, and rank 0 where there is none.
	/// </summary>
	public class Leaderboard : ILeaderboard
	{
		public string id { get; set; }
		public bool loading { get; private set; }
		public IScore localUserScore { get; private set; }

		public void LoadScores(Action<bool> callback)
		{
			loading = true;
			Social.Active.LoadScores(id, scores =>
			{
				localUserScore = scores.Length > 0 ? scores[0] : new Score(Social.localUser.userName, 0, 0);
				loading = false;
				callback(scores.Length > 0);
			});
		}
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		/// <summary>
		/// In this stub Active stays null until a test sets it, so localUser and every call below
		/// throw a NullReferenceException until then; Unity's Social.Active instead falls back to a
		/// default platform when none has been set.
		/// </summary>
		public static ISocialPlatform Active { get; set; }
		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
		public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
		public static void LoadScores(string leaderboardID, Action<IScore[]> callback) { Active.LoadScores(leaderboardID, callback); }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
		public static void LoadAchievements(Action<IAchievement[]> callback) { Active.LoadAchievements(callback); }
		public static ILeaderboard CreateLeaderboard() { return new Leaderboard(); }
		public static IAchievement CreateAchievement() { return new Achievement(); }
	}
}
