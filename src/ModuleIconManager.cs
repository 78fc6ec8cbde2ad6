/*
 * Turns numeric ids into sprite names and loads them through IconManager: union emblems come from
 * Icon_01 and pay icons from PayIcon.
 */
using UnityEngine;

public class ModuleIconManager
{
    //根据公会id拿图标
    public static Sprite GetUnionIconById(int emblemID)
    {
        string iconName = "emblem1";
        // Ids other than 0 and 1 keep the default emblem1.
        switch (emblemID)
        {
            case 0:
                iconName = "emblem1";
                break;
            case 1:
                iconName = "emblem2";
                break;
        }

        Sprite tex = IconManager.Instance.LoadIcon("Icon_01", iconName);
        return tex;
    }

    public static Sprite GetPayIconById(uint id){
		// For example, id 3 gives "pay3".
		string path = "pay" + id;
		return IconManager.Instance.LoadIcon("PayIcon", path);
    }

}
