// Part of the headless stand-in for Unity: Social and UnityEngine.SocialPlatforms; the sign-in stand-in always answers "not signed in".
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string userName { get; }
		string id { get; }
		bool isFriend { get; }
	}
	public interface ILocalUser : IUserProfile
	{
		void Authenticate(Action<bool> callback);
		void Authenticate(Action<bool, string> callback);
		bool authenticated { get; }
		bool underage { get; }
	}

	internal sealed class LocalUser : ILocalUser
	{
		public string userName => "";
		public string id => "0";
		public bool isFriend => false;
		public bool authenticated => false;
		public bool underage => false;
		public void Authenticate(Action<bool> callback) => callback?.Invoke(false);
		public void Authenticate(Action<bool, string> callback) => callback?.Invoke(false, "not signed in");
	}
}

namespace UnityEngine
{
	public static class Social
	{
		static readonly SocialPlatforms.ILocalUser user = new SocialPlatforms.LocalUser();
		public static SocialPlatforms.ILocalUser localUser => user;
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => callback?.Invoke(false);
		public static void ReportScore(long score, string board, Action<bool> callback) => callback?.Invoke(false);
		public static void ShowAchievementsUI() => Console.Error.WriteLine("Social.ShowAchievementsUI: not signed in");
		public static void ShowLeaderboardUI() => Console.Error.WriteLine("Social.ShowLeaderboardUI: not signed in");
	}
}
