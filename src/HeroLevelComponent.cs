/*
 * Holds an experience value and a read-only level. Init, Update and UnInit only defer to the base
 * component, and no event is handled.
 */
using ValnoZa;

public class HeroLevelComponent : ComponentBase, IEventListener
{
	public int exp;
	private int level;

	public HeroLevelComponent ()
	{
	}

	bool IEventListener.HandleEvent (IEvent evt)
	{
		return false;
	}

	public int Level {
		get { return level; }
	}

	public override void Init (AbstractEntity unit)
	{
		base.Init (unit);
	}

	public override void Update ()
	{
		base.Update ();
	}

	public override void UnInit ()
	{
		base.UnInit ();
	}
}
