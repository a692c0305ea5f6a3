// Stand-in for the maker's platform SDK (ads, leaderboards, store links). No ad, store or
// leaderboard service runs here: an ad is shown at once, the rewarded video is always watched, and
// what a store or leaderboard would open is printed as one line.
using System;

public abstract class GameInterface
{
    public static GameInterface Instance;

    public void SetInterface(GameInterface gameInterface)
    {
        Instance = gameInterface;
    }

    public abstract void AddCoins(int coins);
}

public static class GameManager
{
    public const int rewardCoins = 1000;
    public static string package;

    public static void SetPackage(string name)
    {
        package = name;
        Console.WriteLine("package: " + name);
    }

    /// <summary>
    /// A rewarded video, always watched to the end.
    /// </summary>
    public static void GetFreeCoint()
    {
        GameInterface.Instance.AddCoins(rewardCoins);
    }

    public static void GameOver(Action callback)
    {
        callback();
    }

    public static void GamePause(Action callback)
    {
        callback();
    }

    public static void RateGame()
    {
        Console.WriteLine("store: rate " + package);
    }

    public static void ShareOther()
    {
        Console.WriteLine("share: " + package);
    }

    public static void OpenDownload(string id)
    {
        Console.WriteLine("store: open " + id);
    }

    public static void ShowLeaderboardsRequested(int score, int id)
    {
        Console.WriteLine("leaderboard " + id + ": score " + score);
    }

    public static void ShowAchievementsRequested(int score)
    {
        Console.WriteLine("achievements: score " + score);
    }
}
