/*
 * Scene object entity that adds template, class-type and data fields to DmObject; DmInit only
 * calls the base.
 */
using ValnoZa;
using SLua;

/// <summary>
/// 场景中的物体
/// </summary>
public class SceneObject : DmObject
{
    public uint ObjectTemplateID;
    public int ClassType;


    protected DmObjectStaticInfo LogicData;
    protected DmObjectData Data;

    public SceneObject() { }

    public override void DmInit()
    {
        base.DmInit();
    }
}
