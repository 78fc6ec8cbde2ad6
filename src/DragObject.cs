/*
 * Lets the player long-press an editable object to pick it up, drag it and drop it, and pans the
 * camera when nothing is held. Update polls the mouse for press, hold and release, and Drag moves
 * the held object; both recheck placement and tint the outline green inside the edit area and red
 * outside. On release an out-of-area object that was already placed returns to its start, while a
 * new one from SetCurrent is destroyed; an in-area object is snapped down to the ground.
 */
using UnityEngine;

public class DragObject : MonoBehaviour 
{

	//主角相机控制脚本
	public LolCameraController cameraController;

	private GameObject current;
	private Vector3 startPos;

	private bool isPressHold;
	/// <summary>
	/// Infinity means no press is active, since Time.time minus it never exceeds holdTime.
	/// </summary>
	private float startPressT = Mathf.Infinity;
	private float holdTime = 0.3f;

	private bool isInScene;
	private bool isInArea;
	private Color C_Green = new Color(0,255,0,0.7f);
	private Color C_RED = new Color(255,0,0,0.7f);

	private Vector3[] underBounds = new Vector3[4];

	void Start()
	{

	}

	void Update()
	{
		CurrentDragObject();
	}

    public void Drag(Vector2 move)
    {
        if (current != null)
        {
            if (move == Vector2.zero)
            {
                return;
            }
            // Screen movement is divided by 30, so a move of (30, -60) shifts the object by 1 on x
            // and -2 on z.
            current.transform.position += new Vector3(move.x / 30f, 0, move.y / 30f);
            ChangeShape(current, isInArea = CheckInEditArea(current.transform));
        }
        else
        {
            cameraController.SetPan(move);
        }

    }

	private void CurrentDragObject()//点按拖动物品
	{
		if(Input.GetMouseButtonDown(0))
		{
			isPressHold=true;//判断是否是长按滑动
			startPressT = Time.time;//开始长按时间

		}
		if(Input.GetMouseButtonUp(0))
		{		
			isPressHold = false;
			startPressT = Mathf.Infinity;
			if(current != null)//在拖动物品
			{
				if(isInScene)//原来就在场景里
				{
					if(!isInArea)//如果该棵树不在可编辑区域内
					{
						current.transform.position = startPos;//该物品回到原来位置
					}
					else//调整到正确位置
					{
						SetRightPos(current);//与地面之间的碰撞路痕
					}
				}
				else//新生成的物品
				{
					if(!isInArea)//如果该物品不在可编辑区域内
					{
						// Destroy takes effect after the frame, so TurnBackShape below can still
						// reach the object.
						Destroy(current);//摧毁该物品
					}
					else//调整到正确位置
					{
						SetRightPos(current);
					}
				}
				TurnBackShape(current);
				current = null;
			}
		}

		// Picks up an object only after the button has been held longer than 0.3 seconds while
		// nothing is held.
		if(isPressHold && current == null && Time.time - startPressT > holdTime)
		{		
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo = new RaycastHit();
			Physics.Raycast(ray,out hitInfo,Mathf.Infinity,1<<16);
			if(hitInfo.collider!=null)
			{
				//先判断是否有碰撞体
				//再判断是否是可编辑的物品
				if(hitInfo.collider.CompareTag("Edit"))
				{
					//接受Raycast携带的碰撞体信息
					//获取物品并移动
					current = hitInfo.collider.transform.parent.gameObject;
					// The hit collider sits on a child, so its parent is the object that moves;
					// its position is kept to restore an out-of-area drop.
					startPos = current.transform.position;
					isInScene = true;
					
					//碰撞体显示
					ChangeShape(current,isInArea = CheckInEditArea(current.transform));
					
					Debug.Log("Can Drag Object!!!!!!");
				}
			}
			else//没有点到地面
			{
				//完全中断交互
				isPressHold = false;
				// Hitting nothing on layer 16 ends the hold until the next press, while a hit
				// without the Edit tag is retried each frame.
				startPressT = Mathf.Infinity;
			}
		}

	}

	public void SetCurrent(GameObject cur)
	{
		current = cur;
		isInScene = false;
		// current is set first because CheckInEditArea reads current's first child.
		isInArea = CheckInEditArea(current.transform);
	}

	//计算物品下边顶点，并判断这些顶点是否在碰撞体之上
	//判断这些顶点，命中的collider是否都属于同一个
	private bool CheckInEditArea(Transform curDragObject)
	{
		Bounds Colliderbound = curDragObject.GetComponent <Renderer>().bounds;
		Vector3 min = Colliderbound.min;
		Vector3 max = Colliderbound.max;

		underBounds[0] = new Vector3(min.x,min.y,min.z);
		underBounds[1] = new Vector3(min.x,min.y,max.z);
		underBounds[2] = new Vector3(max.x,min.y,max.z);
		underBounds[3] = new Vector3(max.x,min.y,min.z);

		// Edge hits on current's first child are allowed; any other layer-16 collider crossing an
		// edge counts as overlap.
		Transform parent = current.transform.GetChild(0);
		for(int i=0; i<underBounds.Length; i++)
		{
			Vector3 raydireciton = new Vector3(0,-1,0);

			Ray ray = new Ray(underBounds[i] + new Vector3(0,10,0),raydireciton);
			RaycastHit hit;
			
			if(!Physics.Raycast(ray,out hit,100,1<<17))
			{
				return false;
			}

			// Corners are stored in perimeter order, so i and next form an edge, with corner 3
			// wrapping back to 0.
			int next = i < 3 ? i + 1 : 0;
			float edgeLength = Vector3.Distance(underBounds[i], underBounds[next]);
			RaycastHit[] edgeHits = Physics.RaycastAll(underBounds[i], underBounds[next] - underBounds[i], edgeLength, 1<<16);
			foreach(RaycastHit edgeHit in edgeHits)
			{
				if(edgeHit.collider.transform != parent)
				{
					return false;
				}
			}
		}

		return true;
	}

	//修改物品的shader，加入一个泛光的边缘
	private void ChangeShape(GameObject current,bool isInArea)
	{
		current.transform.GetComponent<MeshRenderer>().material.shader = Resources.Load("shader_efc/outline/OutLine") as Shader;

		if(isInArea)
		{
			current.GetComponent<Renderer>().material.SetColor("_OutlineColor",C_Green);
		}
		else
		{
			current.GetComponent<Renderer>().material.SetColor("_OutlineColor",C_RED);		                                           
	    }
	}
	//拖动完毕后，取消光晕效果
	private void TurnBackShape(GameObject current)
	{
		current.transform.GetComponent<MeshRenderer>().material.shader = Shader.Find("Diffuse");
	}


	//调整到正确位置
	private void SetRightPos(GameObject current)
	{
			Vector3 raydireciton = new Vector3(0,-1,0);
			
			Ray ray = new Ray(current.transform.position + new Vector3(0,10,0),raydireciton);
			RaycastHit hit;
			
			// Drops the object onto the first layer-8 surface below a point 10 units above its
			// pivot; with no hit it stays where it was.
			if(Physics.Raycast(ray,out hit,Mathf.Infinity,1<<8))
			{
				current.transform.position = hit.point;
			}
	}


}
