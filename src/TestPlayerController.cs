/*
 * Drives the player from a joystick each frame. With no tap it does nothing. Otherwise it faces
 * the stick direction on the XZ plane, moves forward 5 units per second and plays run, or plays
 * idle while the stick is centred.
 */
using UnityEngine;

public class TestPlayerController : MonoBehaviour {

    public GameObject player;
    public Joystick joystick;

	// Update is called once per frame
	void Update () {
	    if(joystick.tapCount <= 0)
        {
            return;
        }

        float dx = joystick.position.x;
        float dy = joystick.position.y;

        if (dy != 0 || dx != 0)
        {
            // Stick x maps to world x and stick y to world z, so (1, 0) faces +x.
            player.transform.LookAt(new Vector3(player.transform.position.x + dx, player.transform.position.y, player.transform.position.z + dy));
            player.transform.Translate(Vector3.forward * Time.deltaTime * 5f);
            player.GetComponent<Animation>().Play("run");
        }
        else
        {
            player.GetComponent<Animation>().Play("idle");
        }
	}
}
