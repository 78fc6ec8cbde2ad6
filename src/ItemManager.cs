using UnityEngine;
using System.Collections;//使用 ArrayList 集合需引用此名空间

public class ItemManager : MonoBehaviour {
	/// <summary>
	/// 要赋值的对象
	/// </summary>
	public GameObject obj;
	/// <summary>
	/// Gameobject包含的组建脚本名字
	/// </summary>
	public string comType;

	/// <summary>
	/// 集合内容
	/// </summary>
	/// <param name="o">数据</param>
	/// <param name="index">索引值</param>
	public void setItemValue(object o,int index){
		// Matches the component whose full type name equals comType, then passes it an ArrayList
		// of [data, index] via SendMessage("setValue").
		Component[] components = obj.GetComponents<MonoBehaviour> ();
		for (int i=0; i<components.Length; i++) {
			if(components[i].GetType().ToString() == comType){
				Component com = components[i];
				ArrayList list = new ArrayList ();
				list.Add(o);
				list.Add(index);
				// SendMessage reaches every component on obj with a setValue method, not just the
				// matched one, and it runs once per match.
				com.SendMessage("setValue",list);
			}
		}
	}
}
