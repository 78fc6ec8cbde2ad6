using UnityEngine;

public class CollisionMove : MonoBehaviour {

	// Use this for initialization

    public CharacterController control;
    public Vector3 direct;

    public float hitSpeed = 0.2f;
    public float hitMoveTime = 0.3f;
    private float _hitStartTime;
	void Start () {
        _hitStartTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
        // Moves a fixed step per frame rather than per second, so the distance covered depends on
        // frame rate.
        control.Move(direct * hitSpeed);
        if (Time.time - _hitStartTime > hitMoveTime)
        {
            // Removes only this component. The object and its controller remain.
            Destroy(this);
        }
	}
}
