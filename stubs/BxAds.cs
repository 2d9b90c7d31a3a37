// Stand-in for the BxLib ad, analytics and play-services plug-in (BxLib.BxAds). No ad is shown and
// no server is called: each call answers the registered listener at once or is kept as a record
// the host can read. Languages come from the game's language table, idiomas.json, beside the
// build. Not the plug-in's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace BxLib.BxAds
{
	public interface IBXListener
	{
		void onAdLoadClosed();
		void onAdWinClosed();
		void onAdLoseClosed();
		void onAdExitClosed();
		void onAdRewardedClosed(bool completedVideo);
		void onGPGLogin();
		void onGPGLogout();
	}

	public class BxAds
	{
		static BxAds instance;
		static Dictionary<string, Dictionary<string, string>> table;
		IBXListener listener;
		string language = "en";

		// Settable by the host; true by default.
		public bool RewardedAdAvailable = true;
		public bool ConsentAccepted = true;
		/// <summary>The next rewarded video is closed before its end.</summary>
		public bool SkipNextRewardedVideo;

		// Records
		public readonly Dictionary<string, int> AchievementSteps = new Dictionary<string, int>();
		public readonly HashSet<string> AchievementsUnlocked = new HashSet<string>();
		public readonly Dictionary<string, long> BestScores = new Dictionary<string, long>();
		public readonly List<string> Screens = new List<string>();
		public readonly List<string> Events = new List<string>();
		public readonly Dictionary<int, string> CustomDimensions = new Dictionary<int, string>();
		public readonly List<string> Shares = new List<string>();
		public int BannerPosition = -1;
		public bool InGame, Rated, GooglePlusHidden, AchievementsShown, LeaderboardsShown;
		public int FeedbackSent;

		public static BxAds GetInstance() { return instance ?? (instance = new BxAds()); }
		/// <summary>A fresh service, as on a new start of the application.</summary>
		public static void ResetInstance() { instance = new BxAds(); }

		public void SetListener(IBXListener l) { listener = l; }

		public void OnLoaded() { if (listener != null) listener.onAdLoadClosed(); }
		public void OnWin() { if (listener != null) listener.onAdWinClosed(); }
		public void OnLose() { if (listener != null) listener.onAdLoseClosed(); }
		public void OnApplicationExit() { if (listener != null) listener.onAdExitClosed(); }
		public void ShowRewardedAd()
		{
			bool watched = !SkipNextRewardedVideo;
			SkipNextRewardedVideo = false;
			if (listener != null) listener.onAdRewardedClosed(watched);
		}
		public bool IsRewardedAdAvailableToShow() { return RewardedAdAvailable; }
		public bool isConsentAccepted() { return ConsentAccepted; }
		public void saveConsentAccepted(bool accepted) { ConsentAccepted = accepted; }

		public void EnterGame() { InGame = true; }
		public void ExitGame() { InGame = false; }
		public void SetBannerPosition(int position) { BannerPosition = position; }
		public void HideGooglePlus() { GooglePlusHidden = true; }

		public void SetApplicationLanguage(string code) { language = code; }
		public string GetApplicationLanguage() { return language; }

		/// <summary>The key's text in the current language, else in English, else the key itself.</summary>
		public string GetLanguageValue(string key)
		{
			if (table == null)
				table = JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "idiomas.json")));
			Dictionary<string, string> texts;
			string text;
			if (table.TryGetValue(language, out texts) && texts.TryGetValue(key, out text)) return text;
			if (table.TryGetValue("en", out texts) && texts.TryGetValue(key, out text)) return text;
			return key;
		}

		public int GetIntProperty(string name, int defaultValue) { return defaultValue; }
		public string GetStringProperty(string name, string defaultValue) { return defaultValue; }

		public void GPUnlockAchievement(string id) { AchievementsUnlocked.Add(id); }
		public void GPUnlockIncrementalAchievement(string id, int steps)
		{
			int have;
			AchievementSteps.TryGetValue(id, out have);
			AchievementSteps[id] = have + steps;
		}
		public void GPGReportScore(long score, string leaderboardId)
		{
			long best;
			if (!BestScores.TryGetValue(leaderboardId, out best) || score > best) BestScores[leaderboardId] = score;
		}
		public void GPShowAchievements() { AchievementsShown = true; }
		public void GPGShowLeaderboards() { LeaderboardsShown = true; }

		public void SaveScreen(string screen) { Screens.Add(screen); }
		public void SaveEvent(string category, string action, string label, long value) { Events.Add(category + "/" + action + "/" + label + "/" + value); }
		public void SaveCustomDimension(int dimension, string value) { CustomDimensions[dimension] = value; }

		/// <summary>1 while the player has not rated the game, 0 after.</summary>
		public int IsRateAvailable() { return Rated ? 0 : 1; }
		public void HasRated() { Rated = true; }
		public void Rate(string url) { UnityEngine.Application.OpenURL(url); }
		public void SendFeedback() { FeedbackSent++; }
		public void Share(string subject, string message) { Shares.Add(subject + "|" + message); }
	}
}
