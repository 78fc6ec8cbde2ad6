/*
 * Lazily created singleton that keeps scene units in a table keyed by UID and instantiates
 * scene-object prefabs from static data. Update advances every unit through EntityUpdate and then
 * runs the removals queued by RemoveUnit. These removals destroy each unit's components and its
 * GameObject. Queuing removals means the table is only changed after the update loop has finished
 * enumerating it.
 */
using UnityEngine;
using System.Collections;


public  class DmObjectManager {
    protected GameObject unitRoot;
    protected Hashtable unitTable = new Hashtable();
    /// <summary>
    /// IDs queued by RemoveUnit, processed and then cleared at the end of Update.
    /// </summary>
    protected ArrayList unitRemoveList = new ArrayList();

    protected string unitRootName = string.Empty;

    private DmObjectManager() { }
    private static DmObjectManager instance = null;
    public static DmObjectManager Instance {
        get {
            if (instance == null) {
                instance = new DmObjectManager();
            }
            return instance;
        }
    }

    public Transform UnitRootTransform
    {
        get
        {
            if (unitRoot != null)
            {
                return unitRoot.transform;
            }
            return null;
        }
    }

    /// <summary>
    /// Resolves the static info for data.objectID and stores it on data before loading, because
    /// ObjectLoad reads the prefab name from it. The object is not registered in unitTable here.
    /// </summary>
    public void createSceneObject(DmObjectData data)
    {
        int objectId = data.objectID;

        DmObjectStaticInfo info = DataManager.Instance.GetObjectInfoByID(objectId);
        data.info = info;
        ObjectLoad(data);
    }

    //加载并实例化模型资源
    private void ObjectLoad(DmObjectData data) {
        // Loads the prefab from the Resources folder Objects by prefab_name, then places it at
        // data.position. LookRotation treats data.rotation as a forward direction, not as angles.
        GameObject objectPrefab = GameObject.Instantiate(Resources.Load("Objects/" + data.info.prefab_name) as GameObject) as GameObject;
        objectPrefab.transform.position = data.position;
        objectPrefab.transform.rotation = Quaternion.LookRotation(data.rotation);
    }

    //预加载模型资源后，回调的处理函数
    private void PrefabLoadComplete(LoadParam param) {
        // Reads the same DmObjectData from the load parameter and instantiates the asset named
        // prefab_name from the loaded bundle, placed as in ObjectLoad.
        DmObjectData data = param.param as DmObjectData;
        GameObject unitPrefab = param.assetbundle.LoadAsset(data.info.prefab_name) as GameObject;
        GameObject objectPrefab = GameObject.Instantiate(unitPrefab) as GameObject;
        objectPrefab.transform.position = data.position;
        objectPrefab.transform.rotation = Quaternion.LookRotation(data.rotation);
    }


    public virtual void AddUnit(DmObject unit) {
        // Hashtable.Add throws ArgumentException when a unit with the same UID is already
        // registered.
        unitTable.Add(unit.UID, unit);
    }

    public void RemoveUnit(ulong ID)
    {
        // Removal is deferred to Update, so unitTable never changes while Update is enumerating
        // it.
        unitRemoveList.Add(ID);
    }

    public DmObject GetUnit(ulong ID) {
        if (unitTable.Contains(ID)) {
            return unitTable[ID] as DmObject;
        }
        return null;
    }

    public Hashtable GetAllUnits()
    {
        // Returns the live table, not a copy, so changes made through it affect the manager
        // directly.
        return unitTable;
    }

    public void OnDestroy()
    {
        // Clears the table without calling Destroy on the units, and detaches the root's children
        // instead of destroying them.
        unitTable.Clear();
        unitRoot.transform.DetachChildren();
    }

    public virtual void Start() {
    }

    public virtual void Update() {
        // Every registered unit is updated first, so a unit queued for removal still gets this
        // frame's update.
        foreach (DictionaryEntry entry in unitTable)
        {
            DmObject unit = entry.Value as DmObject;
            unit.EntityUpdate();
        }

        foreach (ulong removeUnitId in unitRemoveList)
        {
            // IDs not in the table are skipped, including a repeated ID already removed earlier in
            // this pass. For each found unit, its components are uninitialised, it leaves the
            // table, and its GameObject is destroyed.
            if(unitTable.Contains(removeUnitId))
            {
                DmObject unit = unitTable[removeUnitId] as DmObject;
                unit.Destroy();
                unitTable.Remove(removeUnitId);
                Object.DestroyObject(unit.gameObject);
            }
        }

        unitRemoveList.Clear();
    }
}
