/*
 * While Fire1 is held, casts a 2D ray straight up against the BOSS layer and draws the line to the
 * hit point or 100 units out. On a hit it drains the boss HP sprite, moves a hit spark and makes
 * the boss blink. Update starts FireLaser on each press, and the coroutine loops one frame at a
 * time until release or until HP reaches 0, which sets bossdown. The texture cached in Start is
 * restored on release, on disable and when the boss goes down.
 */
using UnityEngine;
using System.Collections;

public class LaserBeam : MonoBehaviour
{
    LineRenderer line;

    Vector2 playerPos;
    static LaserBeam _instance;

    [SerializeField]
    UISprite _bossHp;

    Texture bossTexture;

    float texNullInterval = 0;//보스의 텍스쳐를 전환해주는 변수
    [SerializeField]
    float texNullIntervalMax = 0.2f;//보스의 텍스쳐를 전환해주는 변수의 최대값

    public GameObject hitSpark;//레이저 범위에 있을때 생기는 효과
    public GameObject bossBody;
    [SerializeField]
    float lazerDmg = 0.03f;//레이저의 데미지

    public bool bossdown = false;

    void OnEnable()
    {
        line = this.gameObject.GetComponent<LineRenderer>();
        hitSpark.active = true;
        hitSpark.particleEmitter.emit = false;
        line.enabled = false;

    }
    void Start()
    {
        line = this.gameObject.GetComponent<LineRenderer>();
        playerPos = this.transform.position;
        line.enabled = false;
        // The boss texture is cached once so every blink and release can restore it.
        bossTexture =bossBody.renderer.material.mainTexture;
    }

    void Update()
    {
        texNullInterval += Time.deltaTime;

        // 방사
        if (Input.GetButtonDown("Fire1"))
        {
            StopCoroutine(FireLaser());
            StartCoroutine(FireLaser());
            if (Time.timeScale <= 1f)//타임스케일이 1 이하이면 레이저코루틴을 종료
            {
                StopCoroutine(FireLaser());
            }
        }
        if (Input.GetButtonUp("Fire1"))
        {
            bossBody.renderer.material.mainTexture = bossTexture;
        }

    }
    void OnDisable()
    {
        hitSpark.active = false;
        line.enabled = false;
        bossBody.renderer.material.mainTexture = bossTexture;

    }

    IEnumerator FireLaser()
    {

        // Below normal time scale, for example while paused at 0, the coroutine does nothing and
        // ends.
        if (Time.timeScale >= 1f)
        {
            line.enabled = true;
            while (Input.GetButton("Fire1"))
            {//버튼을 누르고 있는 동안 실행, 초당 레이저 데미지(기본 0.03) 만큼 보스의 ui 체력바를 줄임
                Ray2D ray2D = new Ray2D(this.transform.position, Vector3.up);
                // The mask holds only the BOSS layer's bit, so the ray ignores every other layer.
                int layMask = 1 << LayerMask.NameToLayer("BOSS");
                RaycastHit2D hit = Physics2D.Raycast(ray2D.origin, ray2D.direction, 100f, layMask);
                line.SetPosition(0, ray2D.origin);

                if (hit)
                {
                    line.SetPosition(1, hit.point);
                    // Attack time uses UbhTimer's delta, a separate clock from the Time.deltaTime
                    // that drives damage.
                    ScoreManager.Instance.lazerAttackTime += UbhTimer.Instance.DeltaTime;
                    hitSpark.transform.position = new Vector3(hit.point.x, hit.point.y,-5.5f);
                    hitSpark.GetComponent<ParticleEmitter>().emit = true;
                    // The texture is blanked at most once per texNullIntervalMax (0.2 s by
                    // default), and the next frame's else branch restores it, so the boss blinks
                    // for one frame every 0.2 seconds while it is hit.
                    if (bossBody.renderer.material.mainTexture != null && texNullInterval >= texNullIntervalMax)
                    {
                        bossBody.renderer.material.mainTexture = null;
                        texNullInterval = 0;
                    }
                    else
                    {
                        bossBody.renderer.material.mainTexture = bossTexture;
                    }
                    // HP falls by lazerDmg per second, so at 0.03 a full bar of 1 takes about 33
                    // seconds of continuous hitting.
                    _bossHp.fillAmount -= Time.deltaTime * lazerDmg;
                    if (_bossHp.fillAmount == 0)
                    {
                        bossdown = true;
                        hitSpark.active = false;
                        bossBody.renderer.material.mainTexture = bossTexture;
                        break;
                    }
                }
                else
                {
                    line.SetPosition(1, ray2D.GetPoint(100));
                    hitSpark.GetComponent<ParticleEmitter>().emit = false;
                    bossBody.renderer.material.mainTexture = bossTexture;
                }
                yield return null;
            }
            // Reached on release or on the break when the boss goes down; the beam is hidden and
            // the spark stops.
            line.enabled = false;
            hitSpark.GetComponent<ParticleEmitter>().emit = false;
            yield return null;

        }


    }
    public UISprite bossHp
    {
        get { return _bossHp; }
    }

}
