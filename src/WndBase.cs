/*
 * Places a window by its distances from the screen edges, taking the screen centre as the origin
 * and half the current resolution as the reach to each edge.
 */
using UnityEngine;

public class WndBase : MonoBehaviour 
{
    /// <summary>
    /// The signs choose the edges and the absolute values become the offsets, so (-50, 30) means 50
    /// from the left and 30 from the top.
    /// </summary>
    public void SetPosition(Vector3 pos)
    {
        UI_Align_Type_H typeH;
        if (pos.x < 0)
        {
            typeH = UI_Align_Type_H.UI_AT_Left;
        }
        else
        {
            typeH = UI_Align_Type_H.UI_AT_Right;
        }
        UI_Align_Type_V typeV;
        if (pos.y < 0)
        {
            typeV = UI_Align_Type_V.UI_AT_Buttom;
        }
        else
        {
            typeV = UI_Align_Type_V.UI_AT_Top;
        }
        SetPosition(typeH, (int)Mathf.Abs(pos.x), typeV, (int)Mathf.Abs(pos.y));
    }

    public void SetPosition(
        UI_Align_Type_H typeH, int x, 
        UI_Align_Type_V typeV, int y)
    {
        // Example on a 1920 by 1080 resolution: left 50 gives -960 + 50 = -910, right 50 gives
        // 910, and top 30 gives 540 - 30 = 510.
        Resolution resolution = Screen.currentResolution;

        int posX = 0;
        int posY = 0;
        if (typeH == UI_Align_Type_H.UI_AT_Left)
        {
            posX = -(int)(resolution.width * 0.5f) + x;
        }
        else
        {
            posX = (int)(resolution.width * 0.5f) - x;
        }

        if (typeV == UI_Align_Type_V.UI_AT_Buttom)
        {
            posY = -(int)(resolution.height * 0.5f) + y;
        }
        else
        {
            posY = (int)(resolution.height * 0.5f) - y;
        }

        transform.localPosition = new Vector3(posX, posY, 0);
    }
}
