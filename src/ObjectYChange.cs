using UnityEngine;
/// <summary>
/// XY可以一样也可以不一样,
/// Y决定图层,
/// </summary>
public class ObjectYChange : MonoBehaviour
{
    /// <summary>
    /// Y决定图层, 以物体图片的下左为基准
    /// </summary>
    public float changeY;
	}
