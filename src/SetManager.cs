using System.Collections.Generic;
using PreviewLabs;
using UnityEngine;

/// <summary>
/// The saved settings that a run reads: mirrors, first camera (0 to 3) and control set (W, G or A).
/// </summary>
public class SetManager
{
    public static SetManager Instance;

    /// <summary>
    /// The run's mirror cameras, which the mirrors setting shows or hides.
    /// </summary>
    public List<Camera> mirrorList = new List<Camera>();

    public SetManager()
    {
        Instance = this;
    }

    public bool UseMirrors
    {
        get
        {
            return PlayerPrefs.GetInt("UseMirrors", 1) == 1;
        }
    }

    public void SetUseMirrors(bool b)
    {
        PlayerPrefs.SetInt("UseMirrors", b ? 1 : 0);
        foreach (Camera mirror in mirrorList)
        {
            mirror.gameObject.SetActive(b);
        }
    }

    public int CameraType
    {
        get
        {
            return PlayerPrefs.GetInt("CameraType", 0);
        }
        set
        {
            PlayerPrefs.SetInt("CameraType", value);
        }
    }

    public string Controller
    {
        get
        {
            return PlayerPrefs.GetString("Controller", "W");
        }
        set
        {
            PlayerPrefs.SetString("Controller", value);
        }
    }
}
