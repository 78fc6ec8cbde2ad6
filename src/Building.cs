/*
 * Spawns a placeable object from the prefab for its integer ID on click and hands it to the
 * HomeLandEdit on the scene object named Plane for placement; at one novice guide point it also
 * places, registers and deselects the object at once.
 */
using UnityEngine;

public class Building : MonoBehaviour 
{
	public int ID;
	private HomeLandEdit homelandedit;
	// Use this for initialization
	void Start () 
	{
		homelandedit = GameObject.Find("Plane").GetComponent<HomeLandEdit>();
	}

	public void OnClick()
	{
        // Ignores clicks while another object is still being edited.
        if (GameObject.Find("Plane").GetComponent<HomeLandEdit>().currentEdit != null)
        {
            return;
        }
		string strprefab = "Objects/" + ID.ToString();
        LoadObj(strprefab);
    }
    private void LoadObj(string strname)
    {

        GameObject build;
        var o = Resources.Load(strname);
        if(o!=null)
        {
            build = Instantiate(o as GameObject);
        }
        else
        {
            // Falls back to a fixed default prefab when no resource exists for this ID.
            build = Instantiate(Resources.Load("Objects/102007") as GameObject);
        }
        build.name = ID.ToString();
        // Tenfold on every axis, so a scale of (1, 0.5, 1) becomes (10, 5, 10).
        build.transform.localScale = new Vector3(build.transform.localScale.x * 10, build.transform.localScale.y * 10, build.transform.localScale.z * 10);
		homelandedit.CreateHouse(build,homelandedit.GetHomeItemDistance(ID));
        // At guide point 7030 the object goes to a fixed spot, is put down at height 1.1, is sent
        // to the server with the bag item's object uid and is then deselected.
        if (NoviceGuideManager.Instance.getCurrentPoint() == 7030)
        {
            Vector3 guidePos = new Vector3(52f, 1.1f, 81.7f);
            GameObject.Find("Plane").GetComponent<HomeLandEdit>().currentEdit.transform.position = guidePos;
            GameObject.Find("Plane").GetComponent<HomeLandEdit>().BuildDown(build, 1.1f);
            GameObject.Find("Plane").GetComponent<HomeLandEdit>().NetAddBuilding(BagManager.Instance.GetBagDataById(ID).goodsData.object_uid, guidePos);
            NewHomeLandManager.Instance.lastEdit = build;
            GameObject.Find("Plane").GetComponent<HomeLandEdit>().currentEdit = null;
            GameObject.Find("Plane").GetComponent<HomeLandEdit>().HideItemInfo();
        }
    }
}
