/*
 * Lets the player spread free attribute points over stamina, intelligence, charm and luck, holding
 * the choices locally until confirmed. Each +/- click changes one pending counter and attributeNum
 * together. updateUI shows stored values plus pending ones, and confirm sends the non-zero choices
 * as one request. When PlayInforManager gets a success reply it calls update, which clears the
 * pending choices and redraws.
 */
using UnityEngine;
using torvatra;
using ValnoZa;

public class PlayInforAttribute : MonoBehaviour
{
    private const ushort CmdReqAllocProp = 9008;

    public GameObject text_attribute;
    public GameObject btn_confirm;
    public GameObject btn_reset;
    public GameObject btn_ph_add;
    public GameObject btn_ph_reduce;
    public GameObject btn_zhili_add;
    public GameObject btn_zhili_reduce;
    public GameObject btn_meili_add;
    public GameObject btn_meili_reduce;
    public GameObject btn_xingyun_add;
    public GameObject btn_xingyun_reduce;
    public Transform text_ph;
    public Transform text_zhili;
    public Transform text_meili;
    public Transform text_xingyun;

    /// <summary>
    /// This is the change to the free point pool and is zero or negative. Each add lowers it by one
    /// and each remove raises it, so it equals minus the sum of the four counters below.
    /// </summary>
    protected int attributeNum = 0;
    protected int strengthNum = 0;
    protected int intelligenceNum = 0;
    protected int charmNum = 0;
    protected int luckyNum = 0;

    // Use this for initialization
    void Start()
    {
        initData();
        updateUI();
    }

    private void initData()
    {
        attributeNum = 0;
        strengthNum = 0;
        intelligenceNum = 0;
        charmNum = 0;
        luckyNum = 0;
    }

    private void updateUI()
    {
        // Each shown value is the stored base plus the pending change, so 5 free points with 2
        // pending adds shows 3.
        text_attribute.GetComponent<UnityEngine.UI.Text>().text = (DmRuntimeData.Instance.getActorBasicData().propPoint + attributeNum).ToString();

        text_ph.GetComponent<UnityEngine.UI.Text>().text = (DmRuntimeData.Instance.getActorBasicData().energy + strengthNum).ToString();
        text_zhili.GetComponent<UnityEngine.UI.Text>().text = (DmRuntimeData.Instance.getActorBasicData().intelligence + intelligenceNum).ToString();
        text_meili.GetComponent<UnityEngine.UI.Text>().text = (DmRuntimeData.Instance.getActorBasicData().charm + charmNum).ToString();
        text_xingyun.GetComponent<UnityEngine.UI.Text>().text = (DmRuntimeData.Instance.getActorBasicData().lucky + luckyNum).ToString();
    }
    /// <summary>
    /// The reply is not read. The pending counters reset and the labels redraw from whatever
    /// DmRuntimeData holds now.
    /// </summary>
    public void update(ResAllocProp data)
    {
        initData();
        updateUI();
    }
    public void phAddOnclick()
    {
        AudioManager.Instance.playMusicByID(86);
        // An add is allowed while free points remain after pending spends. With 3 free points,
        // three adds bring attributeNum to -3 and any further add does nothing.
        if (DmRuntimeData.Instance.getActorBasicData().propPoint + attributeNum > 0)
        {
            attributeNum--;
            strengthNum++;
            updateUI();
        }
    }

    public void phReduceOnclick()
    {
        AudioManager.Instance.playMusicByID(86);
        // A remove only undoes this stat's own pending points, so no stat drops below its stored
        // value.
        if (strengthNum > 0)
        {
            attributeNum++;
            strengthNum--;
            updateUI();
        }
    }
    public void zhiliAddOnclick()
    {
        AudioManager.Instance.playMusicByID(86);
        if (DmRuntimeData.Instance.getActorBasicData().propPoint + attributeNum > 0)
        {
            attributeNum--;
            intelligenceNum++;
            updateUI();
        }
    }

    public void zhiliReduceOnclick()
    {
        AudioManager.Instance.playMusicByID(86);
        if (intelligenceNum > 0)
        {
            attributeNum++;
            intelligenceNum--;
            updateUI();
        }
    }
    public void meiliAddOnclick()
    {
        AudioManager.Instance.playMusicByID(86);
        if (DmRuntimeData.Instance.getActorBasicData().propPoint + attributeNum > 0)
        {
            attributeNum--;
            charmNum++;
            updateUI();
        }
    }

    public void meiliReduceOnclick()
    {
        AudioManager.Instance.playMusicByID(86);
        if (charmNum > 0)
        {
            attributeNum++;
            charmNum--;
            updateUI();
        }
    }
    public void xingyunAddOnclick()
    {
        AudioManager.Instance.playMusicByID(86);
        if (DmRuntimeData.Instance.getActorBasicData().propPoint + attributeNum > 0)
        {
            attributeNum--;
            luckyNum++;
            updateUI();
        }
    }

    public void xingyunReduceOnclick()
    {
        AudioManager.Instance.playMusicByID(86);
        if (luckyNum > 0)
        {
            attributeNum++;
            luckyNum--;
            updateUI();
        }
    }

    public void confirm()
    {
        AudioManager.Instance.playMusicByID(86);
        torvatra.ReqAllocProp req = new torvatra.ReqAllocProp();
        // With nothing spent no request goes out, though the click sound has already played.
        if (attributeNum == 0)
        {
            return;
        }
        // Only stats with pending points are added, each as a property id with its count, so 2 on
        // stamina and 1 on luck sends two entries.
        if (strengthNum != 0)
        {
            ActorPropInfo syli = new ActorPropInfo();
            syli.PropID = ActorPropID.ActorPropID_Energy;
            syli.Value = strengthNum;

            req.Prop.Add(syli);
        }
        if (intelligenceNum != 0)
        {
            ActorPropInfo hh = new ActorPropInfo();
            hh.PropID = ActorPropID.ActorPropID_Intelligence;
            hh.Value = intelligenceNum;

            req.Prop.Add(hh);
        }
        if (charmNum != 0)
        {
            ActorPropInfo mli = new ActorPropInfo();
            mli.PropID = ActorPropID.ActorPropID_Charm;
            mli.Value = charmNum;

            req.Prop.Add(mli);
        }
        if (luckyNum != 0)
        {
            ActorPropInfo wbz = new ActorPropInfo();
            wbz.PropID = ActorPropID.ActorPropID_Lucky;
            wbz.Value = luckyNum;

            req.Prop.Add(wbz);
        }


        // The pending counters stay as they are until the success reply reaches update.
        NetEngine.Instance.SendMsg<ReqAllocProp>(CmdReqAllocProp, req);
    }

    /// <summary>
    /// Drops all pending choices without contacting the server.
    /// </summary>
    public void reset()
    {
        AudioManager.Instance.playMusicByID(86);
        initData();
        updateUI();
    }
}
