using UnityEngine.UI;

/// <summary>
/// The maker's cross-promotion panel.
/// </summary>
public class PopularizeViewPresenter : PanelBase<PopularizeViewPresenter>
{
    public Button btnClose;

    public override void Awake()
    {
        base.Awake();
        RegisterBtn(btnClose, HidePanel);
    }
}
