/*
 * Loads a list of binary config files into memory and announces the outcome through events.
 * Callers queue names with addPath and then call load. loadAll reads each name plus ".bytes" into
 * a MemoryStream and stores it under the bare name, and GetFileStreamByPath hands those streams
 * back for decoding. When every file loads, LOAD_ASYNC fires first; then backMainThread clears the
 * lock and fires LOAD_COMPLETED, or LOAD_FAILED if any file was missing. Separate static helpers
 * read single files or asset bundles directly, without touching this queue.
 */
using System.Collections.Generic;
using ProtoBuf;
using System.IO;
using System.Collections;
using ValnoZa;
using UnityEngine;
using rallavio;


public class ConfigLoader : EventDispatcherProxy , AsyncCallBackClass 
{
	/// <summary>
	/// Queued names without extension, kept in load order. A name added twice is read twice, and
	/// its later stream replaces the earlier one in loadingFiles.
	/// </summary>
	private ArrayList loadingPaths = new ArrayList();
	/// <summary>
	/// Holds LOAD_COMPLETED or LOAD_FAILED between loadAll and backMainThread, which raises it.
	/// </summary>
	private int loadedEventType;
	private Dictionary<string, Stream> loadingFiles = new Dictionary<string, Stream>();

	/// <summary>
	/// True while a load is in progress. load ignores calls made while it is set, for example from
	/// a LOAD_ASYNC handler.
	/// </summary>
	private bool isLocking;
	public ConfigLoader()
	{
		isLocking = false;
	}

	private void Test()
	{
		ACTOR_INFO_ARRAY iarray = ReadOneDataConfig<ACTOR_INFO_ARRAY>("rallavio_unit_info");
		ACTOR_INFO info = iarray.items[0];
		MemoryStream stream = new MemoryStream();

		ProtoBuf.Serializer.Serialize(stream, iarray);
		byte[] bytearray = stream.ToArray();
	}

	void Update()
	{
	}

	public void addPath(string path)
	{
		loadingPaths.Add(path);
	}

	public Stream GetFileStreamByPath(string path)
	{
		Stream fileStream = null;
		// Returns null for a name that was never loaded or whose file failed to load.
		loadingFiles.TryGetValue(path, out fileStream);
		return fileStream;
	}

	public void load()
	{
		if(!isLocking)
		{
			isLocking = true;

			// asyncCallBack runs loadAll directly here, so the whole load and both events finish
			// before load returns.
			asyncCallBack();
		}
	}

	//Unity3D方式加载资源
	public static AssetBundle GetABByAssetBundle(string localFile, bool async)
	{
		string filePath = UrlManager.GetFullDataPath(localFile, async);


		AssetBundle ab = null;
		if(async)
		{
			WWW www = new WWW(filePath);
			// Blocks the caller until the download reports done; an error does not end the loop.
			while(!www.isDone)
			{
				if(!string.IsNullOrEmpty(www.error))
				{
					continue;
				}
			}
			
			if (www.assetBundle == null)
			{
				ab = null;
			}
			else
			{
				ab = www.assetBundle;
			}
		}
		else
		{
			AssetBundle tempAb = AssetBundle.CreateFromFile(filePath);			
			ab = tempAb;
		}
		
		return ab;
	}
	
	private Stream GetMemStreamByAssetBundle( string filePath )
	{
		filePath += ".unity3d";
		AssetBundle tempAb = AssetBundle.CreateFromFile(filePath);
		// The bundle's main asset must be a TextAsset; its raw bytes are copied into a new
		// MemoryStream.
		TextAsset asset = tempAb.mainAsset as TextAsset;
		MemoryStream ms = new MemoryStream(asset.bytes);
		return ms;
	}

	//默认一次性加载所有配置文件
	public static Stream GetMemStreamByBinary(  string localPath )
	{
		string filePath = UrlManager.GetConfigPath(localPath);
		Stream downFile = null;
		using (FileStream fsRead = new FileStream(filePath, FileMode.Open, FileAccess.Read ))
		{
			using( BinaryReader reader = new BinaryReader(fsRead))
			{
				// Reads the whole file into one array, so the returned stream is detached from the
				// file and starts at position 0. Opening a missing file throws, which loadAll
				// catches.
				byte[] data = new byte[reader.BaseStream.Length];
				reader.BaseStream.Read(data,0,data.Length);
				downFile =  new MemoryStream(data);
			}
		}
	return downFile;
	}

	private void loadAll()
	{
		bool result = true;
		foreach(string localPath in loadingPaths)
		{
			Stream s = null;
			try
			{
				s = GetMemStreamByBinary(localPath + ".bytes");
			}
			catch (IOException e)
			{
				// A missing file counts as a failed load, so LOAD_FAILED fires and the lock is freed.
				Debug.Log(localPath + " load failed: " + e.Message);
			}
			if(s == null)
			{
				result = false;
			}
			else
			{
				loadingFiles[localPath] = s;
			}
		}
		if (result)
		{
			// Raised only when all files loaded, before the lock is released and before the final
			// event.
			GameEvent imgQualityEvent = new GameEvent(ConfigEvent.LOAD_ASYNC, this);
			TriggerEvent(imgQualityEvent);
		}
		
		loadedEventType = result ? ConfigEvent.LOAD_COMPLETED : ConfigEvent.LOAD_FAILED;

		backMainThread();
	}

	public static T ReadOneDataConfig<T>(Stream fileStream)
	{
		// Deserializes the stream as T and then closes it, so the caller must not read from it
		// again.
		T ret = ProtoBuf.Serializer.Deserialize<T>(fileStream);
		fileStream.Close();
		return ret;
	}

	//通过ProtocalBuffer工具反序列化
	private T ReadOneDataConfig<T>(string FileName)
	{
		FileStream fileStream = GetDataFileStream(FileName);
		if (fileStream != null)
		{
			T info = ProtoBuf.Serializer.Deserialize<T>(fileStream);
			fileStream.Close();
			return info;
		}
		// Returns default(T), which is null for class types, when the bundle file is absent.
		return default(T);
	}
	
	//通过文件名获取文件流
	private FileStream GetDataFileStream(string fileName)
	{
		string filePath = GetDataConfigPath(fileName);
		if (System.IO.File.Exists(filePath))
		{
			FileStream fileStream = new FileStream(filePath, FileMode.Open);
			return fileStream;
		}
		Debug.Log(fileName + "not found!");
		return null;
	}
	
	//通过文件名获取本地文件路径
	private string GetDataConfigPath(string fileName)
	{
		// For example, "x" becomes UrlManager's full, non-async data path for
		// "DataConfig/x.unity3d".
		string localPath = UrlManager.GetFullDataPath("DataConfig/" + fileName + ".unity3d",false);
		return localPath;
	}

	#region AsyncCallBackInterface implementation
	public void asyncCallBack()
	{
		loadAll();
	}
	//回到主线程方法
	public void backMainThread()
	{
		// The lock is cleared before the event fires, so handlers of the final event may start a
		// new load.
		isLocking = false;
        GameEvent gameEvent = new GameEvent(loadedEventType, this);
		TriggerEvent(gameEvent);
	}
	#endregion
}
