/*
 * Button handler that plays a click sound and requests the previous set of auction data from
 * AuctionManager.
 */
using UnityEngine;

public class AuctionCellPriviousUI : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void onClickPrivious()
	{
		AudioManager.Instance.playMusicByID(52);
		AuctionManager.Instance.reqPriviousData();
	}
}
