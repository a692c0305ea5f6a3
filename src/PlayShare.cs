using UnityEngine;

/// <summary>
/// On each car prefab: the body's material, which the car screen paints.
/// </summary>
public class PlayShare : MonoBehaviour
{
    public Material bodyMaterial;
}
