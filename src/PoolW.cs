using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A fixed pool of GameMgr.aiNum traffic cars, made from the traffic prefabs in turn.
/// </summary>
public class PoolW : MonoBehaviour
{
    public static PoolW Instance;

    public List<GameObject> cars = new List<GameObject>();

    void Awake()
    {
        Instance = this;
    }

    public void Init(GameObject[] ais)
    {
        for (int i = 0; i < GameMgr.Instance.aiNum; i++)
        {
            GameObject car = Instantiate(ais[i % ais.Length]);
            car.SetActive(false);
            car.transform.SetParent(transform, false);
            cars.Add(car);
        }
    }

    public void HideAICar(GameObject obj)
    {
        obj.SetActive(false);
    }
}
