using UnityEngine;

/// <summary>
/// The held inputs that the player's car drives from.
/// </summary>
public class InputSystem : MonoBehaviour
{
    public static InputSystem Instance;

    public LineCarControl lineCarControl;
    public bool left;
    public bool right;
    public bool accel;
    public bool brake;

    void Awake()
    {
        Instance = this;
    }

    public void Accel(bool b)
    {
        accel = b;
    }

    /// <summary>
    /// The rear light is lit while the brake is held.
    /// </summary>
    public void Brake(bool b)
    {
        brake = b;
        GameMgr.Instance.SetCarRearLight(b);
    }
}
