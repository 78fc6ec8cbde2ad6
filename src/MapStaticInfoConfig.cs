/*
 * Indexes decoded map records by id for lookup.
 */
using UnityEngine;

using System.Collections.Generic;



using rallavio;





public class MapStaticInfoConfig : ConfigDecoder

{

	private Dictionary<int, STATIC_MAP_INFO> MapInfos = new Dictionary<int, STATIC_MAP_INFO>();

	



	public MapStaticInfoConfig()

	{

	}

	

	public void decode<T>(T data)

	{

		// Data of another type becomes null here, and the loop then throws. A repeated id keeps
		// the last record, and decoding again adds to the entries already stored.
		STATIC_MAP_INFO_ARRAY array = data as STATIC_MAP_INFO_ARRAY;

		foreach(STATIC_MAP_INFO info in array.items)

		{

			MapInfos[info.id] = info;

		}

		

	}

	

	public STATIC_MAP_INFO GetInfoByID( int id)

	{

		STATIC_MAP_INFO info = null;

		bool result = MapInfos.TryGetValue(id, out info);

		// Null for an unknown id.
		return info;

	}

}
