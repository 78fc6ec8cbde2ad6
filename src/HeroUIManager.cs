/*
 * Exposes a HeroUIManager component through Instance, which searches the scene with
 * FindObjectOfType on every access. It creates a new GameObject with the component only when none
 * is found.
 */
using UnityEngine;




public class HeroUIManager : MonoBehaviour {

	//*************变量定义区*****************//

	 private static HeroUIManager h_instance;

	 

	//*************函数定义区*****************//
	public static HeroUIManager Instance {
		get 
		{

			h_instance =  FindObjectOfType (typeof(HeroUIManager)) as HeroUIManager;

			if (h_instance == null) {

				GameObject obj = new GameObject ("HeroUIManager");	

				h_instance = obj.AddComponent (typeof(HeroUIManager)) as HeroUIManager;
			}

			return h_instance;
		}
	}

	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
