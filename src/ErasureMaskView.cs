/*
 * Covers its own RectTransform with a grid of gray 10x10 UI tiles and hides the tiles that the
 * held left mouse button passes over. Update steps through _tag: the first Update after Start or
 * Reset only advances it, the second builds the grid, and a tag of 100 hides every cached tile.
 * Tiles are reused from _cacheList before new ones are made, and _maskList holds the tiles still
 * showing. Reset empties _maskList, so erasing has nothing to hide until the grid is built again.
 */
using UnityEngine;
using System.Collections.Generic;

public class ErasureMaskView : MonoBehaviour
{
	private const float widthf = 10;
	private const float heightf = 10;
	
	public Camera uiCamera;
	private List<RectTransform> _cacheList;
	private List<RectTransform> _maskList;
	private int _tag;
	
	private void Start()
	{
		_cacheList = new List<RectTransform>();
		_maskList = new List<RectTransform>();
		uiCamera = GlobalVar.uiCamera;
	}
	
	private void Update()
	{
		if (_tag == 0)
		{
			_tag++;
		}
		else if (_tag == 1)
		{
			RectTransform rootRect = GetComponent<RectTransform>();
			
			// Columns use rect.width and rows use sizeDelta.y, each rounded up: a 25x18 rect gives
			// 3 columns and 2 rows, so 6 tiles.
			int col = (int)Mathf.Ceil(rootRect.rect.width / widthf);
			int row = (int)Mathf.Ceil(rootRect.sizeDelta.y / heightf);
			int index = 0;
			int cacheCount = _cacheList.Count;
			for (int j = 0; j < row; ++j)
			{
				for (int i = 0; i < col; ++i)
				{
					if (index < cacheCount)
					{
						// Reused tiles keep the position they were created with. Only their active
						// state changes.
						RectTransform rect = _cacheList[index];
						rect.gameObject.SetActive(true);
						_maskList.Add(rect);
					}
					else
					{
						GameObject maskObj = new GameObject();
						maskObj.name = "Mask" + i + j;
						UnityEngine.UI.Image maskImage = maskObj.AddComponent<UnityEngine.UI.Image>();
						maskImage.color = Color.gray;
						RectTransform rect = maskObj.transform as RectTransform;
						rect.anchorMin = new Vector2(0, 1f);
						rect.anchorMax = new Vector2(0, 1f);
						rect.pivot = new Vector2(0, 1f);
						rect.anchoredPosition = new Vector2(i * widthf, -j * heightf);
						rect.sizeDelta = new Vector2(widthf, heightf);
						rect.SetParent(transform, false);
						_maskList.Add(rect);
						_cacheList.Add(rect);
					}
					index++;
				}
			}
			
			if (index < cacheCount)
			{
				for (int i = index; i < cacheCount; ++i)
				{
					_cacheList[i].gameObject.SetActive(false);
				}
			}
			_tag++;
		}
		else if (_tag == 100)
		{
			foreach (RectTransform rect in _cacheList)
			{
				rect.gameObject.SetActive(false);
			}
		}
		
		if (Input.GetMouseButton(0))
		{
			Vector3 st = uiCamera.ScreenToWorldPoint(Input.mousePosition);
			st.z = 0;
			// The loop iterates over a copy because it removes tiles from _maskList, and removing
			// from a list while iterating over it throws.
			List<RectTransform> tempMaskList = new List<RectTransform>(_maskList.ToArray());
			foreach (RectTransform rect in tempMaskList)
			{
				// Hides tiles whose pivot is within about 0.707 world units of the pointer, since
				// the squared distance must be below 0.5.
				if ((rect.position - st).sqrMagnitude < 0.5f)
				{
					rect.gameObject.SetActive(false);
					_maskList.Remove(rect);
				}
			}
		}
	}
	
	public void Reset(int tag = 0)
	{
		_tag = tag;
		_maskList = new List<RectTransform>();
	}
}
