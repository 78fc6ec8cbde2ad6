//每个操作角色将自身的信息和自身身上的组件都在这里逻辑化
using ValnoZa;
using ProtoBuf;
using UnityEngine;

public class PlayerUnit : DmObject
{
	public string playerName;
	public string titleName;
	public int vipnum;
	public GameObject nameObj;

	public float move_speed;
	public Vector3 namePos = new Vector3 (0, 1, 0);

	public RolePlay Role;

	public bool IsReady;
	public bool Is3DModel;

	/// <summary>
	/// Start fires 100001 and the first Update fires 100002; components such as MoveControllerOther
	/// listen for these to learn when the player exists and when it is ready.
	/// </summary>
	void Start ()
	{
		TriggerEvent (new GameEvent (100001, this));
	}
	
	public override void DmInit ()
	{
		base.DmInit ();
		m_viewType = DmViewType.DVT_Creature;
	}
	
	public virtual void Update ()
	{
		if (!IsReady) {
			if (transform != null) {
				// IsReady makes the ready event fire only once per unit.
				TriggerEvent (new GameEvent (100002, this));
				IsReady = true;
			}
		}
	}

    public override void DmStart()
    {
        base.DmStart();
        // Every player gets a CommonPropProcessComponent to hold its health.
        CommonPropProcessComponent processor = new CommonPropProcessComponent();
        this.AddComponent(processor);
    }

    public override void DmDestroy()
    {
        base.DmDestroy();

		// The name label is destroyed here only for players that are not 3D models.
		if (!Is3DModel)
			Destroy (nameObj);
    }

    public void CreateName (int type = 0, bool isOnline = false)
    {
		nameObj = ClientTool.load ("Prefabs/Common/PlayerName") as GameObject;
		nameObj.transform.SetParent (GlobalVar.nameLayer.transform);
		// SetParent keeps the world scale, so the local scale is reset to one under the name
		// layer.
		nameObj.transform.localScale = Vector3.one;
		PlayerName playerName = nameObj.GetComponent<PlayerName> ();
		playerName.Init (Role, this.playerName, this.titleName, vipnum, transform, namePos, type);

		if (isOnline) {
			// Labels of online players are also tracked in OtherManager's list.
			OtherManager.Instance.OtherOnLineNames.Add (nameObj);
		}
    }

    public void ShowName (bool isShow)
	{
		nameObj.SetActive (isShow);
	}

	public void ShowNameMesh (bool showMesh, bool showName = true)
	{
		nameObj.SetActive (showName);
		((CreatureView)m_view).modelMesh.SetActive (showMesh);
	}

	public bool IsSameTeam {
		get {
			CarbonData data = GameCarbonState.Instance.carbonData;
			// Compares this unit's role with the role of the local player, looked up by uidMySelf
			// in the carbon data.
			return data.allPlayer [data.uidMySelf].Role == Role;
		}
	}
}
