using UnityEngine;
using System.Collections;

/// <summary>
/// While Fire1 is held, this casts a beam straight up. On a hit it drains the boss health bar and
/// blinks the boss texture.
/// </summary>
public class LaserBeam_Effect : MonoBehaviour
{
		LineRenderer line;
		Vector2 playerPos;
		private static LaserBeam_Effect _instance;
		// 에디터에서 노출되는 멤버
		[SerializeField]
		private UISprite _bossHp;
		public UISprite bossHp
		{
				get{ return _bossHp; }
		}
	
		Texture bossTexture;
		float texNullInterval;
		[SerializeField]
		float texNullIntervalMax = 0.2f;
		[SerializeField]
		float lazerDmg = 0.03f;
		public GameObject hitSpark;
		public GameObject bossBody;

		public bool bossdown;
		// Use this for initialization
		void Start ()
		{
				//  현재 오브젝트에 붙어 있는 라인 렌더러 가져오기
				line = gameObject.GetComponent <LineRenderer>();
		
				//  플레이어 위치
				playerPos = transform.position;
		
				//  평소에는 라인이 보이지 않게 하기
				line.enabled = false;
		
				bossTexture = bossBody.renderer.material.mainTexture;

		}
	
	
		// Update is called once per frame
		void Update ()
		{
				texNullInterval += Time.deltaTime;
				if (Input.GetButtonDown ("Fire1")) {
						StopCoroutine (FireLaser ());
						StartCoroutine (FireLaser ());
				}
			
		}
	
		IEnumerator FireLaser ()
		{
				//  라인 초기화
				line.enabled = true;
		
				while (Input.GetButton ("Fire1")) {
						Ray2D ray2D = new Ray2D (transform.position, Vector2.up);
						
						// The ray tests only the BOSS layer, out to 100 units.
						int layMask = 1 << LayerMask.NameToLayer ("BOSS");
						
						RaycastHit2D hit = Physics2D.Raycast (ray2D.origin, ray2D.direction, 100, layMask);
						
						//  레이저를 발사하고 있다면 라인 렌더러 시작 위치  
						line.SetPosition (0, ray2D.origin);
						//  레이저가 충돌한 게 있다면 충돌한 지점으로 끝 위치 지정
						if (hit) 
						{
						
								line.SetPosition (1, hit.point);
								hitSpark.transform.position = new Vector2(hit.point.x,hit.point.y);
								hitSpark.GetComponent<ParticleEmitter>().emit=true;
								// The texture is blanked at most once per texNullIntervalMax (0.2s
								// by default). The next hit frame restores it, so the boss blinks
								// for one frame.
								if (bossBody.renderer.material.mainTexture != null && texNullInterval >= texNullIntervalMax){
									bossBody.renderer.material.mainTexture = null;
									texNullInterval = 0;
								}
								else {
										bossBody.renderer.material.mainTexture = bossTexture;
								}
								// At lazerDmg 0.03, a full bar drains after about 33 seconds of
								// continuous hits.
								_bossHp.fillAmount -= Time.deltaTime * lazerDmg ;
								if ( _bossHp.fillAmount == 0 ) {
										bossdown = true;
									hitSpark.active = false;
									
									bossBody.renderer.material.mainTexture = bossTexture;
										// Leaving the loop falls through to the cleanup below, so
										// the line and spark turn off even while Fire1 is still
										// held.
										break;
									
								}
						}
						//  충돌이 되지 않았다면 ray2D에서 100만큼 전방으로 나아간 지점으로 끝 위치 지정
						else {
								line.SetPosition (1, ray2D.GetPoint (100));
								hitSpark.GetComponent<ParticleEmitter>().emit=false;

								bossBody.renderer.material.mainTexture = bossTexture;

						}
						//  다음 프레임까지 대기
						yield return null;
				}
				//  버튼에서 손을 떼면 라인을 비활성화시킵니다.
				line.enabled = false;
				
				hitSpark.GetComponent<ParticleEmitter>().emit=false;

				yield return null;
		}
}
