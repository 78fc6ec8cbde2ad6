/*
 * Spins this object around centerPos about the world up axis while bobbing between 0.5 and 1 unit
 * above its start height. It calls callBack when destroyed.
 */
using UnityEngine;

public class TornadoMovingTrack : MonoBehaviour
{
	public delegate void DestroyCallBack();
	public DestroyCallBack callBack;

	public Vector3 centerPos;

	public float speed = 0.5f;

	//自转速度
	public float rotateSpeed = 200;

	//升降极限 y值可能会+=0.5，统一用相对值最大最小a.y+0.5 a.y+1
	public float initY;

	public float destY;

	//运动方向
	private int _direct;

	// Use this for initialization
	private void Start()
	{
		// The bounds come from the start height, so the object starts below initY and first moves
		// up.
		initY = transform.position.y + 0.5f;
		destY = transform.position.y + 1;
		_direct = 1;
	}

	private void Update()
	{
		transform.RotateAround(centerPos, Vector3.up, -rotateSpeed * Time.deltaTime);
		// Direction flips only at the bounds, so it can overshoot slightly by one frame's step.
		if (transform.position.y >= destY)
		{
			_direct = -1;
		}
		else if (transform.position.y <= initY)
		{
			_direct = 1;
		}
		transform.position += new Vector3(0, _direct * Time.deltaTime*speed, 0);
	}

	/// <summary>
	/// Fires on any destruction, including a scene unload.
	/// </summary>
	private void OnDestroy()
	{
		if (callBack != null)
		{
			callBack();
		}
	}
}
