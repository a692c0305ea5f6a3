/*
 * Ends a run on screen. Show freezes the game through GameMgr, hides the HUD and info panels, then
 * opens this panel with continue shown or hidden. Restart and Home are the same static handlers
 * that the pause screen uses.
 */
using UnityEngine.UI;

/// <summary>
/// The end of a run: after a crash it offers continue, after time over it does not.
/// </summary>
public class OverViewPresenter : PanelBase<OverViewPresenter>
{
    public Text txtScore;
    public Text txtCoins;
    public Text txtBest;
    public Text txtDistance;
    public Text txtMiss;
    public Text txtHighSpeed;
    public Button btnContinue;
    public Button btnRestart;
    public Button btnHome;

    public override void Awake()
    {
        base.Awake();
        // Continue is handed straight to GameManager.GetFreeCoint; this panel adds nothing to it.
        RegisterBtn(btnContinue, GameManager.GetFreeCoint);
        RegisterBtn(btnRestart, PauseViewPresenter.Restart);
        RegisterBtn(btnHome, PauseViewPresenter.Home);
    }

    public void UpdateOverInfo(int score, int coins, int best, float distance, int miss, float highSpeed)
    {
        txtScore.text = score.ToString();
        txtCoins.text = coins.ToString();
        txtBest.text = best.ToString();
        // Distance keeps two decimals and top speed one, so 87.264 shows as 87.26 and a top speed
        // of 153.27 shows as 153.3.
        txtDistance.text = System.Math.Round(distance, 2).ToString();
        txtMiss.text = miss.ToString();
        txtHighSpeed.text = System.Math.Round(highSpeed, 1).ToString();
    }

    public void ShowPanel()
    {
        Show(true);
    }

    /// <summary>
    /// Time over: the same as ShowPanel, without continue.
    /// </summary>
    public void Show2()
    {
        Show(false);
    }

    void Show(bool canContinue)
    {
        GameMgr.Instance.GameOver();
        GameViewPresenter.Instance.HidePanel();
        GameInfoViewPresenter.Instance.HidePanel();
        btnContinue.gameObject.SetActive(canContinue);
        UIGameObject.SetActive(true);
    }
}
