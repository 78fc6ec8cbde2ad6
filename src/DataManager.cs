/*
 * Singleton that owns the static game tables and raises one event once they are ready. loadConfig
 * creates a ConfigLoader component on a new GameObject, queues six table names and starts it. When
 * the loader reports completion or failure, each stream that loaded is parsed into its decoder,
 * the same event key is re-raised from DataManager, and the loader object is destroyed. The Get
 * methods then answer lookups from those decoders. ReadOneDataConfig and ReadOneDataConfigForLua
 * read other tables on demand and cache them by file name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using rallavio;
using ValnoZa;
using torvatra;


public class DataManager : EventDispatcher
{
	private ConfigLoader _configLoader;
	/// <summary>
	/// The decoders are created in the constructor, so the Get methods can be called before
	/// decoding without hitting a null decoder.
	/// </summary>
	private CatStaticInfoConfig CatInfo;
	private MouseStaticInfoConfig MouseInfo;
	private MapStaticInfoConfig MapInfo;
	private BuildingStaticInfoConfig BuildingInfo;
	private ObjectStaticInfoConfig ObjectInfo;

	public List<uint> ID_MouseAI{get;set;}
	public List<uint> ID_CatAI{get;set;}

	public RolePlay PlayerRole{get;set;}

	private static DataManager s_instance;

	/// <summary>
	/// Cache for ReadOneDataConfig, keyed by file name without extension. Tables loaded through
	/// loadConfig are not placed here.
	/// </summary>
	protected Dictionary<string, ProtoBuf.IExtensible> _configMap = new Dictionary<string, ProtoBuf.IExtensible>();
	/// <summary>
	/// Cache of raw file bytes for Lua, keyed the same way.
	/// </summary>
	protected Dictionary<string, LuaStringBuffer> _configMapForLua = new Dictionary<string, LuaStringBuffer>();
	
	
	private DataManager()
	{
		CatInfo = new CatStaticInfoConfig();
		MouseInfo = new MouseStaticInfoConfig();
		MapInfo = new MapStaticInfoConfig();
		BuildingInfo = new BuildingStaticInfoConfig();
		ObjectInfo = new ObjectStaticInfoConfig();
	}

	public static DataManager Instance
	{
		// Created lazily on first access. The constructor is private, so this is the only way to
		// obtain an instance.
		get
		{
			if (s_instance == null)
			{
				if (s_instance == null)
				{
					s_instance = new DataManager();
				}
			}
			return s_instance;
		}
	}
	
	public void loadConfig()
	{
		UnityEngine.GameObject obj = new UnityEngine.GameObject("ConfigLoader");
		_configLoader = obj.AddComponent(typeof(ConfigLoader)) as ConfigLoader;

		// All three listeners must be registered before load, because the loader fires its events
		// before load returns.
		_configLoader.AddListener(ConfigEvent.LOAD_ASYNC,this,onLoaderAsyncInvoke);
		_configLoader.AddListener(ConfigEvent.LOAD_COMPLETED,this,onConfigLoadEvent);
		_configLoader.AddListener(ConfigEvent.LOAD_FAILED,this,onConfigLoadEvent);
		
		_configLoader.addPath("rallavio_actor_info");
		_configLoader.addPath("rallavio_cat_info");
		_configLoader.addPath("rallavio_mouse_info");
		_configLoader.addPath("rallavio_map");
		_configLoader.addPath("rallavio_npc");
		_configLoader.addPath("rallavio_object");

		_configLoader.load();
	}
	
	
	void onLoaderAsyncInvoke(IEvent evt)
	{
	}
	
	private void DecodeAll()
	{
		DecodeOne("rallavio_actor_info");
		DecodeOne("rallavio_cat_info");
		DecodeOne("rallavio_mouse_info");
		DecodeOne("rallavio_map");
		DecodeOne("rallavio_npc");
		DecodeOne("rallavio_object");
	}
	
	
	private void DecodeOne(string tag)
	{
		Stream stream = _configLoader.GetFileStreamByPath(tag);
		// After a failed load the stream can be null, and there is nothing to decode or close.
		if (stream == null)
		{
			return;
		}
		
		// Tags with no case, such as rallavio_actor_info, are loaded but never parsed, though
		// their stream is still closed.
		switch(tag)
		{
		case "rallavio_cat_info":
			CAT_INFO_ARRAY _cat_info = ConfigLoader.ReadOneDataConfig<CAT_INFO_ARRAY>(stream);
			CatInfo.decode<CAT_INFO_ARRAY>(_cat_info);
			break;
		case "rallavio_mouse_info":
			MOUSE_INFO_ARRAY _mouse_info = ConfigLoader.ReadOneDataConfig<MOUSE_INFO_ARRAY>(stream);
			MouseInfo.decode<MOUSE_INFO_ARRAY>(_mouse_info);
			break;
		case "rallavio_map":
			STATIC_MAP_INFO_ARRAY _map_info = ConfigLoader.ReadOneDataConfig<STATIC_MAP_INFO_ARRAY>(stream);
			MapInfo.decode<STATIC_MAP_INFO_ARRAY>(_map_info);
			break;
		case "rallavio_npc":
			STATIC_NPC_INFO_ARRAY _building_info = ConfigLoader.ReadOneDataConfig<STATIC_NPC_INFO_ARRAY>(stream);
                BuildingInfo.decode<STATIC_NPC_INFO_ARRAY>(_building_info);
			break;
		case "rallavio_object":
			STATIC_OBJECT_INFO_ARRAY _object_info = ConfigLoader.ReadOneDataConfig<STATIC_OBJECT_INFO_ARRAY>(stream);
			ObjectInfo.decode<STATIC_OBJECT_INFO_ARRAY>(_object_info);
			break;
		}
		
		stream.Close();
		stream.Dispose();
	}
	
	
	private void onConfigLoadEvent(IEvent evt)
	{
		// Decoding runs first, while _configLoader still holds the streams, and before the event
		// is re-raised, so listeners find the tables already filled.
		DecodeAll();
		_configLoader.DetachListener(ConfigEvent.LOAD_ASYNC,this,onLoaderAsyncInvoke);
		_configLoader.DetachListener(ConfigEvent.LOAD_COMPLETED,this,onConfigLoadEvent);
		_configLoader.DetachListener(ConfigEvent.LOAD_FAILED,this,onConfigLoadEvent);
		// Re-raises LOAD_COMPLETED or LOAD_FAILED unchanged, so DataManager listeners can tell the
		// outcomes apart. On failure, the tables whose files did load are still decoded.
		int eventKey = evt.GetKey();
		GameEvent condEvent = new GameEvent(eventKey, this);
		TriggerEvent(condEvent);
		// After this the loader is gone, so loadConfig must be called again to reload.
		UnityEngine.Object.DestroyObject(_configLoader.gameObject);
		_configLoader = null;
	}

	public CatInfo GetCatInfoByID(uint id)
	{
		return CatInfo.GetInfoByID(id);
	}

	public MouseInfo GetMouseInfoByID(uint id)
	{
		return MouseInfo.GetInfoByID(id);
	}

	public DmObjectStaticInfo GetObjectInfoByID(int id)
	{
		return ObjectInfo.GetInfoByID(id);
	}

	public STATIC_MAP_INFO GetMapInfo(int id)
	{
		// Map, object and mouse lookups return null for an unknown id.
		return MapInfo.GetInfoByID(id);
	}

	public STATIC_NPC_INFO GetBuildingInfo(int id)
	{
		return BuildingInfo.GetInfoByID(id);
	}
	
	public List<uint> GetAllCatID()
	{
		return CatInfo.allCatID;
	}

	public List<uint> GetAllMouseID()
	{
		// Returns the decoder's own list, so changes made by the caller alter it.
		return MouseInfo.allMouseID;
	}
	
	public T ReadOneDataConfig<T>(string fileName) where T: ProtoBuf.IExtensible
	{
		T config;
		config = default(T);
		if (_configMap.ContainsKey(fileName))
		{
			// A name cached as one type and later requested as another throws InvalidCastException
			// here.
			config = (T)_configMap[fileName];
		}
		else
		{
			// A missing file throws from GetMemStreamByBinary, and nothing is cached.
			MemoryStream iconFs = ConfigLoader.GetMemStreamByBinary(fileName + ".bytes") as MemoryStream;
			config = ZyGames.Framework.Common.Serialization.ProtoBufUtils.Deserialize<T>(iconFs.ToArray());
			_configMap[fileName] = config;
			iconFs.Dispose();
		}
		return config;
	}

	/// <summary>
	/// Static, but it stores into the singleton's cache through Instance.
	/// </summary>
	public static LuaStringBuffer ReadOneDataConfigForLua(string fileName)
	{
		if (Instance._configMapForLua.ContainsKey(fileName))
		{
			return Instance._configMapForLua[fileName];
		}
		else
		{
			MemoryStream iconFs = ConfigLoader.GetMemStreamByBinary(fileName + ".bytes") as MemoryStream;
			byte[] data = iconFs.ToArray();
			LuaStringBuffer buffer = new LuaStringBuffer(data);
			Instance._configMapForLua[fileName] = buffer;
			iconFs.Dispose();
			return buffer;

		}
	}
}
