/*
 * Plain data record holding an object's id, prefab name and action script names.
 */
using System.Collections.Generic;
using UnityEngine;

public class DmObjectStaticInfo
{
	public int id;
	public string prefab_name;
	public List<string> action_script_list = new List<string>();
}
