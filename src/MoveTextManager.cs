/*
 * A scene-wide entry point, marked for SLua binding, that spawns floating text, digit sprites and
 * miss markers. 2D, 3D and chat texts are loaded through AssetLoader under CanvasNode and then
 * passed to their component's Init. Digits and miss markers are instantiated from the assigned
 * prefab fields. Instance searches the scene on every access and builds a new holder, setting
 * CanvasNode, only when none exists.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class MoveTextManager : MonoBehaviour
{
    public static Transform CanvasNode = null;
    private static MoveTextManager t_instance;

    public static MoveTextManager Instance
    {
        get
        {
            // FindObjectOfType runs on every access, so the cached field is overwritten each time
            // instead of reused.
            t_instance = (MoveTextManager)FindObjectOfType(typeof(MoveTextManager));

            if (t_instance == null)
            {
                GameObject container = new GameObject("MoveTextManager");
                t_instance = (MoveTextManager)container.AddComponent(typeof(MoveTextManager));
                // CanvasNode is set only here; when a manager already exists it keeps its current
                // value, and the load calls below need it to be non-null.
                CanvasNode = GlobalVar.center.transform;
            }

            return t_instance;
        }
    }

    public Transform moveText2D;
    public Transform moveText3D;
    public Transform MoveNumbers;
    public Transform miss;

    public Color defaultColor = new Color32(255, 120, 0, 255);

    public void Add2DTextDefault(string s, float stayTime = 1f)
    {
        // Default text spawns at the anchored origin in defaultColor and holds for one second
        // unless stayTime is given.
        Add2DText(new Vector2(0f, 0f), s, defaultColor, stayTime);
    }

    public void Add2DTextRed(string s, float stayTime = 1f)
    {
        Add2DText(new Vector2(0f, 0f), s, Color.red, stayTime);
    }

    public void Add2DText(Vector2 textPos, string s, Color textColor, float stayTime)
    {
		Transform tmpNode = AssetLoader.Instance.loadPrefab("Prefabs/PublicPrefabs/2DMoveText", CanvasNode.gameObject).transform;
		tmpNode.GetComponent<MoveText2D>().Init(textPos, s, textColor, stayTime);
    }
	 // 初始化, 添加到canvas上
	public void Add3DText(Vector3 targetPos, string s, Color textColor){
		Transform tmpNode = AssetLoader.Instance.loadPrefab("Prefabs/PublicPrefabs/3DMoveText", CanvasNode.gameObject).transform;
        tmpNode.GetComponent<MoveText3D>().Init(targetPos, s, textColor);
	}
	//图片数字加载
	public void AddMoveNumbers(Vector3 targetPos, int num, string s){
        Transform tmpNode = Instantiate(MoveNumbers) as Transform;
		tmpNode.GetComponent<MoveNumbers>().Init(targetPos, num, s);
	}
	//动图信息添加
	public void AddImageMessage(){

	}
	
	public void AddMiss(Vector3 targetPos){
		Transform tmpNode = Instantiate(miss) as Transform;
		// The miss marker is placed at targetPos with no parent set.
		tmpNode.position = targetPos;
	}

    //聊天嗨
    public void Add2DChatTextDefault(string txt)
    {
        Transform tmpNode = AssetLoader.Instance.loadPrefab("Prefabs/PublicPrefabs/2DMoveChatText", CanvasNode.gameObject).transform;
        tmpNode.GetComponent<MoveChatText2D>().Init(txt);
    }

    public void Add2DChatText(string txt,Color color)
    {
        Transform tmpNode = AssetLoader.Instance.loadPrefab("Prefabs/PublicPrefabs/2DMoveChatText", CanvasNode.gameObject).transform;
        tmpNode.GetComponent<MoveChatText2D>().Init(txt,color);
    }

}
