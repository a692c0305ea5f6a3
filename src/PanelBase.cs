using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base of the view presenters: the static Instance, the panel's root object and button wiring.
/// </summary>
public class PanelBase<T> : MonoBehaviour where T : PanelBase<T>
{
    public static T Instance;
    public GameObject UIGameObject;

    public virtual void Awake()
    {
        Instance = (T)this;
    }

    public void ShowPanel()
    {
        UIGameObject.SetActive(true);
    }

    public void HidePanel()
    {
        UIGameObject.SetActive(false);
    }

    public void RegisterBtn(Button btn, Action action)
    {
        btn.onClick.AddListener(delegate { action(); });
    }

    /// <summary>
    /// The handler is handed the clicked button.
    /// </summary>
    public void RegisterBtn(Button btn, Action<Button> action)
    {
        btn.onClick.AddListener(delegate { action(btn); });
    }

    public void RegisterBtn<TArg>(Button btn, Action<TArg> action, TArg arg)
    {
        btn.onClick.AddListener(delegate { action(arg); });
    }
}
