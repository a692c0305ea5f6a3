using UnityEngine.UI;

/// <summary>
/// Shows and changes the settings that SetManager keeps.
/// </summary>
public class SetViewPresenter : PanelBase<SetViewPresenter>
{
    public static string[] controllers = { "W", "G", "A" };

    public Button btnMirrors;
    public Button btnCamera;
    public Button btnController;
    public Button btnClose;
    public Text txtMirrors;
    public Text txtCamera;
    public Text txtController;

    public override void Awake()
    {
        base.Awake();
        RegisterBtn(btnMirrors, OnBtnMirrorsClick);
        RegisterBtn(btnCamera, OnBtnCameraClick);
        RegisterBtn(btnController, OnBtnControllerClick);
        RegisterBtn(btnClose, HidePanel);
    }

    public void ShowSeting()
    {
        ShowPanel();
        UpdateInfo();
    }

    void OnBtnMirrorsClick()
    {
        SoundManager.Instance.PlayAudio("click");
        SetManager.Instance.SetUseMirrors(!SetManager.Instance.UseMirrors);
        UpdateInfo();
    }

    /// <summary>
    /// Cycles the first camera of a run through 0 to 3.
    /// </summary>
    void OnBtnCameraClick()
    {
        SoundManager.Instance.PlayAudio("click");
        SetManager.Instance.CameraType = (SetManager.Instance.CameraType + 1) % 4;
        UpdateInfo();
    }

    void OnBtnControllerClick()
    {
        SoundManager.Instance.PlayAudio("click");
        int next = (System.Array.IndexOf(controllers, SetManager.Instance.Controller) + 1) % controllers.Length;
        SetManager.Instance.Controller = controllers[next];
        UpdateInfo();
    }

    void UpdateInfo()
    {
        txtMirrors.text = SetManager.Instance.UseMirrors ? "On" : "Off";
        txtCamera.text = SetManager.Instance.CameraType.ToString();
        txtController.text = SetManager.Instance.Controller;
    }
}
