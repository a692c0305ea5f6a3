using UnityEngine;

/// <summary>
/// The ticket game: spins for spinSeconds, then pays a random prize of 50 to 500 coins.
/// </summary>
public class Bonus : MonoBehaviour
{
    public float spinSeconds = 2;

    /// <summary>
    /// False while a game spins.
    /// </summary>
    public bool IsOK = true;

    float timer;

    public void StartBonusGame()
    {
        IsOK = false;
        timer = spinSeconds;
    }

    void Update()
    {
        if (IsOK)
        {
            return;
        }
        timer -= Time.deltaTime;
        if (timer > 0)
        {
            return;
        }
        IsOK = true;
        int coins = Random.Range(1, 11) * 50;
        PlayerManager.Instance.AddCoins(coins);
        MessageWindow.Instance.ShowMessage("Got " + coins + " Coins.");
        CarsViewPresenter.Instance.UpdateCoins();
    }
}
