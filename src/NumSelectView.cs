/*
 * A number stepper whose value is stored only in txt's text. BtnClickHandler decrements for tag 0
 * and increments for any other tag, clamps the result to min and max, and then calls changeHandler
 * if one is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class NumSelectView : MonoBehaviour {

	public Text txt;
	public int min;
	public int max;
	public ChangeCallBack changeHandler;

	public delegate void ChangeCallBack();

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public int Num{
		get{
            // The text is parsed on every read, so it must always hold an integer.
            return int.Parse(txt.text);
        }
    }

	public void BtnClickHandler(int tag){
		int n = int.Parse (txt.text);
		if (tag == 0) {
			n--;
			n = n < min ? min : n;
		} else {
			n++;
			n = n > max ? max : n;
		}
		txt.text = n+"";
		if (changeHandler != null) {
			changeHandler ();
		}
	}
}
