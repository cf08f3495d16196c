// Stand-in for the game sign-in and leaderboard service: signs no one in and posts nothing, only
// records what the game asked of it.
using UnityEngine;

public static class GooglePlay
{
    public static void LoginGooglePlay() => Engine.events.Add("GooglePlay.LoginGooglePlay()");
    public static void PostCount(int count) => Engine.events.Add("GooglePlay.PostCount(" + count + ")");
    public static void PostScore(int score) => Engine.events.Add("GooglePlay.PostScore(" + score + ")");
    public static void ShowLeaderboardCount() => Engine.events.Add("GooglePlay.ShowLeaderboardCount()");
}
