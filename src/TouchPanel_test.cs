/*
 * Works like TouchPanel with a smaller clamp box, plus a playingGame flag that Start sets and
 * Update checks before any dragging. OnMouseUp uses the P_PauseButton that Start caches: a release
 * during pause ends the drag but keeps the tilt.
 */
using UnityEngine;

public class TouchPanel_test : MonoBehaviour
{
	public GameObject m_Player;
	public GameObject spritePause;
	[SerializeField]
	private float m_fMouseSensitivity;
	private Vector3 m_vPlayerPos = new Vector3(0,0,0);
	private Vector3 m_vNewPlayerPos = new Vector3(0,0,0);
	private Vector3 m_vNowMousePos = new Vector3(0, 0, 0);
	private Vector3 m_vNewMousePos = new Vector3(0, 0, 0);
	private Vector3 m_vOriginalMousePos = new Vector3(0, 0, 0);
	//自機の移動方向
	private Vector3 nowPlayerDir;
	private Vector3 newPlayerDir;
	private Vector3 playerDir;
	//自機の角度制御
	[SerializeField]
	private float rotationSpeed = 10.0f;
	[SerializeField]
	private float maxRotationAngle = 45.0f;
	private Quaternion maxPlayerAngle;
	private Quaternion nowPlayerAngle;	
	private Transform player;
	private bool m_isMouseDown = false;
	/// <summary>
	/// The else branch only writes false again, so once this is false Update does nothing until it
	/// is set true.
	/// </summary>
	public bool playingGame = false;
	private P_PauseButton pauseUI;
// Use this for initialization
	void Start ()
	{
		m_vPlayerPos = m_Player.transform.position;
		m_vNewPlayerPos = m_vPlayerPos;
		player = m_Player.transform.FindChild("Player");
		playingGame = true;
		pauseUI = spritePause.GetComponent<P_PauseButton>();
	}

// Update is called once per frame
	void Update ()
	{
		// Looked up again every frame, overwriting the reference cached in Start.
		pauseUI = spritePause.GetComponent<P_PauseButton>();
		if(playingGame){
			
			if(pauseUI.isPause){
				return;
			}
			
			if (m_isMouseDown)
			{
				//現在の移動位置を格納
				nowPlayerDir = m_Player.transform.position ;
				m_vNowMousePos = Camera.main.ScreenToViewportPoint(Input.mousePosition);
				m_vNewMousePos = (m_vNowMousePos - m_vOriginalMousePos) * m_fMouseSensitivity;
				m_Player.transform.position = m_vNewPlayerPos + m_vNewMousePos;
				// Same anchor-plus-offset placement as TouchPanel, kept inside x ±2.0 and y ±3.7.
				m_Player.transform.position = new Vector3(Mathf.Clamp(m_Player.transform.position.x,-2.0f,2.0f), Mathf.Clamp(m_Player.transform.position.y,-3.7f,3.7f),m_Player.transform.position.z);
				//自機が移動したら移動先を格納
				newPlayerDir = m_Player.transform.position; 
				//自機の移動方向
				playerDir = nowPlayerDir - newPlayerDir;
				playerDir.z = 0;
				playerDir.Normalize();
				//自機の移動方向から機体を傾ける角度制御
				maxPlayerAngle = Quaternion.Euler( 0, playerDir.x * maxRotationAngle, 0);
				//現在角度を格納
				nowPlayerAngle = player.rotation;
				//現在角度から、limit角度まで回転スピードで回転
				player.rotation = Quaternion.Lerp( nowPlayerAngle, maxPlayerAngle, Time.deltaTime * rotationSpeed );
			}
		}
		else{
			playingGame = false;
		}
	}
	
	public void OnMouseDown()
	{
		//最初にタッチした時点での自機のポジションとタッチポジションを格納
		m_vNewPlayerPos = m_Player.transform.position;
		m_vOriginalMousePos = Camera.main.ScreenToViewportPoint(Input.mousePosition);
		m_isMouseDown = true;
	}
	
	public void OnMouseUp()
	{
		// A release during pause ends the drag but leaves the tilt as it was until the next drag
		// levels it out.
		if(pauseUI.isPause){
			m_isMouseDown = false;
			return;
		}
		//タッチを外したら機体の傾きをもとに戻す	
		player.rotation = Quaternion.Euler(0, 0, 0 );
		m_isMouseDown = false;
	}
}
