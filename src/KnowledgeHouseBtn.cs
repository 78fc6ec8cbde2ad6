using UnityEngine;
using rallavio;
using UnityEngine.UI;

/// <summary>
/// Entry button for the knowledge house; prepares manager data when it starts.
/// </summary>
public class KnowledgeHouseBtn : MonoBehaviour 
{
    public Transform MainViewPrefab;

	// Use this for initialization
	void Start () 
    {
        KnowledgeHouseManager.Instance.Setup();
	}
	
	// Update is called once per frame
	void Update () 
    {
        
	}

    public void OpenMainView()
    {
        UIManager.Instance.push("KnowledgeHouse", "Prefabs/ModulePrefabs/KnowledgeHouse/KnowledgeHouseMainView", null);
    }
}
