/*
 * Renders the player's model into the RawImage. Start builds a camera with a child light, sends
 * the camera's output to a 270×280 render texture, and shows that texture in image. The model
 * prefab is then parented to the camera, and the camera's children are moved to layer 18, the only
 * layer it draws. OnDestroy destroys the camera object, which removes the model and light with it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using torvatra;

public class Show3DOtherPlayerModel : MonoBehaviour
{
	public RawImage image;
	private Camera camera;


	RenderTexture rrt;
	private string modelName;
	private GameObject obj;

	private int playerLayer = 18;    //摄像机添加到18层

	void Start ()
	{
		this.camera = new GameObject().AddComponent<Camera>();
		this.camera.name = "3dCamera";
		this.camera.gameObject.layer = playerLayer;
		// 1<<18 is the mask for layer 18 and must stay equal to playerLayer.
		this.camera.cullingMask = 1<<18;
		Light l = new GameObject().AddComponent<Light>();
		l.name = "light";
		l.transform.SetParent(this.camera.transform);
		rrt = new RenderTexture (270, 280, 2);
		this.camera.targetTexture = rrt;
		this.image.texture = rrt;
		camera.depth = 0;
		this.ShowModel ();


	}

	void ShowModel(){
		CompleteCreateNodel();

	}

	void CompleteCreateNodel(){
		GameObject asset = Resources.Load(ModelName.GetResourceUrl(PlayInforManager.Instance.PlayerDetailInfo.ActorBasicData.Model)) as GameObject;
		
		obj = UnityEngine.Object.Instantiate (asset) as GameObject;
        obj.transform.position = new Vector3(0, -0.5f, 1);
        obj.transform.localRotation = Quaternion.Euler(0, 180, 0);
        obj.transform.localScale = new Vector3(1f, 1f, 1f);
		obj.transform.SetParent(this.camera.transform);
		SetLayer(this.camera.transform);
        //摄像机取景大小循环渲染问题 
        this.camera.transform.localPosition = new Vector3(0, 0, - 5);
	}

	void SetLayer(Transform o)
	{
		for(int i = 0;i<o.childCount;i++)
		{
			o.GetChild(i).gameObject.layer = playerLayer;
			if(o.GetChild(i).childCount>0)
			{
				SetLayer(o.GetChild(i));
			}
		}
	}
	void OnDestroy(){
		UnityEngine.Object.Destroy (this.camera.gameObject);
		camera = null;
		obj = null;
	}
}
