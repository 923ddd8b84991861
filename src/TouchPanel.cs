/*
 * Drags the player object by how far the pointer has moved since the press, scaled by
 * m_fMouseSensitivity. It also yaws the child "Player" toward the direction of motion. OnMouseDown
 * stores the anchor positions, Update applies the offset while the press lasts and the game is not
 * paused, and OnMouseUp ends the drag.
 */
using UnityEngine;

public class TouchPanel : MonoBehaviour {
	public GameObject m_Player;
	public GameObject spritePause;
	[SerializeField]
	private float m_fMouseSensitivity;
	private Vector3 m_vPlayerPos = new Vector3(0,0,0);
	private Vector3 m_vNewPlayerPos = new Vector3(0,0,0);
	private Vector3 m_vNowMousePos = new Vector3(0, 0, 0);
	private Vector3 m_vNewMousePos = new Vector3(0, 0, 0);
	private Vector3 m_vOriginalMousePos = new Vector3(0, 0, 0);
	private Vector3 nowPlayerDir;
	private Vector3 newPlayerDir;
	private Vector3 playerDir;
	[SerializeField]
	private float rotationSpeed = 10.0f;
	[SerializeField]
	private float maxRotationAngle = 45.0f;
	private Quaternion maxPlayerAngle;
	private Quaternion nowPlayerAngle;	
	private Transform player;
	private bool m_isMouseDown = false;
	
	// Use this for initialization
	void Start () {
		m_vPlayerPos = m_Player.transform.position;
		m_vNewPlayerPos = m_vPlayerPos;
		player = m_Player.transform.FindChild("Player");
	}

	// Update is called once per frame
	void Update () {
		// A pause skips the drag but leaves m_isMouseDown set, so a drag held through the pause
		// resumes afterwards.
		P_PauseButton pauseUI = spritePause.GetComponent<P_PauseButton>();
		if(pauseUI.isPause){
			return;
		}
		if (m_isMouseDown)
		{
			nowPlayerDir = m_Player.transform.position ;
			m_vNowMousePos = Camera.main.ScreenToViewportPoint(Input.mousePosition);
			// Viewport coordinates run from 0 to 1, so with a sensitivity of 6, moving the finger
			// from x 0.5 to 0.75 shifts the player 1.5 units.
			m_vNewMousePos = (m_vNowMousePos - m_vOriginalMousePos) * m_fMouseSensitivity;
			m_Player.transform.position = m_vNewPlayerPos + m_vNewMousePos;
			// Because the position is rebuilt from the anchor every frame, a finger pushed past
			// the clamp edge has to come back past it before the player moves again.
			m_Player.transform.position = new Vector3(Mathf.Clamp(m_Player.transform.position.x,-2.73f,2.73f),Mathf.Clamp(m_Player.transform.position.y,-4.2f,4.2f),m_Player.transform.position.z);

			newPlayerDir = m_Player.transform.position; 
			// Old minus new points against the motion, so moving right gives a negative x and a
			// yaw toward -maxRotationAngle; with no motion the vector normalizes to zero and the
			// target angle is level.
			playerDir = nowPlayerDir - newPlayerDir;
			playerDir.z = 0;
			playerDir.Normalize();
			maxPlayerAngle = Quaternion.Euler( 0, playerDir.x * maxRotationAngle, 0);
			nowPlayerAngle = player.rotation;
			// At 60 fps and a speed of 10, each frame closes about a sixth of the remaining angle.
			player.rotation = Quaternion.Lerp( nowPlayerAngle, maxPlayerAngle, Time.deltaTime * rotationSpeed );
		}
	}

	public void OnMouseDown()
	{
		m_vNewPlayerPos = m_Player.transform.position;
		m_vOriginalMousePos = Camera.main.ScreenToViewportPoint(Input.mousePosition);
		m_isMouseDown = true;
	}

	public void OnMouseUp()
	{
		// The release sets the tilt straight back to level.
		player.rotation = Quaternion.Euler(0, 0, 0 );
		m_isMouseDown = false;
	}
}
