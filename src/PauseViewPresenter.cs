using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The pause screen, whose restart and home the over screen shares.
/// </summary>
public class PauseViewPresenter : PanelBase<PauseViewPresenter>
{
    public Button btnResume;
    public Button btnRestart;
    public Button btnHome;

    public override void Awake()
    {
        base.Awake();
        RegisterBtn(btnResume, OnBtnResumeClick);
        RegisterBtn(btnRestart, Restart);
        RegisterBtn(btnHome, Home);
    }

    /// <summary>
    /// Freezes the run and shows the panel.
    /// </summary>
    public void ShowPanel()
    {
        GameMgr.Instance.GameOver();
        UIGameObject.SetActive(true);
    }

    void OnBtnResumeClick()
    {
        SoundManager.Instance.PlayAudio("click");
        HidePanel();
        GameMgr.Instance.CotinueGame();
    }

    public static void Restart()
    {
        SoundManager.Instance.PlayAudio("click");
        GameMgr.Instance.StartGame();
    }

    /// <summary>
    /// Resets the run, then goes back to the garage.
    /// </summary>
    public static void Home()
    {
        SoundManager.Instance.PlayAudio("click");
        GameMgr.Instance.StartGame();
        SceneManager.LoadScene(GameMgr.Instance.garageName);
    }

    /// <summary>
    /// Shows only the HUD's throttle and brake of the saved control set.
    /// </summary>
    public void SetDefController()
    {
        string controller = SetManager.Instance.Controller;
        GameViewPresenter view = GameViewPresenter.Instance;
        view.btnThrottleW.gameObject.SetActive(controller == "W");
        view.btnBrakeW.gameObject.SetActive(controller == "W");
        view.btnThrottleG.gameObject.SetActive(controller == "G");
        view.btnBrakeG.gameObject.SetActive(controller == "G");
        view.btnThrottleA.gameObject.SetActive(controller == "A");
        view.btnBrakeA.gameObject.SetActive(controller == "A");
    }
}
