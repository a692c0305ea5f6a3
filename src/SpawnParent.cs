using UnityEngine;

/// <summary>
/// Places the pool's cars in turn, in a random lane at its own position, one each spacing units.
/// </summary>
public class SpawnParent : MonoBehaviour
{
    public float spacing = 30;
    public float[] lanes = { -6, -2, 2, 6 };

    float lastZ = float.MinValue;
    int next;

    public void SpawnCar()
    {
        Vector3 position = transform.position;
        if (position.z - lastZ < spacing)
        {
            return;
        }
        lastZ = position.z;
        GameObject car = PoolW.Instance.cars[next % PoolW.Instance.cars.Count];
        next++;
        car.transform.position = new Vector3(position.x + lanes[Random.Range(0, lanes.Length)], position.y, position.z);
        car.SetActive(true);
    }
}
