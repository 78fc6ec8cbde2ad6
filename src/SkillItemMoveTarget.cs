/*
 * Moves this object toward a target at 3 units per second, aiming 0.5 above the target's origin.
 * Once within range it calls a one-shot arrival callback and destroys itself.
 */
using UnityEngine;
using ValnoZa;

public class SkillItemMoveTarget : MonoBehaviour
{
	public GameObject target;

	private bool _isStop = false;

	public ArriveCallBack arriveCallBack;

	public delegate void ArriveCallBack();

	// Use this for initialization
	private void Start()
	{
	}

	// Update is called once per frame
	private void Update()
	{
		if (_isStop)
		{
			return;
		}
		Vector3 targetPos = target.transform.position + new Vector3(0, 0.5f, 0);
		transform.LookAt(targetPos);
		transform.Translate(Vector3.forward * Time.deltaTime * 3);
		//检查距离是否可以命中对象,给0.1余量
		if ((targetPos - transform.position).sqrMagnitude < 0.009)
		{
			// _isStop and clearing the callback keep it from firing twice before Destroy takes
			// effect.
			_isStop = true;
			if (arriveCallBack != null)
			{
				arriveCallBack();
			}
			arriveCallBack = null;
			Destroy(gameObject);
		}
	}
}
