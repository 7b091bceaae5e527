// Stand-in for the Google Play Games plug-in: no Play Games service is reachable here, so sign-in fails;
// the leaderboards are kept here, the best score of each.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi {
	public static class Leaderboards {
		public static Dictionary<string, long> best = new Dictionary<string, long>();
	}
}
namespace GooglePlayGames {
	public class PlayGamesPlatform : ISocialPlatform {
		public static PlayGamesPlatform Activate() {
			var p = new PlayGamesPlatform();
			Social.Active = p;
			return p;
		}
		public void Authenticate(Action<bool> callback) { callback(false); }
		public void ReportScore(long score, string board, Action<bool> callback) {
			var best = BasicApi.Leaderboards.best;
			if (!best.TryGetValue(board, out var was) || score > was) best[board] = score;
			callback(true);
		}
		public void ShowLeaderboardUI() {
			foreach (var b in BasicApi.Leaderboards.best) Debug.Log("leaderboard " + b.Key + ": " + b.Value);
		}
	}
}
