/*
 * Drives a creature model's Animator from its view's state. Each Update sets a walk blend and
 * turns a pending one-shot play state into a trigger, while SetTrigger and PlayAnimation let other
 * code fire triggers directly. Init must run before Update, since it caches the view and the
 * Animator found on its model.
 */
using ValnoZa;
using UnityEngine;

public class AnimationComponent : ComponentBase
{

	protected CreatureView m_object;
	private Animator controller;

	public AnimationComponent ()
	{
	}

	public override void Init (AbstractEntity unit)
	{
		base.Init (unit);
		m_object = unit as CreatureView;
		controller = m_object.ModelInstance.GetComponent<Animator> ();
	}

	public override void Update ()
	{
		base.Update ();

		// Forward is only ever 0 or 1, so any nonzero move direction, however small, plays the
		// full run blend.
		float value = m_object.MoveComp.MoveDirection.magnitude > 0 ? 1 : 0;
		controller.SetFloat ("Forward", value);

		// Each one-shot state goes back to IDLE right after its trigger fires, so one request
		// gives one trigger, and setting the same state again fires it again.
		if (m_object.PlayState == UNIT_BASE_PLAY_STATE.SELECT) {
			controller.SetTrigger ("select");
			m_object.PlayState = UNIT_BASE_PLAY_STATE.IDLE;
		} else if (m_object.PlayState == UNIT_BASE_PLAY_STATE.ATTACK) {
			controller.SetTrigger ("attack");
			m_object.PlayState = UNIT_BASE_PLAY_STATE.IDLE;
		} else if (m_object.PlayState == UNIT_BASE_PLAY_STATE.HIT) {
			controller.SetTrigger ("hit");
			m_object.PlayState = UNIT_BASE_PLAY_STATE.IDLE;
		} else if (m_object.PlayState == UNIT_BASE_PLAY_STATE.DEAD) {
			controller.SetTrigger ("dead");
			m_object.PlayState = UNIT_BASE_PLAY_STATE.IDLE;
		} else if (m_object.PlayState == UNIT_BASE_PLAY_STATE.SKILL101) {
			controller.SetTrigger ("skill101");
			m_object.PlayState = UNIT_BASE_PLAY_STATE.IDLE;
		} else if (m_object.PlayState == UNIT_BASE_PLAY_STATE.SKILL104) {
			controller.SetTrigger ("skill104");
			m_object.PlayState = UNIT_BASE_PLAY_STATE.IDLE;
		}
	}

	public override void UnInit ()
	{
		base.UnInit ();
	}

	public void SetTrigger(string s){
		this.controller.SetTrigger(s);
	}


	public void PlayAnimation (string name, float speed)
	{
		string mes = "PlayAnimation:" + name;
		AnimatorStateInfo stateInfo = controller.GetCurrentAnimatorStateInfo (0);
		// Only layer 0 is checked; if that layer is already in the named state, the trigger is not
		// set again.
		if (!stateInfo.IsName (name)) {
			//Do not trigger condition in the same time, we will receive a exception
			controller.SetTrigger (name);
		}
		if (stateInfo.IsName("attack01")) {
		}
	}

	public void StopAnimations ()
	{
	}
}
