/*
 * Drives a loading bar from the static curLoadSize and maxLoadSize fields. Every frame the image
 * fill is set to their ratio. The text shows the load message, with "cur KB/max KB" appended when
 * SetLoadInfo turned that on.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingBar : MonoBehaviour {

	Image _image;
	Text _text;
	string loadInfo = "正在加载游戏配置...";
	bool ShowLoadSize = false;

	public Transform loadingScreen;

	public static float curLoadSize;
	public static float maxLoadSize;

	void Start () {
		_image = GetComponent<Image>();
		_text = GetComponentInChildren<Text> ();
		_image.fillAmount = 0;
	}
	
	void Update () {
		this.SetImageFillAmount(curLoadSize/maxLoadSize);
		showLoadInfo ();
		this.FinishLoad ();
	}


	public bool FinishLoad(){
		// Only an exactly full fill counts as finished.
		if (_image.fillAmount == 1)
			return true;
		return false;
	}

	public void SetImageFillAmount(float fillAmout){
		_image.fillAmount = fillAmout;
	}

	public void SetLoadInfo(string info,bool show){
		loadInfo = info;
		ShowLoadSize = show;
	}

	void showLoadInfo(){
		if (ShowLoadSize) {
			_text.text = loadInfo + curLoadSize.ToString () + "KB/" + maxLoadSize.ToString () + "KB";
		} else {
			_text.text = loadInfo;
	
		}
	}

	public void showLoadingScreen(bool b){
		loadingScreen.gameObject.SetActive (b);
	}
}
