/*
 * Lets the input field's number be used as an equipment id to put on or take off the Suit on the
 * object tagged "Player". Both button handlers trim the text and parse it as an integer. Empty
 * text, a missing Suit or non-numeric text makes the click do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeEquipPanel : MonoBehaviour
{

	public Suit targetPalyer;

	public InputField input;

	// Use this for initialization
	void Start()
	{

		// The target is resolved once at start, so a player spawned later is not picked up.
		targetPalyer = GameObject.FindGameObjectWithTag("Player").GetComponent<Suit>();
		
	}

	public void TunOn()
	{
		if (string.IsNullOrEmpty(input.text.Trim()))
		{
			return;
		}
		if (targetPalyer == null)
		{
			return;
		}
		int equipID;
		// Text such as "12a" or a value outside the int range fails TryParse and is ignored.
		bool isScuess = int.TryParse(input.text.Trim(),out equipID);

		if (isScuess)
		{
			targetPalyer.PutOn(equipID);
		}

	}

	public void TakeOff()
	{
		if (string.IsNullOrEmpty(input.text.Trim()))
		{
			return;
		}
		if (targetPalyer == null)
		{
			return;
		}
		int equipID;
		bool isScuess = int.TryParse(input.text.Trim(), out equipID);

		if (isScuess)
		{
			targetPalyer.TakeOff(equipID);
		}
	}
}
