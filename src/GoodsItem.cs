/*
 * callUpdate asks the SluaBinding target to call its function named SelectActCallBack.
 */
using UnityEngine;

public class GoodsItem : MonoBehaviour
{
	public SluaBinding target;
	public void callUpdate()
	{
        target.CallTargetFunction ("SelectActCallBack");
	}
}
