/*
 * Reads player input for a hero. Attack and jump presses are latched through properties that clear
 * when read, and each Update turns an attack press into a short attack window counted down by
 * frame time. Input is ignored while switched off through Enable, and click-to-move ray casting
 * runs only in the CLICKMOVE input mode.
 */
using DG.Tweening;
using ValnoZa;
using UnityEngine;

public class HeroControlComponent : ComponentBase
{
	private Vector3 m_targetPos;
	private NavMeshAgent m_agent;
	private bool attackButton;
	private float interval;
	private bool jumpButton;
	public float INTERVALTIME = 0.75f;
	private bool enable = true;

	private string m_groundMaskName = "Ground";

	public HeroControlComponent ()
	{
		
	}

	public bool AttackPress {
		get {
			// Reading returns the latched press and clears it, so only the first reader of each
			// press sees true.
			bool press = attackButton;
			attackButton = false;
			return press;
		}
		set { attackButton = value; }
	}

	public bool Attack {
		get { return interval > 0.0f; }
	}

	public bool JumpPress {
		get {
			bool press = jumpButton;
			jumpButton = false;
			return press;
		}
		set { jumpButton = value; }
	}

	public override void Init (AbstractEntity unit)
	{
		base.Init (unit);
		m_agent = m_object.GetComponent<NavMeshAgent> ();

	}

	public void Enable (bool enableInput)
	{
		enable = enableInput;
	}

	protected void moveByClick ()
	{
		if (Input.GetMouseButtonDown (1)) {
			Vector3 mousePostion = Input.mousePosition;
			Ray ray = Camera.main.ScreenPointToRay (mousePostion);  
			RaycastHit hitInfo;  
			int groundLayer = LayerMask.NameToLayer (m_groundMaskName);
			// Shifts 1 by the layer index to build a one-layer mask; layer 8 gives 256.
			LayerMask groundMask = (LayerMask)(1 << groundLayer);

			// Casts up to 1000 units and hits only the ground layer.
			bool isRayCast = Physics.Raycast (ray, out hitInfo, 1000, groundMask.value);  
			if (isRayCast) {
			}
		}

		if (Input.GetMouseButtonUp (0)) {
		}
	}

	protected void UpdateAttackInput ()
	{
		if (AttackPress) {
			// A press restarts the window at 0.75 seconds, which is about 45 frames at 60 frames
			// per second. Attack stays true until the window drops to zero or below.
			interval = INTERVALTIME;
		} else if (interval > 0.0f) {
			interval -= Time.deltaTime;
		}
	}

	public override void Update ()
	{
		if (!enable) {
			return;
		}

		if (GameSetting.Instance.inputMode == GameSetting.INPUT_MODE.CLICKMOVE) {
			moveByClick ();
		} else {
			
		}
		UpdateAttackInput ();
	}

	public override void UnInit ()
	{
	}

	private void ChangeTargetDirection (Vector3 targetDir)
	{
		targetDir.y = 0;
	}

}
