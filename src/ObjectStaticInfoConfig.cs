/*
 * Converts decoded object records into DmObjectStaticInfo and indexes them by id. DmPBHelper reads
 * them through DataManager.
 */
using System.Collections.Generic;

using UnityEngine;



using rallavio;



public class ObjectStaticInfoConfig : ConfigDecoder

{

	private Dictionary<int, DmObjectStaticInfo> ObjectInfos = new Dictionary<int, DmObjectStaticInfo>();

	

	public void decode<T>(T data)

	{

		STATIC_OBJECT_INFO_ARRAY array = data as STATIC_OBJECT_INFO_ARRAY;

		foreach(STATIC_OBJECT_INFO info in array.items)

		{

			DmObjectStaticInfo obj_info = new DmObjectStaticInfo();

			obj_info.id = info.id;

			obj_info.prefab_name = info.prefab_name;

			// The list is shared with the decoded record, not copied.
			obj_info.action_script_list = info.action_script_list;

			// A repeated id keeps the last record.
			ObjectInfos[info.id] = obj_info;

		}

		

	}

	

	public DmObjectStaticInfo GetInfoByID( int id)

	{

		DmObjectStaticInfo info = null;

		bool result = ObjectInfos.TryGetValue(id, out info);

		return info;

	}

}
