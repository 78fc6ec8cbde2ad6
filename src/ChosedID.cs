/*
 * Holds the AI IDs chosen for a single-player match and draws the list of IDs to pick from. Awake
 * caches the cat and mouse ID lists from DataManager. ShowAllCatID and ShowAllMouseID both go
 * through ShowAllID, which clears IDContainer and creates one IDPrefab per ID. ChosePlayRole reads
 * allChosedID. Nothing in this class adds to that list.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChosedID : MonoBehaviour
{

    public List<uint> allChosedID = new List<uint>();
    public Transform IDContainer;

    public GameObject IDPrefab;

    List<uint> allCatID;
    List<uint> allMouseID;
    void Awake()
    {
        allMouseID = DataManager.Instance.GetAllMouseID();
        allCatID = DataManager.Instance.GetAllCatID();
    }
    /// <summary>
    /// 显示所有的猫ID
    /// </summary>
    public void ShowAllCatID()
    {
        ShowAllID(allCatID);
    }
    /// <summary>
    /// 显示所有的老鼠ID
    /// </summary>
    public void ShowAllMouseID()
    {
        ShowAllID(allMouseID);
    }


    private void ShowAllID(List<uint> IDs)
    {
        // Destroy takes effect at the end of the frame, so the old entries stay under IDContainer
        // until then, alongside the new ones.
        foreach(Transform item in IDContainer)
        {
            Destroy(item.gameObject);
        }
        foreach (uint item in IDs)
        {
            GameObject temp = Instantiate(IDPrefab);
            temp.transform.SetParent(IDContainer);
            // SetParent keeps the world scale by default, which changes the local scale. Resetting
            // it to one undoes that change.
            temp.transform.localScale = Vector3.one;
            temp.GetComponent<ID>().SetID(item);
        }
    }

  

  
}
