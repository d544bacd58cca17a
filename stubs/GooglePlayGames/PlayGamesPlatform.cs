// Stand-in for the Play Games plugin's platform. Play Games is a sign-in service that can't be
// reached here: signing in always succeeds, and reports are recorded in memory, where the example
// and the tests read them.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		// Progress reported per achievement id, and the best score per leaderboard id.
		public readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
		public readonly Dictionary<string, long> bestScores = new Dictionary<string, long>();
		private bool signedIn;

		// Makes a new platform the Social one.
		public static PlayGamesPlatform Activate()
		{
			var platform = new PlayGamesPlatform();
			Social.Active = platform;
			return platform;
		}

		public ILocalUser localUser
		{
			get { return this; }
		}

		public bool authenticated
		{
			get { return signedIn; }
		}

		public void Authenticate(Action<bool> callback)
		{
			signedIn = true;
			callback(true);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			achievements[achievementID] = progress;
			callback(true);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			long best;
			if (!bestScores.TryGetValue(board, out best) || score > best)
				bestScores[board] = score;
			callback(true);
		}
	}
}
