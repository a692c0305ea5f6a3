using UnityEngine;

/// <summary>
/// The score trigger that follows the player's car: each traffic car passing through it is a near
/// miss, worth 100 points and 10 coins.
/// </summary>
public class TriggerScoreCar : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        GameMgr mgr = GameMgr.Instance;
        if (mgr.over || !PoolW.Instance.cars.Contains(other.gameObject))
        {
            return;
        }
        mgr.miss++;
        mgr.score += 100;
        mgr.coins += 10;
        mgr.UpdateScore();
    }
}
