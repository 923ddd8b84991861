// Replaces the Uni Bullet Hell bullet library: the singleton base, the timer, the shot list
// controller and a base shot that fires a ring of pooled bullets, written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UbhSingletonMonoBehavior<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance { get; private set; }
    protected virtual void Awake() { Instance = this as T; }
}

/// <summary>The game's frame time.</summary>
public class UbhTimer : UbhSingletonMonoBehavior<UbhTimer>
{
    public float DeltaTime { get { return Time.deltaTime; } }
}

/// <summary>Fires each listed shot in turn, waiting its _AfterDelay after it, round and round.</summary>
public class UbhShotCtrl : MonoBehaviour
{
    [Serializable]
    public struct ShotInfo
    {
        public UbhBaseShot _ShotObj;
        public float _AfterDelay;
    }
    public List<ShotInfo> _ShotList = new List<ShotInfo>();
    IEnumerator m_routine;

    public void StartShotRoutine()
    {
        StopShotRoutine();
        m_routine = ShotRoutine();
        StartCoroutine(m_routine);
    }
    public void StopShotRoutine()
    {
        if (m_routine != null) StopCoroutine(m_routine);
        m_routine = null;
    }
    IEnumerator ShotRoutine()
    {
        while (true)
        {
            for (int i = 0; i < _ShotList.Count; i++)
            {
                ShotInfo info = _ShotList[i];
                if (info._ShotObj != null) info._ShotObj.Shot();
                yield return new WaitForSeconds(info._AfterDelay);
            }
        }
    }
}

/// <summary>Fires _BulletNum copies of the bullet spread evenly around it, reusing inactive ones.</summary>
public class UbhBaseShot : MonoBehaviour
{
    static readonly Dictionary<GameObject, List<GameObject>> pools = new Dictionary<GameObject, List<GameObject>>();
    public bool _UseAutoRelease;
    public GameObject _BulletPrefab;
    public int _BulletNum = 10;
    public float _BulletSpeed = 2f;

    public void Shot()
    {
        for (int i = 0; i < _BulletNum; i++)
        {
            float rad = 2f * Mathf.PI * i / _BulletNum;
            GameObject bullet = Take();
            bullet.transform.position = transform.position;
            UbhBullet mover = bullet.GetComponent<UbhBullet>() ?? bullet.AddComponent<UbhBullet>();
            mover.velocity = new Vector3(Mathf.Sin(rad), -Mathf.Cos(rad), 0) * _BulletSpeed;
            bullet.SetActive(true);
        }
    }

    GameObject Take()
    {
        List<GameObject> pool;
        if (!pools.TryGetValue(_BulletPrefab, out pool)) pools[_BulletPrefab] = pool = new List<GameObject>();
        pool.RemoveAll(g => g == null);
        foreach (var g in pool) if (!g.activeSelf) return g;
        var copy = Instantiate(_BulletPrefab) as GameObject;
        pool.Add(copy);
        return copy;
    }
}

/// <summary>Moves a fired bullet straight out.</summary>
public class UbhBullet : MonoBehaviour
{
    public Vector3 velocity;
    void Update() { transform.position += velocity * Time.deltaTime; }
}
