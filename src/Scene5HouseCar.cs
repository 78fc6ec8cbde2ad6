/*
 * OnTriggerEnter only filters colliders, returning early for any that is not HeroPlayer and whose
 * name does not start with OtherPlayer.
 */
using UnityEngine;

public class Scene5HouseCar : MonoBehaviour
{
    private bool _isTrigger = false;
    private float _recordSpeed;

    void Start()
    {
    }

    /// <summary>
    /// 碰撞触发器
    /// </summary>
    /// <param name="collider"></param>
    void OnTriggerEnter(Collider collider)
    {
        if (!_isTrigger)
        {
            if (collider.gameObject.name != "HeroPlayer" && !collider.gameObject.name.StartsWith("OtherPlayer"))
            {
                return;
            }
        }
    }
}
