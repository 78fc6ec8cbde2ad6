/*
 * A button handler prints a notice when the input field's non-empty text matches the FilterHelper
 * sensitive-word pattern.
 */
using UnityEngine;
using UnityEngine.UI;

public class filterTest : MonoBehaviour
{
    public InputField inp;

    public void ButtonBase_OnClick()
    {

        if (!string.IsNullOrEmpty(inp.text))
        {
            if (FilterHelper.Instance.IsStFilter(inp.text))
            {
                print("屏蔽了");
            }
        }
    }
}
