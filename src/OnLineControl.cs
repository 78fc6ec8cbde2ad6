/*
 * Makes a unit wander between preset points: Update counts down a random wait, then NavToPoint
 * faces one of the positions from OtherManager.GetNpcPos, starts the run animation and sends the
 * NavMeshAgent there. FixedUpdate stops the agent within 0.5 horizontal units of that target and
 * switches to standing. Start must run first, as it caches the PlayerUnit and the model's
 * Animator.
 */
using UnityEngine;

public class OnLineControl : MonoBehaviour
{		

	public PlayerUnit player;

	private Vector3 _aimPoint = new Vector3(0f, 0f, 0f);

	private Animator animator;

	private float randomMoveTime ;
	private int randomTime =5;

	void Start (){
		player = GetComponent<PlayerUnit> ();
		animator = player.getGameView ().ModelInstance.GetComponent<Animator> ();
	}
		
		
	void Update () {
		randomMoveTime += Time.deltaTime;
		if (randomMoveTime >= randomTime) {
			randomMoveTime = 0;
			// Integer Random.Range excludes its upper bound, so isrun is always 1 and every expiry
			// starts a move.
			int isrun =Random.Range (1, 2);
			// The next wait is 3 to 9 whole seconds, and the point index is 1 to 6.
			randomTime = Random.Range (3, 10);
			int Point = Random.Range (1, 7);
			if (isrun == 1) {
				NavToPoint (OtherManager.Instance.GetNpcPos(Point));
			}

		}
	}
		
	public void NavToPoint(Vector3 point) {
		transform.LookAt (point);
		animator.SetTrigger("run");
		animator.Play ("run");
		
		player.GetComponent<NavMeshAgent>().enabled = true;
		player.GetComponent<NavMeshAgent>().SetDestination(point);
		_aimPoint = point;
	}


	public void endMove() {
		if(animator)
		{
			animator.ResetTrigger("run");
			animator.SetTrigger("stand");

		}
	}

	
	void FixedUpdate()
	{
		if (player.GetComponent<NavMeshAgent> () == null ||
			!player.GetComponent<NavMeshAgent> ().enabled)
			return;

	
		
		Vector3 distance = transform.position - _aimPoint;
		// Height is dropped, so a target on a slope still counts as reached.
		distance.y = 0;
		if (distance.magnitude <= 0.5f) {
			player.GetComponent<NavMeshAgent> ().enabled = false;
			animator.Play ("Grounded");
			endMove();
		}
	}
}
