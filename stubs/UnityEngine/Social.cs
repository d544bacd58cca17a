// Stand-in for Unity's Social API. Until another platform is made active, the local user is not
// signed in and every report calls back false.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ReportScore(long score, string board, Action<bool> callback);
	}
}

namespace UnityEngine
{
	public static class Social
	{
		private static ISocialPlatform active;

		public static ISocialPlatform Active
		{
			get { return active ?? Offline.platform; }
			set { active = value; }
		}

		public static ILocalUser localUser
		{
			get { return Active.localUser; }
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Active.ReportProgress(achievementID, progress, callback);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Active.ReportScore(score, board, callback);
		}

		private class Offline : ISocialPlatform, ILocalUser
		{
			internal static readonly Offline platform = new Offline();

			public ILocalUser localUser
			{
				get { return this; }
			}

			public bool authenticated
			{
				get { return false; }
			}

			public void Authenticate(Action<bool> callback)
			{
				callback(false);
			}

			public void ReportProgress(string achievementID, double progress, Action<bool> callback)
			{
				callback(false);
			}

			public void ReportScore(long score, string board, Action<bool> callback)
			{
				callback(false);
			}
		}
	}
}
