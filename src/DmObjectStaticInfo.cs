/*
 * Plain holder for one object's static config: its id, prefab name and action scripts.
 */
using System.Collections.Generic;

using UnityEngine;

using rallavio;

public class DmObjectStaticInfo

{

	public int id;

	public string prefab_name;

	public List<string> action_script_list;

}
