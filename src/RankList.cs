/*
 * Fills the grid's UpdateGrid with one entry per TeamScoreInfo by copying them into an ArrayList
 * for setValues. Nothing happens if the grid or its UpdateGrid is missing. onClose destroys the
 * whole panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class RankList : MonoBehaviour {
	/// 排行列表
	public GridLayoutGroup grid;

	public void showRank(List<TeamScoreInfo> teamScore){
		
		if (grid != null) {
			UpdateGrid update = grid.GetComponent<UpdateGrid> ();
			if (update != null) {
				
				// init is called before setValues, the same order TorvatraScoreUI.setPlayers uses.
				update.init ();
				ArrayList list = new ArrayList ();
				foreach (TeamScoreInfo info in teamScore) {
					list.Add (info);
				}
				update.setValues (list);
				list = null;
			}
		}
	}

	public void onClose(){
		Destroy (this.gameObject);
	}
}
