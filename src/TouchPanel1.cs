/*
 * Drags the player toward the press anchor plus the unscaled pointer offset, easing instead of
 * snapping and with no clamp. It yaws the whole player object by the remaining gap and logs that
 * gap every frame. The drag runs from OnMouseDown to OnMouseUp and is skipped while paused.
 */
using UnityEngine;

public class TouchPanel1 : MonoBehaviour {
	public GameObject m_Player;
	public GameObject spritePause;
	[SerializeField]
	private float m_fMouseSensitivity;
	private Vector3 m_vPlayerPos = new Vector3(0,0,0);
	private Vector3 m_vNewPlayerPos = new Vector3(0,0,0);
	private Vector3 m_vNowMousePos = new Vector3(0, 0, 0);
	private Vector3 m_vNewMousePos = new Vector3(0, 0, 0);
	private Vector3 m_vOriginalMousePos = new Vector3(0, 0, 0);
	
	//test
	private Vector3 nowPlayerPos;
	private Vector3 targetPlayerPos;
	private Vector3 dir;
	private float time = 0f;
	private Quaternion targetAngle;
	private Quaternion nowAngle;
	private bool m_isMouseDown = false;
	// Use this for initialization
	void Start () {
		m_vPlayerPos = m_Player.transform.position;
		m_vNewPlayerPos = m_vPlayerPos;
	}

	// Update is called once per frame
	void Update () {
		P_PauseButton pauseUI = spritePause.GetComponent<P_PauseButton>();
		if(pauseUI.isPause){
			return;
		}
		if (m_isMouseDown)
		{
			nowPlayerPos = m_Player.transform.position ;
			m_vNowMousePos = Camera.main.ScreenToViewportPoint(Input.mousePosition);
			// Not scaled by m_fMouseSensitivity, so a drag across the full screen width aims one
			// unit away.
			m_vNewMousePos = m_vNowMousePos - m_vOriginalMousePos;
			targetPlayerPos = m_vNewPlayerPos + m_vNewMousePos;
			dir = targetPlayerPos-nowPlayerPos;
			dir.z = 0;
			
			
	
			Debug.Log(dir);
			// Moves ten times the gap per second; a 0.5 gap at 60 fps closes about 0.083 per
			// frame.
			m_Player.transform.position += dir * 10 * Time.deltaTime;
			// A gap of 0.3 on x targets -30 degrees; the target shrinks as the player catches up.
			// OnMouseUp does not touch rotation, so the last tilt stays after release.
			targetAngle = Quaternion.Euler( 0, -dir.x * 100, 0);
			nowAngle = m_Player.transform.rotation;
			
			m_Player.transform.rotation = Quaternion.Lerp(nowAngle, targetAngle, Time.deltaTime);
			
		}
	}

	/// <summary>
	/// The drag lasts from here until OnMouseUp.
	/// </summary>
	public void OnMouseDown()
	{
		m_vNewPlayerPos = m_Player.transform.position;
		m_vOriginalMousePos = Camera.main.ScreenToViewportPoint(Input.mousePosition);
		m_isMouseDown = true;
	}

	public void OnMouseUp()
	{
		m_isMouseDown = false;
	}
}
