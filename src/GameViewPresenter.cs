/*
 * Turns the driving screen's on-screen buttons into input. The hold buttons get an
 * EventTriggerListener whose press and release both go to BtnAlways, which picks the action by
 * GameObject name and passes true on press and false on release to InputSystem or to the boost.
 * Horn, pause and camera are plain clicks forwarded to GameMgr or GameManager.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GameViewPresenter : PanelBase<GameViewPresenter>
{
    public Button btnSteerLeft;
    public Button btnSteerRight;
    public Button btnFull;
    public Button btnBrakeW;
    public Button btnThrottleW;
    public Button btnBrakeG;
    public Button btnThrottleG;
    public Button btnThrottleA;
    public Button btnBrakeA;
    public Button btnHorn;
    public Button btnCamera;
    public Button btnPause;
    public Image imgFull;

    public override void Awake()
    {
        base.Awake();
        // These buttons act while held, so they use press and release events instead of a click.
        AddEventAlways(btnSteerLeft);
        AddEventAlways(btnSteerRight);
        AddEventAlways(btnFull);
        AddEventAlways(btnBrakeW);
        AddEventAlways(btnThrottleW);
        AddEventAlways(btnBrakeG);
        AddEventAlways(btnThrottleG);
        AddEventAlways(btnThrottleA);
        AddEventAlways(btnBrakeA);

        RegisterBtn(btnHorn, OnBtnHornClick);

        RegisterBtn(btnPause, OnBtnPauseClick);

        RegisterBtn(btnCamera, OnBtnCameraClick);

    }

    void OnBtnHornClick()
    {
        GameMgr.Instance.CarHorn();
    }

    void OnBtnPauseClick()
    {
        UIGameObject.SetActive(false);
        SoundManager.Instance.PlayAudio("click");
        // The HUD is hidden first; the pause panel's ShowPanel is passed as a delegate, and
        // GamePause decides when it runs.
        GameManager.GamePause(PauseViewPresenter.Instance.ShowPanel);
    }

    void OnBtnCameraClick()
    {
        SoundManager.Instance.PlayAudio("click");
        GameMgr.Instance.SetCameraParent();
    }

    void AddEventAlways(Button btn)
    {
        // A fresh listener is added on each call, so each button should be registered once.
        EventTriggerListener triggerListener = btn.gameObject.AddComponent<EventTriggerListener>();
        triggerListener.onDown = OnDownAlways;
        triggerListener.onUp = OnUpAlways;
    }

    void AddEventDown(Button btn)
    {
        EventTriggerListener triggerListener = btn.gameObject.AddComponent<EventTriggerListener>();
        triggerListener.onDown = OnDownOnly;
    }

    public void UpdateImgFull(float f)
    {
        // Scales a 0 to 10 value to the bar's 0 to 1, e.g. 4 fills 0.4.
        imgFull.fillAmount = f * 0.1f;
    }

    void UseFull(bool flag)
    {
        // The flag is stored on GameMgr and sent to CarFull, so letting go turns the boost off
        // just as pressing turns it on.
        GameMgr.Instance.useFull = flag;
        GameMgr.Instance.CarFull(flag);
    }

    public void ShowPanel()
    {
        UIGameObject.SetActive(true);
        GameMgr.Instance.GameState = GameState.PLAY;
        // Restores normal time flow whatever the previous time scale was.
        Time.timeScale = 1f;
    }

    public void HidePanel()
    {
        UIGameObject.SetActive(false);
    }

    void BtnAlways(GameObject go, bool b)
    {
        // Matching is by GameObject name, so renaming a button in the scene breaks its action;
        // names with no case fall to default and do nothing.
        switch (go.name)
        {
            case "btnSteerLeft":
                InputSystem.Instance.left = b;
                return;
            case "btnSteerRight":
                InputSystem.Instance.right = b;
                return;
            case "btnBrakeW":
                InputSystem.Instance.Brake(b);
                return;
            case "btnBrakeG":
                InputSystem.Instance.Brake(b);
                return;
            case "btnBrakeA1":
                InputSystem.Instance.Brake(b);
                return;
            case "btnBrakeA2":
                InputSystem.Instance.Brake(b);
                return;
            case "btnThrottleG":
                InputSystem.Instance.Accel(b);
                return;
            case "btnThrottleW":
                InputSystem.Instance.Accel(b);
                return;
            case "btnThrottleA":
                InputSystem.Instance.Accel(b);
                return;
            case "btnFull":
                UseFull(b);
                break;
            default:
                return;
        }
    }

    void OnUpAlways(GameObject go)
    {
        BtnAlways(go, false);
    }

    void OnDownAlways(GameObject go)
    {
        BtnAlways(go, true);
    }

    void OnDownOnly(GameObject go)
    {
    }
}
