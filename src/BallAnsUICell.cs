/*
 * One answer cell shows its text as indexStr, a dot, then the answer, and switches among three
 * marker objects. RefreshView hides all three, the error state shows only errorImg, and the
 * correct state shows correctImg and tickImg.
 */
using UnityEngine;
using UnityEngine.UI;

public class BallAnsUICell : MonoBehaviour {
    public string indexStr;

    public Text answerTxt;
    public GameObject correctImg;
    public GameObject errorImg;
    public GameObject tickImg;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void RefreshView(string answerStr)
    {
        answerTxt.text = indexStr + "." + answerStr;
        correctImg.SetActive(false);
        errorImg.SetActive(false);
        tickImg.SetActive(false);
    }

    public void ShowErrorStatus()
    {
        correctImg.SetActive(false);
        errorImg.SetActive(true);
        tickImg.SetActive(false);
    }

    public void ShowCorrectStatus()
    {
        correctImg.SetActive(true);
        errorImg.SetActive(false);
        tickImg.SetActive(true);
    }
}
