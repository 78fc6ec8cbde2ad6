/*
 * Lazily created singleton that loads every help entry from the help config once, filters them by
 * the tab index HelpUI sets, and forwards title clicks to the registered HelpUI. init runs inside
 * Instance on first access, so getShowList works before any screen exists. _helpUI is only set by
 * HelpUI.Start, so clickTitle needs an open help screen.
 */
using UnityEngine;
using System.Collections.Generic;
public class HelpManager 
{
	static HelpManager _instance;

	public static HelpManager Instance {
		get {
			if(_instance == null)
			{
				_instance = new HelpManager();
				_instance.init();
			}
			return _instance;
		}
	}

	public void init()
	{
		_allHelpDic = new List<rallavio.STATIC_HELP_INFO> ();
		List<rallavio.STATIC_HELP_INFO> tempList = DataManager.Instance.ReadOneDataConfig<rallavio.STATIC_HELP_INFO_ARRAY>("rallavio_help_config").items;
		for(int i=0;i<tempList.Count;i++)
		{
			_allHelpDic.Add(tempList[i]);
		}
	}

	List<rallavio.STATIC_HELP_INFO> _allHelpDic;

	public int _indexContentView;

	public int _indexSelectTile;

	public bool _openConment;

	public HelpUI _helpUI;

	public List<rallavio.STATIC_HELP_INFO> getShowList()
	{
		List<rallavio.STATIC_HELP_INFO> tempList = new List<rallavio.STATIC_HELP_INFO>();
		for(int i=0;i<_allHelpDic.Count;i++)
		{
			if(_allHelpDic[i].index == _indexContentView)
			{
				tempList.Add(_allHelpDic[i]);
			}
		}
		return tempList;
	}

	public void clickTitle(rallavio.STATIC_HELP_INFO data)
	{
		_openConment = true;
		_helpUI.openContent (data);
	}
}
