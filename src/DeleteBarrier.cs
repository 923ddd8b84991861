/*
 * Hides its own object on Awake; once ColliderGage activates it, it deactivates each
 * E_MISSILE-layer object it touches and counts it in ScoreManager.deleteMissileCount.
 */
using UnityEngine;

public class DeleteBarrier : MonoBehaviour
{
    public GameObject _deleteBarrier;
    void Awake()
    {
        _deleteBarrier = gameObject;
        gameObject.SetActive(false);

    }
    public GameObject deleteBarrier
    {
        get { return _deleteBarrier; }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.layer == LayerMask.NameToLayer("E_MISSILE"))
        {
            ScoreManager.Instance.deleteMissileCount++;
            other.gameObject.SetActive(false);
        }
    }

}
