/*
 * Reads and writes the player's coins, tickets and three best scores in PlayerPrefs, each through
 * a getter that falls back to a starting value. Spending goes through Spend and scores through
 * KeepBest, so balances never go below zero by spending and best scores only rise.
 */
using PreviewLabs;

/// <summary>
/// The player's saved coins, tickets and best scores, one best score a map type.
/// </summary>
public class PlayerManager
{
    public static PlayerManager Instance;

    public const int startCoins = 2000;
    public const int startTickets = 3;

    public PlayerManager()
    {
        // The last PlayerManager constructed becomes Instance.
        Instance = this;
    }

    public int Coins
    {
        get
        {
            // Before anything is saved, the balance reads as 2000.
            return PlayerPrefs.GetInt("Coins", startCoins);
        }
    }

    public int Tickets
    {
        get
        {
            return PlayerPrefs.GetInt("Tickets", startTickets);
        }
    }

    /// <summary>
    /// Spends the coins and says so, or spends nothing when there are too few.
    /// </summary>
    public bool GetCoins(int coins)
    {
        return Spend("Coins", Coins, coins);
    }

    public bool GetTickets(int tickets)
    {
        return Spend("Tickets", Tickets, tickets);
    }

    public void AddCoins(int coins)
    {
        PlayerPrefs.SetInt("Coins", Coins + coins);
    }

    public int Score0
    {
        get
        {
            return PlayerPrefs.GetInt("Score0", 0);
        }
        set
        {
            KeepBest("Score0", value);
        }
    }

    public int Score1
    {
        get
        {
            return PlayerPrefs.GetInt("Score1", 0);
        }
        set
        {
            KeepBest("Score1", value);
        }
    }

    public int Score2
    {
        get
        {
            return PlayerPrefs.GetInt("Score2", 0);
        }
        set
        {
            KeepBest("Score2", value);
        }
    }

    public int MaxScore
    {
        get
        {
            return System.Math.Max(Score0, System.Math.Max(Score1, Score2));
        }
    }

    static bool Spend(string key, int amount, int cost)
    {
        // Spend checks the balance first: with 2000 coins, a cost of 3000 returns false and saves
        // nothing, while a cost of 200 saves 1800.
        if (amount < cost)
        {
            return false;
        }
        PlayerPrefs.SetInt(key, amount - cost);
        return true;
    }

    static void KeepBest(string key, int score)
    {
        // A score that is lower than or equal to the saved one is ignored, so setting a score
        // never lowers a best.
        if (score > PlayerPrefs.GetInt(key, 0))
        {
            PlayerPrefs.SetInt(key, score);
        }
    }
}
