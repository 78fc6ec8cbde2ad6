/*
 * Runs the loading screen: Awake registers the static instance and shows a random tip, setProgress
 * moves the slider, and after three seconds the component destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneLoading : MonoBehaviour
{
	public static SceneLoading Ins;
    public Slider slider;
	float loadingtime = 0;
	public Text loadingTip;
	// Use this for initialization
	void Awake ()
	{
		Ins = this;
		GetLoadingTip ();
	}

	public void setProgress (float progress)
	{
		slider.value = progress;
	}

	public void GetLoadingTip()
	{
		// Integer Random.Range excludes the upper bound, so ids 1 to 18 are drawn.
		int tipType = Random.Range(1,19);
		var temp = DataManager.Instance.ReadOneDataConfig<rallavio.STATIC_LOADING_INFO_ARRAY>("rallavio_loading");
		foreach (rallavio.STATIC_LOADING_INFO item in temp.items)
		{
			if(item.id == tipType)
			{
				loadingTip.text = item.content;
			}
		}
	}
    
	// Update is called once per frame
	void Update ()
	{
		loadingtime += Time.deltaTime;
		if (loadingtime >= 3) {
			Destroy (this);
		}
	}
}
