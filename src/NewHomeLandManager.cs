/*
 * Lazily created singleton holding home-land state. Setup fills the player's building list and
 * map, prosperity and flower values, and GetListFriend fills the same values for a visited friend.
 * It also keeps scene object references and sends the request to visit a friend's home.
 */
using System.Collections.Generic;
using UnityEngine;
using torvatra;

public class NewHomeLandManager {
	
	#region 
	
	private static NewHomeLandManager _instance = null;
	
	public static NewHomeLandManager Instance
	{
		get{
			if(_instance == null )
			{
				_instance = new NewHomeLandManager ();
			}
			return _instance;
		}
	}
	#endregion
	
	public List<ClientObjectData> _homelandList;

	public List<ClientObjectData> _homelandListFriend;

	public GameObject lastEdit ;

	public int index;

	public GameObject HomeLandObj;

	public GameObject FingerGestureControll;

	public bool isFirst= true;

	public bool isRefreshItem;

	private NewHomeLandManager(){

	}


	public void CleanHomeLandObj()
	{
		// Destroy takes effect at the end of the frame, so childCount stays the same during the
		// loop and every child gets removed.
		for(int i=0;i<HomeLandObj.transform.childCount;i++)
		{
			GameObject _Obj = HomeLandObj.transform.GetChild(i).gameObject;
			GameObject.Destroy(_Obj);
		}
	}

	public int mapid;

	public int prosperity;

	public int flower;

	public void Setup(ClientHomeData _list)
	{
		_homelandList = new List<ClientObjectData>();
		// The packet's list itself is kept, so the empty list made on the previous line is
		// discarded.
		_homelandList = _list.homeBuildData;
		// Found by the name "HomeLand". HomeLandFriend.Back and CleanHomeLandObj use this
		// reference.
		HomeLandObj= GameObject.Find ("HomeLand");

		mapid = _list.mapid;
		prosperity = _list.prosperity;
		flower = _list.flower;
	}

	#region

	public int mapidfriend;
	public int prosperityfriend;
	public int flowerfriend;

	public ulong friendUID;

	public bool isFirstGetPreBuild = true;
	public void GetListFriend(ClientHomeData _list)
	{
		_homelandListFriend = new List<ClientObjectData>();
		_homelandListFriend.Clear ();
		// A null building list leaves an empty list, so HomeLandFriend can iterate it without a
		// null check.
		if(_list.homeBuildData != null)
		{
			_homelandListFriend = _list.homeBuildData;
		}
		
		mapidfriend = _list.mapid;
		prosperityfriend = _list.prosperity;
		flowerfriend = _list.flower;
	}
	#endregion

	public ulong OtherPlayerUID;
	public void NetGotoFriend(ulong uid)
	{
		// Only sends the visit request. It stores neither the uid nor any state here.
		ReqVisitFriendHome _reqvisitehomeland = new ReqVisitFriendHome ();
		_reqvisitehomeland.uidFriend = uid;
		NetEngine.Instance.SendMsg (((ushort)ClientCmd.CMD_REQ_VISIT_FRIENDHOME),_reqvisitehomeland);
	}
	
}
