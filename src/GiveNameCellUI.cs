/*
 * Friend row in the gift list: setData stores the friend and shows its name, and onClick hands
 * that friend to the GiveUI on giveUI.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;
public class GiveNameCellUI : MonoBehaviour
{
	private FriendInfo _friendInfo;
    public Text name; 
    public Transform giveUI;

    void Start ()
    {
    }
	public void setData(FriendInfo friendInfo)
	{
		_friendInfo = friendInfo;
		name.text = friendInfo.ActorName;
	} 
	public void onClick()
	{
        giveUI.GetComponent<GiveUI>().selectFriend(_friendInfo);
	}
}
