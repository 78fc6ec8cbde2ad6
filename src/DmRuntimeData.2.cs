/*
 * Lazily created singleton holding the session's runtime values and four data objects that callers
 * read through getters. loadRuntimeData stores the runtime type, session id and role level, then
 * resets the basic, equip and task data, but leaves the home data as it was. UpdateBaseActor
 * copies message values into the basic data, which the Get* shortcuts read back.
 */
using System;
using System.IO.Compression;
using torvatra;
using g_None;
using ValnoZa;

public class DmRuntimeData : EventDispatcher
{
	private int m_runtime_type;
	private ulong m_session_id;
	private int m_role_level;
	
	/// <summary>
	/// Created on the first read of Instance and then reused.
	/// </summary>
	private static DmRuntimeData _instance;
	private DmActorBasicData m_logicActorBasicData = new DmActorBasicData();
	private DmActorEquipData m_logicActorEquipData = new DmActorEquipData();
	private DmActorTaskData m_logicActorTaskData = new DmActorTaskData();
	private DmHomeData m_logicHomeData = new DmHomeData();
	private DmDataLoader m_loader;
	
	//生成单例
	public static DmRuntimeData Instance
	{
		get
		{
			if (null != _instance)
			{
				return _instance;
			}
			_instance = new DmRuntimeData();

			return _instance;
		}
	}

	public void SetDataLoader(DmDataLoader pDataLoader)
	{
		m_loader = pDataLoader;
	}
	
	public void loadRuntimeData(int runtime_type, UInt64 session_id, int role_level)
	{
		m_runtime_type = runtime_type;
		m_session_id = session_id;
		m_role_level = role_level;

		// Reset works on the existing objects and does not reassign the fields, so references
		// handed out earlier by the getters stay valid.
		m_logicActorBasicData.reset();
		m_logicActorEquipData.reset();
		m_logicActorTaskData.reset();
	}

	/// <summary>
	/// Every step goes through getActorBasicData, so the four values land in the same object that
	/// GetActorUID, GetActorName, GetActorLevel and GetActorFacade read.
	/// </summary>
	public void UpdateBaseActor(UpdateActorBasicData data)
	{
		getActorBasicData().updateActorUID(data.actorUID);
		getActorBasicData().updateActorName(data.actorName);
		getActorBasicData().updateActorLevel(data.actorLevel);
		getActorBasicData().updateActorFacade(data.modelIndex);
	}
	
	public DmHomeData getHomeData()
	{
		return m_logicHomeData;
	}

	public DmActorEquipData getEquipData()
	{
		return m_logicActorEquipData;
	}

	public DmActorTaskData getTaskData()
	{
		return m_logicActorTaskData;
	}

	public DmActorBasicData getActorBasicData()
	{
		return m_logicActorBasicData;
	}

	public ulong GetActorUID()
	{
		return getActorBasicData().getActorUID();
	}

	public string GetActorName()
	{
		return getActorBasicData().getActorName();
	}

	public int GetActorLevel()
	{
		return getActorBasicData().getActorLevel();
	}
	
	public int GetActorFacade()
	{
		return getActorBasicData().getActorFacade();
	}

	public int GetActorModel()
	{
		return getActorBasicData().getActorModel();
	}
}
