/*
 * Fills a barrier gauge while an object stays inside this trigger. Each stay frame moves a damage
 * particle toward the object and adds to gageValue and the bar. Update turns a full gauge into an
 * active barrier until the bar drains. Missiles entering the trigger are also counted in
 * ScoreManager.scretchCount.
 */
using UnityEngine;
using System.Collections;

public class ColliderGage : MonoBehaviour {

    float time;
    float checkTime;
    float gageValue;

    [SerializeField]
    UISprite GageBar;
    [SerializeField]
    ParticleEmitter playerBarrier;
    [SerializeField]
    ParticleEmitter damageEffect;
    [SerializeField]
    DeleteBarrier _deleteBarrier;

    Vector3 missilePosition;
    [SerializeField]
	private float damageEffectRadiusOffset = 0.11f;

    bool _isGagefull = false;
    public bool isGageFull
    {
        get { return _isGagefull; }
        set { _isGagefull = value; }
    }

    public AudioClip barrierSound;
    void Start()
    {
        audio.clip = barrierSound;
    }

    void OnTriggerStay2D(Collider2D other)
    {
        missilePosition = other.gameObject.transform.position;
        StartCoroutine(DamageEffectProcess(missilePosition));

        // Filling stops at 1, and gageValue is set back to 0 only when Update finds the bar empty.
        if (gageValue >= 1f) return;

        time += Time.deltaTime;
        // That same frame delta sets how long the DamageEffectProcess coroutine runs, roughly one
        // frame.
        checkTime = time;
        // time is cleared after each call, so every stay frame adds deltaTime × 0.1, and filling
        // from 0 to 1 takes about 10 seconds of contact.
        gageValue += (time * 0.1f);
        GageBar.fillAmount += (time * 0.1f);
        time = 0f;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        int layer = other.gameObject.layer;
        if (layer == LayerMask.NameToLayer("E_MISSILE"))
        {
            ScoreManager.Instance.scretchCount++;
        }
    }

    IEnumerator DamageEffectProcess(Vector3 missilePostion)
    {
        damageEffect.emit = true;

        float AddTime = 0f;

        while (AddTime < checkTime)
        {
            AddTime += Time.deltaTime;
            
            Vector3 dir = missilePostion - this.transform.position;

            // z is zeroed before normalizing so the offset direction stays in the 2D plane.
            dir.z = 0;
            
            dir.Normalize();
            
            // The effect sits damageEffectRadiusOffset units (0.11 by default) from this object's
            // center, toward the touching object.
            damageEffect.transform.position = this.transform.position + (damageEffectRadiusOffset * dir);

            yield return new WaitForEndOfFrame();
		}

        damageEffect.emit = false;
        yield return null;
    }

    void Update()
    {
        // While full, the gauge drains at 1 per second and the barrier stays active; the barrier
        // sound plays once, as it turns full. Reaching empty resets the counter and so re-opens
        // filling.
        if (gageValue >= 1f)
        {
            if (!_isGagefull) audio.PlayOneShot(barrierSound);
            _isGagefull = true;

            GageBar.fillAmount -= Time.deltaTime;
            _deleteBarrier.deleteBarrier.SetActive(true);
            playerBarrier.emit = true;

            if (GageBar.fillAmount <= 0f)
            {
                _isGagefull = false;
                gageValue = 0f;
                _deleteBarrier.deleteBarrier.SetActive(false);
                playerBarrier.emit = false;
            }
        }
    }
}
