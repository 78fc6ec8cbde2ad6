/*
 * Marks a spot where a mouse can hide and answers whether it can be used now. IsVisible reports
 * whether any cat is within 6 units, canHide rejects the point when any modelable incident is
 * within 4 units, and IsOccupy together with hideObject records which mouse is there; MouseAI sets
 * and clears these. Start caches the cat and incident lists and clears the occupancy.
 */
using UnityEngine;
using System.Collections.Generic;

public class HidePoint : MonoBehaviour {

    public Transform hideObject;    //藏在的本体
    private bool _is_occupy;
    private bool _is_visible;   //是否在视线内
    List<PlayerUnit> cats = new List<PlayerUnit>();
    List<IncidentControlBase> allModelable = new List<IncidentControlBase>();

    public void Start()
    {
        cats = GameCarbonState.Instance.carbonData.catPlayer;
        allModelable = SceneIncidentManager.Instance.ModelableIncidentList;
        IsOccupy = false;
        setHideObject(null);
    }

    public bool IsVisible()
    {
        bool isVisible = false;
        foreach (var c in cats)
        {
            // Strictly closer than 6 units counts as seen; the check returns on the first cat that
            // matches.
            if (Vector3.Distance(c.transform.position, transform.position) < 6)
            {
                return isVisible = true;
            }
        }
        return isVisible;
    }

    public bool canHide()
    {
        bool canHide = true;
        if (allModelable == null)
        {
            allModelable = SceneIncidentManager.Instance.ModelableIncidentList;
        }
        foreach (var c in SceneIncidentManager.Instance.ModelableIncidentList)
        {
            // A point closer than 4 units to any modelable incident is refused.
            if (Vector3.Distance(c.transform.position, transform.position) < 4)
            {
                return canHide = false;
            }
        }
        return canHide;
    }

	public bool IsOccupy	//是否已有老鼠隐藏
	{
		get
		{
			return _is_occupy;
		}
		set
		{
			_is_occupy = value;
		}
	}

    public void setHideObject(Transform t)      //设置要遮挡的物体
    {
        hideObject = t;
    }

    /// <summary>
    /// Unity calls these when the object's renderer becomes visible or invisible to a camera; they
    /// keep _is_visible in step.
    /// </summary>
    void OnBecameVisible()
    {
        _is_visible = true;
    }
	void OnBecameInvisible()
	{
		_is_visible = false;
	}

}
