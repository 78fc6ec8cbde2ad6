/*
 * Converts decoded mouse records into MouseInfo objects indexed by id, and keeps a list of every
 * id seen.
 */
using System.Collections.Generic;



using rallavio;



public class MouseStaticInfoConfig : ConfigDecoder

{

	private Dictionary<uint, MouseInfo> MouseInfos = new Dictionary<uint, MouseInfo>();

	public List<uint> allMouseID = new List<uint>();



	public MouseStaticInfoConfig()

	{

	}

	

	public void decode<T>(T data)

	{

		MOUSE_INFO_ARRAY array = data as MOUSE_INFO_ARRAY;

		foreach(MOUSE_INFO info in array.items)

		{

			// Added for every record, so a repeated id or a second decode puts it in the list more
			// than once, while the dictionary keeps only the last record.
			allMouseID.Add(info.id);





			MouseInfo mi = new MouseInfo();





			mi.id = info.id;



			mi.run_speed = info.run_speed;

			// Narrowed to int by an explicit cast, as is act_wait_time.
			mi.search_range = (int)info.search_range;

			mi.change_dis = info.change_dis;

			mi.act_wait_time = (int)info.act_wait_time;

			mi.hide_act_stay = info.hide_act_stay;

			mi.hide_act_move = info.hide_act_move;

			mi.hide_act_change = info.hide_act_change;

			mi.escape_stay = info.escape_stay;

			mi.escape_move = info.escape_move;

			mi.escape_change = info.escape_change;

			mi.detect_range = info.detect_range;





			MouseInfos[info.id] = mi;

		}

		

	}

	

	public MouseInfo GetInfoByID( uint id)

	{

		MouseInfo info = null;

		bool result = MouseInfos.TryGetValue(id, out info);

		return info;

	}



}
