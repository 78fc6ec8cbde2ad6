/*
 * Places a camera along its forward direction at a distance from a focus point. Each Update
 * refreshes orientation from CameraTransform. UpdatePosition then eases realDistanceFromTarget
 * toward DistanceFromTarget through the attached CameraSmooth, sets the position, and sets a pitch
 * between minXRotation and maxXRotation. LockTarget follows a Transform, LockCenter holds a fixed
 * point, and Fly shifts the point by pan input. Start raises event 1102 and the first Update
 * raises 1103.
 */
using UnityEngine;


public class LolCameraController : AbastractComponent
{
	public	float			DistanceFromTarget = 10.0f;
	public	float			minDistanceFromTarget = 10.0f;
	public	float			maxDistanceFromTarget = 15.0f;
	/// <summary>
	/// This is the smoothed distance used for placement. Awake starts it equal to
	/// DistanceFromTarget.
	/// </summary>
	public	float			realDistanceFromTarget;

	/// <summary>
	/// Scales pinch delta into a distance change; a positive zoom moves closer.
	/// </summary>
	public	float			ZoomFactor = 0.00001f;
	public	float			minXRotation = 0.0f;
	public	float			maxXRotation = 0.0f;
	public	float			targetXRotation;
	public FingerHandler FingerData;

	private Vector3			flyDelta = new Vector3(0.0f,0.0f,0.0f);
	public	float			panFactor = 0.000001f;
	public	int				mouseMoveDelta = 2;

	public	Transform		Target;
	public	Transform		CameraTransform;
	public	Vector3			TargetPosition{get;set;}
	public	CtrlType		Type{get;set;}

	private	float	zoomDelta;
	private	float	zoom;

	/// <summary>
	/// Overwritten every Update from CameraTransform.forward, so values set from outside last one
	/// frame at most.
	/// </summary>
	public	Vector3	orientation;
	private	Vector3	oldPosition;

	private	Component	Smoother;

	private	Vector2	pan;

	private	bool	backToTarget;

	public	enum CtrlType{LockCenter,Fly,LockTarget,Max};

	void Start()
	{
		Debug.Log("LolCameraController start!!!!");
		ValnoZa.EventMgr.Instance.TriggerEvent(new ValnoZa.GameEvent(1102,this));
	}

	public void LockTarget(Transform target)
	{
		Target=target;
		TargetPosition = target.position;
		Type = CtrlType.LockTarget;
	}

	public void LockCenter(Vector3 pos)
	{
		TargetPosition = pos;
		Type = CtrlType.LockCenter;
	}

	public void BackToTarget()
	{
		backToTarget = true;
	}
	
	public void SetZoom(float f)
	{
		zoom = f;
		// Zooming drops LockTarget or Fly into LockCenter, so the camera stops following the
		// target.
		Type = CtrlType.LockCenter;
		UpdateDistanceFromTarget ();
	}

	public void SetPan(Vector2 vec)
	{
		pan = vec;
		// Only the vector is stored here. FlyCamera applies it every frame, so a nonzero pan keeps
		// moving the focus until it is replaced.
		Type = CtrlType.Fly;
	}

	private void UpdateDistanceFromTarget()
	{
		float OldDistanceFromTarget = DistanceFromTarget;
		zoomDelta = zoom*ZoomFactor;
		DistanceFromTarget -= zoomDelta;

		// Example: distance 14 and zoomDelta -3 give 17, which is clamped to 15, and zoomDelta
		// becomes -1, the change actually applied.
		if(DistanceFromTarget < minDistanceFromTarget)
		{
			DistanceFromTarget = minDistanceFromTarget;
			zoomDelta         = OldDistanceFromTarget - DistanceFromTarget;
		}

		if(DistanceFromTarget > maxDistanceFromTarget)
		{
			DistanceFromTarget = maxDistanceFromTarget;
			zoomDelta         = OldDistanceFromTarget - DistanceFromTarget;
		}
	}

	private	void UpdatePosition()
	{
		if(backToTarget)
		{
			// The mode branches below set the position again in the same call. Only LockTarget
			// with no Target returns first and keeps this jump.
			BackCamera();
		}
		if(Type==CtrlType.Fly)
		{
			FlyCamera();
		}
		else if(Type==CtrlType.LockCenter)
		{

		}
		
		if(Type==CtrlType.LockTarget)
		{
			// With the target gone, rotation and TargetPosition are not updated.
			if(Target==null)return;
			realDistanceFromTarget = GetComponent<CameraSmooth>().GetValue(realDistanceFromTarget, DistanceFromTarget);
			Vector3 pos = Target.position - orientation*realDistanceFromTarget+posOffSet;
			CameraTransform.position = pos;
			UpdateRotation();
			// The target's last position is kept, so switching to LockCenter or Fly starts from
			// there.
			TargetPosition=Target.transform.position;
		}
		else
		{
			realDistanceFromTarget = GetComponent<CameraSmooth>().GetValue(realDistanceFromTarget, DistanceFromTarget);
			// Other modes also place by the smoothed distance, so position and tilt ease together.
			Vector3 pos = TargetPosition - orientation*realDistanceFromTarget+posOffSet;
			CameraTransform.position = pos;
			UpdateRotation();
		}
	}

	private void UpdateRotation()
	{
		// Example: min 10, max 15 and real 12.5 give a fraction of 0.5, so the pitch is midway
		// between minXRotation and maxXRotation.
		float range = maxDistanceFromTarget - minDistanceFromTarget;
		float distance = (realDistanceFromTarget - minDistanceFromTarget) / range;
		float angle = (maxXRotation - minXRotation) * distance + minXRotation;
		// Rotates this object's own transform, not CameraTransform, and replaces only the x pitch,
		// keeping yaw and roll.
		Vector3 newRotation = transform.localRotation.eulerAngles;
		newRotation.x = angle;
		Quaternion quaterion = Quaternion.Euler(newRotation);
		transform.localRotation = quaterion;
	}

	void Awake()
	{
		// A CameraSmooth must be on this object. Seeding the smoothed distance here means the
		// first frame does not ease in from zero.
		Smoother = GetComponent<CameraSmooth>();
		GameLog.Log(Smoother.ToString());
		realDistanceFromTarget = DistanceFromTarget;
	}

	public void Init()
	{
		orientation = CameraTransform.forward;
	}

	public	Vector3	posOffSet;

	public bool IsReady = false;
	void Update()
	{
		// The 1103 event fires once, on the first Update.
		if (!IsReady)
		{
			if(transform != null)
			{
				ValnoZa.EventMgr.Instance.TriggerEvent(new ValnoZa.GameEvent(1103,this));
				IsReady = true;
			}
		}
		oldPosition = CameraTransform.position;
		orientation = CameraTransform.forward;
		ScreenWidth  = Screen.width;
		ScreenHeight = Screen.height;
		
		UpdatePosition();
	}

	void FlyCamera()
	{
		mouseX = Input.mousePosition.x;
		mouseY = Input.mousePosition.y;
		
		
		// flyDelta is reset on every call, so the move does not build up. Example: pan (100, 0)
		// with panFactor 0.000001 shifts the focus by -0.0001 on x, with no deltaTime scaling.
		if(pan.magnitude > 0)
		{
			flyDelta.x = 0.0f;
			flyDelta.y = 0.0f;
			flyDelta.z = 0.0f;
			
			Vector2 vec = pan;
			flyDelta.x -= vec.x;
			flyDelta.z -= vec.y;
			
			flyDelta = flyDelta * panFactor;
			TargetPosition += flyDelta;
			
		}
	}

	public	int				ScreenWidth;
	public	int				ScreenHeight;
	public	float			mouseX;
	public	float			mouseY;

	public	void BackCamera()
	{
		// Jumps straight to the full, unsmoothed distance behind TargetPosition instead of easing.
		Vector3 pos = TargetPosition - orientation * DistanceFromTarget+posOffSet;
		CameraTransform.position = pos;
	}
	
}
