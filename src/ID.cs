/*
 * One selectable AI entry: SetID shows the id and finds the shared ChosedID list on the ChoseAI
 * object, and ValueChange adds or removes the id there.
 */
using UnityEngine;
using UnityEngine.UI;

public class ID : MonoBehaviour {

    public Toggle toggle;
    public ChosedID chosedID;
    public Text text;

    uint _id = 0;
    public void SetID(uint id)
    {
        chosedID = GameObject.Find("ChoseAI").GetComponent<ChosedID>();
            _id = id;
        text.text = "ID:" + id.ToString();
    }

    public void ValueChange(bool b)
    {
        if (b)
        {
            // At most four ids are kept; turning on a fifth switches that toggle back off.
            if(chosedID.allChosedID.Count < 4)
            {
                chosedID.allChosedID.Add(_id);
            }
            else
            {
                Debug.Log("最多只能选择四个AI");
                toggle.isOn = false;
            }
                   
        }
        else
        {
            chosedID.allChosedID.Remove(_id);
        }
    }

}
