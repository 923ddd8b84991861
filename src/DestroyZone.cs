/*
 * Deactivates, rather than destroys, any object entering this trigger whose name contains
 * "EnemyBullet".
 */
using UnityEngine;

public class DestroyZone : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name.Contains("EnemyBullet"))
        {
            other.gameObject.SetActive(false);
        }
    }
}
