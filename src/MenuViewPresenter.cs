using UnityEngine.UI;

/// <summary>
/// The garage's first screen. After a run the garage opens straight on the car screen.
/// </summary>
public class MenuViewPresenter : PanelBase<MenuViewPresenter>
{
    public Button btnStart;

    public override void Awake()
    {
        base.Awake();
        RegisterBtn(btnStart, OnBtnStartClick);
    }

    void Start()
    {
        if (GameMgr.Instance.menuBack)
        {
            ShowPanel();
        }
        else
        {
            CarsViewPresenter.Instance.ShowPanel();
        }
    }

    void OnBtnStartClick()
    {
        SoundManager.Instance.PlayAudio("click");
        HidePanel();
        CarsViewPresenter.Instance.ShowPanel();
    }
}
