/*
 * Button handler that plays a click sound and requests the next set of auction data from
 * AuctionManager.
 */
using UnityEngine;

public class AuctionCellNext : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void onClickNext()
	{
		AudioManager.Instance.playMusicByID(52);
		AuctionManager.Instance.reqNextData();
	}
}
