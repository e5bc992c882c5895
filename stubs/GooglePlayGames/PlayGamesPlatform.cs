// Stand-in for the Google Play Games plug-in: one local player on this machine, who signs in at
// once under the machine's user name. Scores and achievement progress live in memory and are
// refused while the player is signed out; nothing is scored or completed until the game reports it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		private static PlayGamesPlatform instance;
		internal bool signedIn;
		private readonly PlayGamesLocalUser user;
		private readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		private readonly Dictionary<string, double> progress = new Dictionary<string, double>();

		private PlayGamesPlatform()
		{
			user = new PlayGamesLocalUser(this);
		}

		public static PlayGamesPlatform Instance
		{
			get { return instance ?? (instance = new PlayGamesPlatform()); }
		}

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return user; } }

		public void SignOut()
		{
			signedIn = false;
			Debug.Log("Play Games: signed out");
		}

		public void ShowAchievementsUI()
		{
			Debug.Log("Play Games achievements: " + string.Join(", ", progress.Select(p => p.Key + " " + p.Value + "%")));
		}

		public void ShowLeaderboardUI()
		{
			Debug.Log("Play Games leaderboards: " + string.Join(", ", scores.Select(p => p.Key + " " + p.Value)));
		}

		public void ShowLeaderboardUI(string leaderboardId)
		{
			Debug.Log("Play Games leaderboard " + leaderboardId + ": " + (scores.TryGetValue(leaderboardId ?? "", out long score) ? "#1 " + score : "no score"));
		}

		/// <summary>The player's score on that board with rank 1, or none.</summary>
		public void LoadScores(string leaderboardID, Action<IScore[]> callback)
		{
			callback(signedIn && scores.TryGetValue(leaderboardID, out long score) ? new IScore[] { new Score(user.userName, score, 1) } : new IScore[0]);
		}

		/// <summary>Keeps the player's latest score per board.</summary>
		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (signedIn)
			{
				scores[board] = score;
			}
			callback(signedIn);
		}

		/// <summary>Progress of 100 or more completes the achievement.</summary>
		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (signedIn)
			{
				this.progress[achievementID] = progress;
			}
			callback(signedIn);
		}

		public void LoadAchievements(Action<IAchievement[]> callback)
		{
			callback(signedIn ? progress.Select(p => new Achievement { id = p.Key, completed = p.Value >= 100 }).ToArray<IAchievement>() : new IAchievement[0]);
		}
	}

	public class PlayGamesLocalUser : ILocalUser
	{
		private readonly PlayGamesPlatform platform;

		public PlayGamesLocalUser(PlayGamesPlatform platform)
		{
			this.platform = platform ?? PlayGamesPlatform.Instance;
		}

		public bool authenticated { get { return platform.signedIn; } }
		public string userName { get { return authenticated ? Environment.UserName : ""; } }

		public void Authenticate(Action<bool> callback)
		{
			platform.signedIn = true;
			callback(true);
		}
	}
}
