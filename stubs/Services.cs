// Stand-ins for the Google Play Games sign-in and leaderboard, the AdMob ads and Google
// Analytics: each prints what it was asked. Signing in fails, as on a phone with no account,
// unless PLAY_GAMES_SIGNED_IN=1 is set.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {
	public class PlayGamesPlatform {
		public static bool signedIn = Environment.GetEnvironmentVariable("PLAY_GAMES_SIGNED_IN") == "1";
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
		public static void Activate() { }
		public void ShowLeaderboardUI(string leaderboardId) => Engine.Say("leaderboard " + leaderboardId);
	}

	class PlayGamesLocalUser : ILocalUser {
		public void Authenticate(Action<bool> callback) {
			Engine.Say(PlayGamesPlatform.signedIn ? "sign-in ok" : "sign-in failed");
			callback(PlayGamesPlatform.signedIn);
		}
	}
}

public static class AdmobAdds {
	public static void Load_Interstitial() => Engine.Say("ad interstitial");
}

public class GoogleAnalytics : MonoBehaviour {
	public static GoogleAnalytics instance;
	public GoogleAnalytics() { instance = this; }
	public void LogScreen(string title) => Engine.Say("analytics screen " + title);
}
