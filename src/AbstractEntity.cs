/*
 * Holds an ordered list of ComponentBase objects and runs their lifecycle. AddComponent stores a
 * component and binds it to the entity through Init. EntityStart calls OnUnitStart on each
 * component, EntityUpdate calls Update on each, and Destroy calls UnInit on each. The typed
 * properties and GetUnitComponent find a component by type with a linear scan. Awake and OnDestroy
 * only forward to the virtual DmInit and DmDestroy hooks that subclasses override.
 */
using ValnoZa;
using System.Collections;

public class AbstractEntity:AbastractComponent
{
    /// <summary>
    /// Components in insertion order; start, update and uninit all walk the list in that order.
    /// </summary>
    private ArrayList componentList = new ArrayList();

    /// <summary>
    /// Each typed accessor scans the list again on every call and yields null when that component
    /// type is absent.
    /// </summary>
    public AnimationComponent AnimationComp
    {
        get{
            return GetUnitComponent<AnimationComponent>();
        }

    }

    public CommonPropProcessComponent CommonPropertyComp
    {
        get
        {
            return GetUnitComponent<CommonPropProcessComponent>();
        }
    }

    public HeroControlComponent HeroControlComp
    {
        get
        {
            return GetUnitComponent<HeroControlComponent>();
        }
    }

    public HeroLevelComponent HeroLevelComp
    {
        get
        {
            return GetUnitComponent<HeroLevelComponent>();
        }
    }

    public MoveComponent MoveComp
    {
        get
        {
            return GetUnitComponent<MoveComponent>();
        }
    }

    public StateComponent StateComp
    {
        get
        {
            return GetUnitComponent<StateComponent>();
        }
    }

    public PathfindingComponent PathfindingComp
    {
        get
        {
            return GetUnitComponent<PathfindingComponent>();
        }
    }

    public AbstractEntity()
	{

	}
		
	//***************************************************************//
	// Event Method
	//***************************************************************//

    private void Awake()
    {
        DmInit();
    }

    private void OnDestroy()
    {
        DmDestroy();
    }

    public virtual void DmInit()
	{
        
	}

    public virtual void DmDestroy()
    {

    }

	public virtual void EntityUpdate()
	{
	    UpdateComponent();
	}

	// 在所有Unit都初始化完成以后，启动所有组件
	public virtual void EntityStart()
	{
	    foreach (ComponentBase unitComponent in componentList)
	    {
	        unitComponent.OnUnitStart();
	    }
	}


	/// <summary>
	/// Only uninitialises the components; they stay in the list afterwards.
	/// </summary>
	public virtual void Destroy()
	{
		UnInitComponents();
	}

    /// <summary>
    /// 动态添加组件，如果此时组件的OnUnitStart已经被调用则不会再执行
    /// </summary>
    /// <param name="unitComponent"></param>
    public void AddComponent(ComponentBase unitComponent)
    {
        // The component is listed before Init runs, so lookups made inside Init already find it.
        componentList.Add(unitComponent);
        unitComponent.Init(this);
    }

    /// <summary>
    /// 动态删除组件
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public void RemoveComponent<T>() where T : ComponentBase
    {
        ComponentBase removeComponent = null;
        // The scan does not stop at the first hit, so with several components of type T the last
        // one is uninitialised and removed, and the others stay.
        foreach (ComponentBase componentBase in componentList)
        {
            if (componentBase is T)
            {
                removeComponent = componentBase;
            }
        }

        if (removeComponent != null)
        {
            removeComponent.UnInit();
            componentList.Remove(removeComponent);
        }
    }

	/// <summary>
	/// Components must not be added or removed from inside their Update, since changing an
	/// ArrayList during foreach makes its enumerator throw.
	/// </summary>
	protected void UpdateComponent()
	{

	    foreach (ComponentBase unitComponent in componentList)
	    {
	        unitComponent.Update();
	    }

	}

	protected void UnInitComponents()
	{
	    foreach (ComponentBase unitComponent in componentList)
	    {
	        unitComponent.UnInit();
	    }
	}

	/// <summary>
	/// 组件获取接口
	/// </summary>
	public T GetUnitComponent<T>() where T:ComponentBase
	{
	    foreach (ComponentBase unitComponent in componentList)
	    {
            // The is test also matches subclasses of T, and the first match in insertion order is
            // returned.
            if (unitComponent is T)
            {
                return (T) unitComponent;
            }
	    }
	    return null;
	}

    public virtual void OnTimer()
    {
    }
}
