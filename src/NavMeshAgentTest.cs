/*
 * Click-to-move test. A left click that hits a collider tagged Walkable turns the object toward
 * that point at its own height and sends the NavMeshAgent there. Every frame, the animator
 * switches between run and stand based on the remaining distance.
 */
using UnityEngine;

public class NavMeshAgentTest : MonoBehaviour {
    public Transform model;
    private NavMeshAgent agent;
    private Animator animator;


    void Start () {
        agent = GetComponent<NavMeshAgent>();
        animator = model.GetComponent<Animator>();
    }


	void Update () {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hitInfo;
            NavMeshPath path;
            if(Physics.Raycast(ray, out hitInfo))
            {
                if (!hitInfo.collider.tag.Equals("Walkable"))
                {
                    return;
                }

                Vector3 point = hitInfo.point;
                transform.LookAt(new Vector3(point.x, transform.position.y, point.z));
                path = new NavMeshPath();
                agent.CalculatePath(point, path);
                agent.SetDestination(point);
                NavMeshPath path2 = agent.path;
                
            }
        }

        // Within 0.1 units counts as arrived. Run is reset before stand is set so that a queued
        // run trigger cannot fire after the stop.
        if (agent.remainingDistance <= 0.1)
        {
            animator.ResetTrigger("run");
            animator.SetTrigger("stand");
        }
        else
        {
            animator.SetTrigger("run");
        }
	}
}
