/*
 * Shows a friend's home land. Start registers for thumbs-up responses, shows the friend's flower
 * count, places each stored building of the friend, and then instantiates the home scene behind a
 * loading prefab. AdmireFriend sends a thumbs-up for NewHomeLandManager.friendUID. A success reply
 * increments the local count and plays a flower effect, while other reply codes only log. The
 * response receiver is removed in OnDestroy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using torvatra;

public class HomeLandFriend : MonoBehaviour,IPacketReceiver 
{
	public Text admireText;
	GameObject transScene;
	int mapdistnce;
	public List<ClientObjectData> _homelandList;
	int mapsingaldistance=5;
	int admireNum;

	void IPacketReceiver.onPacketArrived(ClientCmd cmd, Packet packet) {

		switch(cmd)
		{
		case ClientCmd.CMD_RES_THUMPUP_FRIEND:
		{
			ResThumpUpFriend thumpupfriend = packet.readPBBody<ResThumpUpFriend>();

			// A return code of 0 is success. Only that case changes the count.
			if((int)thumpupfriend.iRet == 0)
			{
				admireNum++;
				SetAdmireNum(admireNum);
				LoadFlowerEffect();
			}
			else if(thumpupfriend.iRet == ResThumpUpFriend.enRetCode.enRetCode_Fail)
			{
				Debug.Log("失败了");
			}
			else if(thumpupfriend.iRet == ResThumpUpFriend.enRetCode.enRetCode_FailHaveThumpUp)
			{
				Debug.Log("已点赞了");
			}
			else if(thumpupfriend.iRet == ResThumpUpFriend.enRetCode.enRetCode_FailNoFriend)
			{
				Debug.Log("你不是他的朋友");
			}
			
			break;
		}
		}
	}


	// Use this for initialization
	void Start () 
	{
		// 280 divided by a 5-unit cell gives 56 cells, with half (28) used as the offset for the
		// map center.
		mapdistnce = 280/mapsingaldistance;

		AddNetObject();

		SetAdmireNum(NewHomeLandManager.Instance.flowerfriend);

		// GetPreBuild reads this list, so NewHomeLandManager must have filled the friend list
		// (GetListFriend) before Start runs.
		_homelandList = NewHomeLandManager.Instance._homelandListFriend;

		GetPreBuild();

		init ();
	}
	
	public void init()
	{
		this.transScene = ClientTool.load("Prefabs/PublicPrefabs/LoadingPrefabs", GlobalVar.center);
		this.SceneLoad();
	}
	
	void SceneLoad()
	{
		GameObject a;
		a = Instantiate(Resources.Load("Scenes/homelandscene")) as GameObject;
		a.transform.position = new Vector3(0f, 0f, 0f);
		a.transform.eulerAngles = new Vector3(0f, 0f, 0f);
		a.transform.localScale = new Vector3(10f, 10f, 10f);

		// The loading prefab is removed as soon as the scene is instantiated, because the load
		// above is synchronous.
		Destroy(this.transScene);
		QualityManager.RecycleAssetBundle("Scenes/homelandscene", false);
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
		
	}

	void AddNetObject()
	{
		NetEngine netEngine = NetEngine.Instance;
		netEngine.addPacketReceiver(ClientCmd.CMD_RES_THUMPUP_FRIEND, this);
	}  
	
	
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	void GetPreBuild()
	{
		for(int i=0;i<_homelandList.Count;i++)
		{
			ClientObjectData objectdata = _homelandList[i];
			CreatePreHouse(objectdata.ObjectID,new Vector3(objectdata.position.x,objectdata.position.y,objectdata.position.z),objectdata.uidObject);
		}
	}

	public void CreatePreHouse(int ID2 , Vector3 pos2  , ulong index2)
	{
		// Snaps to the 5-unit grid by integer division, which truncates toward zero. For x = 12.7,
		// (int)12 / 5 = 2, plus 28 gives 30, so the new x is (30 - 28) * 5 = 10. For x = -12.7 the
		// result is -10.
		int getposx = (int)pos2.x / mapsingaldistance + mapdistnce/2;
		int getposz = (int)pos2.z / mapsingaldistance + mapdistnce/2;

		Vector3 newpos = new Vector3((getposx-mapdistnce/2)*mapsingaldistance,pos2.y,(getposz-mapdistnce/2)*mapsingaldistance);
		
		// The list layout is id, x, y, z, object uid. LoadObj reads indices 1 to 4.
		ArrayList list = new ArrayList();
		list.Add(ID2);
		list.Add(newpos.x);
		list.Add(newpos.y);
		list.Add(newpos.z);
		list.Add(index2);
		string strname = "Objects/" + ID2.ToString();
		LoadObj(strname,list);
	}

	/// <summary>
	/// Reactivates the gesture controller, hides the shared home-land root and switches to the
	/// main-city state.
	/// </summary>
	public void Back(){
		NewHomeLandManager.Instance.FingerGestureControll.SetActive (true);
		NewHomeLandManager.Instance.HomeLandObj.SetActive (false);
		GameStateManager.Instance.GotoState(torvatra.GAME_STATE_TYPE.GameState_MainCity,true);
	}
	#region 
	void LoadObj(string strname,ArrayList list){
		GameObject _Obj;
		UnityEngine.Object o = Resources.Load (strname);
		if (o != null)
		{
			_Obj = Instantiate (o) as GameObject;
		}
		else
		{
			// Falls back to a fixed prefab when no resource exists for the object's id.
			_Obj = Instantiate (Resources.Load("Objects/102007")) as GameObject;
		}
		// Scales by 10, the same factor SceneLoad gives the scene root.
		_Obj.transform.localScale = new Vector3(_Obj.transform.localScale.x*10,_Obj.transform.localScale.y*10,_Obj.transform.localScale.z*10);
		_Obj.SetActive (true);
		_Obj.transform.position = new Vector3 (float.Parse (list[1].ToString ()), float.Parse (list[2].ToString ()),float.Parse ( list[3].ToString ()));
		// The object is named by its uid, so it can be found by that id later.
		_Obj.name = list [4].ToString ();
	}

	#endregion
	public void SetAdmireNum(int num)
	{
		admireText.text = num.ToString();
		admireNum = num;
	}

	public void AdmireFriend()
	{
		ReqThumpUpFriend _reqthumpupfriend = new ReqThumpUpFriend();
		_reqthumpupfriend.uidFriend=NewHomeLandManager.Instance.friendUID;
		NetEngine.Instance.SendMsg(((ushort)ClientCmd.CMD_REQ_THUMPUP_FRIEND),_reqthumpupfriend);
	}

	public void LoadFlowerEffect()
	{
		GameObject _Obj = Instantiate (Resources.Load("Prefabs/Effects/effect_flower")) as GameObject;

		// The effect is parented to the object named "Canvas_GO", which must exist in the scene.
		_Obj.transform.SetParent(GameObject.Find("Canvas_GO").transform);
		_Obj.transform.localScale = new Vector3(74f,74f,74f);

	}

	void OnDestroy()
	{
		NetEngine netEngine = NetEngine.Instance;
		netEngine.removePacketReceiver(ClientCmd.CMD_RES_THUMPUP_FRIEND, this);
	}
}
