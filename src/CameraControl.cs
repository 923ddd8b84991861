using UnityEngine;
using System.Collections;

public class CameraControl : MonoBehaviour {


    public GameObject PlayerPosition;
    Vector3 cameraPos;
    Vector3 playerPos;
    Vector3 dir;

    PlayerState playerState;

    void Start ()
    {
        PlayerPosition = GameObject.Find("_Player");
        playerState = GameObject.Find("_Player/Player").GetComponent<PlayerState>();

        // Starts disabled. Other code enables it to run the one-second zoom toward the player.
        GetComponent<CameraControl>().enabled = false;
    }

    void Update ()
    {
        cameraPos = this.transform.position;
        playerPos = PlayerPosition.transform.position;

        dir = playerPos - cameraPos;

        // Each second the view shrinks by 0.5 and the camera closes a fifth of its gap to the
        // player.
        camera.orthographicSize -= (Time.deltaTime / 2);

        this.transform.position += (dir * Time.deltaTime / 5);

        // A new TimeRate starts every frame. The first to finish, one second in, resets the camera
        // to (0,0,-10) at size 4, disables this component and stops the others.
        StartCoroutine("TimeRate");
    }

    IEnumerator TimeRate()
    {
        yield return new WaitForSeconds(1f);
        this.transform.position = new Vector3(0, 0, -10);
        camera.orthographicSize = 4f;
        GetComponent<CameraControl>().enabled = false;
        StopCoroutine("TimeRate");
    }
}
