/*
 * Keeps a unit's maximum health, current health and a death flag, along with a fixed move speed of
 * 2 and a percentage roll helper. Damage clamps health at zero and sets the death flag, and
 * healing clamps it at the maximum.
 */
using System;
using ValnoZa;
using UnityEngine;
using torvatra;

public class CommonPropProcessComponent : ComponentBase, IEventListener
{
	private HeroFightInfo _heroInfo;

	public string Name;
	protected int _CRI_ADD;
	protected float health = 100;
	protected float currentHealth;

	protected bool isDeath;

	public int nMoveStep = 2;


	public CommonPropProcessComponent()
	{
	}

	public float Move_Speed
	{
		get { return 2; }
	}

	protected bool Lottery(int rate)
	{
		int rev = rate;
		// Range(1, 100) on ints gives 1 to 99, so a rate of 30 passes on 30 of 99 values, and any
		// rate of 99 or more always passes.
		int judge = UnityEngine.Random.Range(1, 100);
		if (judge <= rev)
			return true;

		return false;
	}

	public override void Init(AbstractEntity unit)
	{
		base.Init(unit);
	}
	
	public override void Update()
	{		
	}

    public bool HandleEvent(IEvent evt)
    {
        return false;
    }

	public override void UnInit()
	{
	}

	//Pubic API,用于属性计算
	public void setMaxHealth(float max_health)
	{
		this.health = max_health;
	}

	public float getMaxHealth()
	{
		return health;
	}
	
	
	public void SubHealth(float d)
	{
		// Damage is truncated before it is subtracted: 2.7 removes 2.
		currentHealth -= (int)d;
		if (currentHealth <= 0)
		{
			// Once set, isDeath is not cleared by RecoverHealth.
			isDeath = true;
			currentHealth = 0;
		}
	}

	public void RecoverHealth(float h)
	{
		currentHealth += h;
		currentHealth = currentHealth > health ? health : currentHealth;
	}

	public float getCurrentHealth()
	{
		return currentHealth;
	}

	public float restHealthRatio()
	{
		// For example, 25 of 100 gives 0.25.
		return currentHealth / health;
	}

	public bool IsDeath()
	{
		return isDeath;
	}
}
