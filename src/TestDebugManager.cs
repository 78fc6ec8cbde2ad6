/*
 * Lazy singleton that forwards text to the TestDebugUI found at "/Canvas_GO/TestDebug". The UI is
 * looked up again whenever the cached reference is missing or has been destroyed.
 */
using UnityEngine;

/// <summary>
/// 测试用信息管理器
/// </summary>
public class TestDebugManager
{
	private TestDebugManager() { }

	private static TestDebugManager instance = null;

	public int testCount = 0;


	public void AddTxtStr(string str)
	{
		// Unity's bool conversion treats a destroyed component as false, which triggers the fresh
		// lookup.
		if (!_ui)
		{
			_ui = GameObject.Find("/Canvas_GO/TestDebug").GetComponent<TestDebugUI>();
		}
		this._ui.AddTxtStr(str);
	}

	public void ClearTxt()
	{
		if (!_ui)
		{
			_ui = GameObject.Find("/Canvas_GO/TestDebug").GetComponent<TestDebugUI>();
		}
		this._ui.ClearTxt();
	}

	public static TestDebugManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new TestDebugManager();
			}
			return instance;
		}
	}

	private TestDebugUI _ui;
}
