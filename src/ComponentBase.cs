using ValnoZa;
using SLua;

/// <summary>
/// Unit组件基类
/// </summary>
public class ComponentBase
{
    /// <summary>
    /// Set by Init; stays null until the component is added to an entity.
    /// </summary>
    public AbstractEntity m_object;
    public ComponentBase()
    {
    }

	/// <summary>
	/// Inits the specified unit.初始化组件同时和Unit绑定
	/// </summary>
	/// <param name="unit">Unit.</param>
    public virtual void Init(AbstractEntity unit)
    {
        m_object = unit;
    }

	/// <summary>
	/// 当属性组件正常工作的条件的所有组件已启用时执行。在Unit根实体的EntityStart()中统一启动所有组件
	/// </summary>
    public virtual void OnUnitStart()
    {
        
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Called both on removal and on entity Destroy, so overrides should tolerate being called
    /// twice.
    /// </summary>
    public virtual void UnInit()
    {
        
    }

}
