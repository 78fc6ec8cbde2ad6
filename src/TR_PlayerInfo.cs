/*
 * Holds the name, level text and icon references for a player display, with no behaviour.
 */
using torvatra;
using UnityEngine;
using UnityEngine.UI;

public class TR_PlayerInfo : MonoBehaviour {

    public Text playerName;
    public Text playerGrade;
    public Image playerIcon;

}
