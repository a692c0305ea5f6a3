using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a short message and hides it again after showSeconds.
/// </summary>
public class MessageWindow : PanelBase<MessageWindow>
{
    public Text txtMessage;
    public float showSeconds = 2;

    float hideTime;

    public void ShowMessage(string text)
    {
        txtMessage.text = text;
        ShowPanel();
        hideTime = Time.time + showSeconds;
    }

    void Update()
    {
        if (UIGameObject.activeSelf && Time.time >= hideTime)
        {
            HidePanel();
        }
    }
}
