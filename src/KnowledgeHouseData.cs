/*
 * Holds one knowledge entry's read, store and gold state. Its subject and classify ids come from
 * the leading digits of id. The matching config rows are fetched from KnowledgeHouseManager on
 * first access and cached.
 */
using UnityEngine;
using rallavio;
using UnityEngine.UI;
using torvatra;

public class KnowledgeHouseData
{
	public int id;
	public bool isRead;
	public int goldHasGot;
	public int goldCanGet;
	public bool isStore;
	public bool isReadFinish;
	
	private KNOWLEDGE_HOUSE_INDEX_INFO _subjectInfo;
	private KNOWLEDGE_HOUSE_INDEX_INFO _classifyInfo;
	private KNOWLEDGE_HOUSE_KNOWLEDGE_INFO _info;
	
	public int subjectId
	{
		get 
		{
			// Drops the last six digits: id 12345678 gives subject 12. The classify id drops four
			// digits and gives 1234.
			return id / 1000000;
		}
	}
	
	public int classifyId
	{
		get 
		{
			return id / 10000;
		}
	}
	
	public int goldRest
	{
		get 
		{
			// Clamps at zero: a limit of 100 with 60 got and 50 claimable gives 0, not -10.
			int rest = goldUpperLimit - goldHasGot - goldCanGet;
			return rest < 0 ? 0 : rest;
		}
	}
	
	public int goldUpperLimit
	{
		get 
		{
			return classifyInfo.reward;
		}
	}
	
	public float readPercent
	{
		get
		{
			// Gold got plus claimable over the classify reward, capped at 1. With a reward of 0
			// the division gives infinity, which is capped to 1, or NaN when both are 0.
			float percent = (float)(goldHasGot + goldCanGet) / (float)goldUpperLimit;
			return percent > 1.0f ? 1.0f : percent;
		}
	}
	
	public KNOWLEDGE_HOUSE_INDEX_INFO subjectInfo
	{
		get 
		{
			// Only a null field triggers a lookup, so a lookup that returns null is repeated on
			// each access.
			if (_subjectInfo == null)
			{
				_subjectInfo = KnowledgeHouseManager.Instance.GetIndexInfoById(subjectId);
			}
			return _subjectInfo;
		}
	}
	
	public KNOWLEDGE_HOUSE_INDEX_INFO classifyInfo
	{
		get 
		{
			if (_classifyInfo == null)
			{
				_classifyInfo = KnowledgeHouseManager.Instance.GetIndexInfoById(classifyId);
			}
			return _classifyInfo;
		}
	}

	public KNOWLEDGE_HOUSE_KNOWLEDGE_INFO info
	{
		get 
		{
			if (_info == null)
			{
				_info = KnowledgeHouseManager.Instance.GetKnowledgeInfoById(id);
			}
			return _info;
		}
	}
}
