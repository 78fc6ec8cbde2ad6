/*
 * World-space text placed 0.2 above a target. It copies the main camera's rotation every frame and
 * destroys itself once its alpha drops below 0.05.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveText3D : MonoBehaviour {
	public Transform camera;
	private RectTransform textRect;
	private Text text;
	private bool init = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(init){
			if(text.color.a < 0.05f){
				Destroy(this.gameObject);
			}
			transform.rotation = camera.rotation;
		}
	}

	public void Init(Vector3 targetPos, string t, Color c){
		camera = GameObject.FindGameObjectWithTag("MainCamera").transform;
        // The prefab needs a child named MoveText that carries a Text component.
        text = transform.FindChild("MoveText").GetComponent<Text>();

		transform.position = targetPos + new Vector3(0, 0.2f, 0);
		text.text = t;
		text.color = c;
		init = true;
	}
}
