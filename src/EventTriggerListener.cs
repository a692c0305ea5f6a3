using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Hands a button's press and release on, with the pressed object.
/// </summary>
public class EventTriggerListener : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Action<GameObject> onDown;
    public Action<GameObject> onUp;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (onDown != null)
        {
            onDown(gameObject);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (onUp != null)
        {
            onUp(gameObject);
        }
    }
}
