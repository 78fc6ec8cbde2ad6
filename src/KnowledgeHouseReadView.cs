/*
 * Shows one knowledge entry and its profile, description and answer, and stacks the three texts
 * vertically every frame. Reading is simulated by advancing an index through the description, one
 * character per six frames. That progress turns into claimable gold and a one-time random-award
 * check. InitView must run before the view is enabled, because OnEnable reads _info. Gold counts
 * go back to KnowledgeHouseManager on disable, on moving to the next entry and before a claim. The
 * read button fetches text-to-speech audio once per entry and caches or toggles it.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Foundation;

public class KnowledgeHouseReadView : MonoBehaviour {

	public Text indexTxt;
	public Text nameTxt;
	public Text subjectTxt;
	public Text classifyTxt;
	public Text awardTipTxt;
	public Text awardGetTxt;
	public RectTransform contentView;
	public Text profileTxt;
	public Text descTxt;
	public Text answerTxt;

	RectTransform _profileRectTrans;
	RectTransform _descRectTrans;
	RectTransform _answerRectTrans;

	public RectTransform showAnswerBtnRect;

	public Button nextBtn;
	public Text unReadFinishTxt;
	public Button storeBtn;
	public Image unStoreIcon;
	public Image enStoreIcon;

	public ErasureMaskView erasureMaskView;
	public CanvasRenderer maskView;
	int _frame;

	string _profileStr;
	string _descStr;
	string _answerStr;
	int _moveIndex;
	int _moveSpeed;

	public Button awardBtn;
	public Button readBtn;

	public Button TakeGoldBtn;

	KnowledgeHouseData _info;
	int _subjectId;
	bool _isRandomAwardRight;
	bool _isClickRead;
	AudioSource _bgAudioSource;

	/// <summary>
	/// Entries that ShowNextKnowledge cycles through; the current entry is found by reference with
	/// IndexOf.
	/// </summary>
	public List<KnowledgeHouseData> uppperDataList;

	void Start(){
		if(NoviceGuideManager.Instance.getCurrentPoint() == 4050)
		{
			NoviceGuideManager.Instance.guideByPoint(4060);
			storeBtn.enabled = false;
		}
	}

	void OnEnable(){
		awardTipTxt.text = "阅读还可获得 0 金币";

		// Assumes InitView has already set _info.
		TakeGoldBtn.interactable = _info.goldCanGet > 0;
	}

	void OnDisable(){
		_isRandomAwardRight = false;
		if(_info != null){
			KnowledgeHouseManager.Instance.SendChangeGoldCanGet(_info.id, _info.goldCanGet);
		}
		if(_bgAudioSource != null && !_bgAudioSource.isPlaying){
			_bgAudioSource.Play();
		}
	}

	/// <summary>
	/// While this view's own clip is playing, the background source is paused; otherwise it is
	/// resumed.
	/// </summary>
	void Update () {
		if(_bgAudioSource != null){
			if(GetComponent<AudioSource>().clip != null && GetComponent<AudioSource>().isPlaying){
				if(_bgAudioSource.isPlaying){
					_bgAudioSource.Pause();
				}
			} else {
				if(!_bgAudioSource.isPlaying){
					_bgAudioSource.Play();
				}
			}
		}

		// InitView clears the mask's alpha and resets _frame, so the mask is shown again only on
		// the second Update after that.
		if(_frame == 0){
			_frame ++;
		} else if(_frame == 1) {
			maskView.SetAlpha(1);
			_frame ++;
		}

		if(_profileRectTrans == null){
			return;
		}

		// The description sits 10 units below the profile's bottom, or at the profile's top when
		// the profile is empty. The answer sits 10 units below the description. The content height
		// ends 5 units below the answer.
		float dis = _profileStr != string.Empty ? 10 + _profileRectTrans.rect.height : 0;
		_descRectTrans.anchoredPosition = new Vector2(_descRectTrans.anchoredPosition.x, -(-_profileRectTrans.anchoredPosition.y + dis));
		_answerRectTrans.anchoredPosition = new Vector3(_answerRectTrans.anchoredPosition.x, -(-_descRectTrans.anchoredPosition.y + _descRectTrans.rect.height + 10));
		dis = _answerStr != string.Empty? _answerRectTrans.rect.height + 5 : 0;
		contentView.sizeDelta = new Vector2(contentView.sizeDelta.x, - _answerRectTrans.anchoredPosition.y + dis);

		// _moveSpeed counts frames, so the index advances one character every sixth frame. The
		// length includes the two leading full-width spaces added in InitView.
		if(_moveIndex < _descStr.Length){
			_moveSpeed ++;
			if(_moveSpeed > 5){
				_moveIndex ++;
				_moveSpeed = 0;

				// For example, goldUpperLimit 100, a 200-character description, index 50 and
				// goldHasGot 10 give floor(25) - 10 = 15. A negative result is clamped to 0.
				_info.goldCanGet = (int)System.Math.Floor(_info.goldUpperLimit * ((float)_moveIndex/(float)_descStr.Length)) - _info.goldHasGot;
				_info.goldCanGet = _info.goldCanGet < 0 ? 0 : _info.goldCanGet;
				awardGetTxt.text = _info.goldCanGet.ToString();
				TakeGoldBtn.interactable = _info.goldCanGet > 0;
				awardTipTxt.text = "阅读还可获得 " + _info.goldRest + " 金币";

				// Fires at most once per InitView, and only if the entry was at most half read
				// when opened.
				if(_isRandomAwardRight && _info.readPercent > 0.5f){
					_isRandomAwardRight = false;
					SendMessageUpwards("JudgeRandomAward");

					KnowledgeHouseManager.Instance.SetHasRead(_info);
				}
			}
		} else {
			// With the whole description read, this branch runs and calls SetReadFinish on every
			// frame.
			_info.goldCanGet = (int)System.Math.Floor(_info.goldUpperLimit * ((float)_moveIndex/(float)_descStr.Length)) - _info.goldHasGot;
			_info.goldCanGet = _info.goldCanGet < 0 ? 0 : _info.goldCanGet;
			awardGetTxt.text = _info.goldCanGet.ToString();
			TakeGoldBtn.interactable = _info.goldCanGet > 0;
			KnowledgeHouseManager.Instance.SetReadFinish(_info);
		}
	}

	public void InitView(KnowledgeHouseData info, int subjectId){
		_subjectId = subjectId;
		_info = info;
		nameTxt.text = _info.id + "  " + _info.info.name;
		subjectTxt.text = "科目：" + _info.subjectInfo.name;
		classifyTxt.text = "类别：" + _info.classifyInfo.name;
		_profileStr = _info.info.profile.Replace("<br/>", "\n");
		profileTxt.text = _profileStr;
		_descStr = "　　" + _info.info.desc.Replace("<br/>", "\n　　");
		descTxt.text = _descStr;
		_answerStr = _info.info.answer.Replace("<br/>", "\n");
		answerTxt.text = _answerStr;

		_profileRectTrans = profileTxt.rectTransform;
		_descRectTrans = descTxt.rectTransform;
		_answerRectTrans = answerTxt.rectTransform;

		// Reading resumes from the stored fraction, so an entry read 0.4 with a 100-character
		// description starts at index 40.
		_moveIndex = (int)(_info.readPercent * _descStr.Length);
		_moveSpeed = 0;

		RefreshNextBtnStatus();
		RefreshStoreStatus();

		if(_info.readPercent <= 0.5f){
			_isRandomAwardRight = true;
		} else {
			_isRandomAwardRight = false;
		}
		_isClickRead = false;
		// Clearing the clip makes the read button fetch or reuse audio for the new entry rather
		// than replay the last one.
		GetComponent<AudioSource>().clip = null;

		maskView.SetAlpha(0);

		_frame = 0;
		// The reset argument depends only on whether the entry has an answer text.
		if(_answerStr == string.Empty)
			erasureMaskView.Reset(100);
		else
			erasureMaskView.Reset(0);
	}
		
	void RefreshNextBtnStatus(){
		int num = KnowledgeHouseManager.Instance.GetUnreadFinishCountBySubjectId(_subjectId);
		if(num > 0){
			nextBtn.interactable = true;
		} else {
			nextBtn.interactable = false;
		}
		unReadFinishTxt.text = "未读完学识：" + num;
	}

	void RefreshStoreStatus(){
		storeBtn.targetGraphic = _info.isStore ? enStoreIcon : unStoreIcon;
		enStoreIcon.gameObject.SetActive(_info.isStore);
		unStoreIcon.gameObject.SetActive(!_info.isStore);
	}

	public void ShowAnswerTxt(){
		_answerRectTrans.gameObject.SetActive(true);
	}

	public void ShowNextKnowledge(){
		KnowledgeHouseData nextInfo;
		// The last entry wraps to index 0. An entry not in the list gives IndexOf -1, which also
		// selects index 0.
		int curIndex = uppperDataList.IndexOf(_info);
		if(curIndex == uppperDataList.Count-1){
			nextInfo = uppperDataList[0];
		} else {
			nextInfo = uppperDataList[curIndex + 1];
		}
		KnowledgeHouseManager.Instance.SendChangeGoldCanGet(_info.id, _info.goldCanGet);
		InitView(nextInfo, _subjectId);
	}

	/// <summary>
	/// 收藏知识
	/// </summary>
	public void StoreBtnClickHandler(){
		KnowledgeHouseManager.Instance.SetIsStore(_info);
		RefreshStoreStatus();
	}

	/// <summary>
	/// The claim is two-step. The gold count is sent first, and UpdateSendGetAwardGold polls each
	/// timer tick until the manager raises isUpdateSendGetAwardGold, then sends the claim.
	/// </summary>
	public void GetAwardBtnClickHandler(){
		if(_info.goldCanGet <= 0){
			TakeGoldBtn.interactable = false;
			return;
		}
		KnowledgeHouseManager.Instance.isGetAwardBtnClickHandlerClick = true;
		Facade.g_timer.AddUpdateHandler(UpdateSendGetAwardGold);
		KnowledgeHouseManager.Instance.SendChangeGoldCanGet(_info.id, _info.goldCanGet);
	}

	/// <summary>
	/// Returns true only on the tick that sends the claim and clears the manager's flag.
	/// </summary>
	bool UpdateSendGetAwardGold(float t){
		if(KnowledgeHouseManager.Instance.isUpdateSendGetAwardGold){
			KnowledgeHouseManager.Instance.SendGetAwardGold(_info.id, _info.goldCanGet);
			KnowledgeHouseManager.Instance.isUpdateSendGetAwardGold = false;
			return true;
		}
		return false;
	}

	/// <summary>
	/// 点击播音处理
	/// </summary>
	public void ReadBtnClickHandler(){
		// Once a clip is loaded, the button only toggles pause and play.
		if(GetComponent<AudioSource>().clip != null){
			if(GetComponent<AudioSource>().isPlaying){
				GetComponent<AudioSource>().Pause();
			} else {
				GetComponent<AudioSource>().Play();
			}
			return;
		}
		// Blocks repeat requests while a speech request for this entry is still pending.
		if(_isClickRead){
			return;
		}
		if(KnowledgeHouseManager.Instance.audioClipDic.ContainsKey(_info.id)){
			GetComponent<AudioSource>().clip = KnowledgeHouseManager.Instance.audioClipDic[_info.id];
			GetComponent<AudioSource>().Play();
			return;
		}
		// Newlines and spaces are stripped before the text goes to the speech service, and the
		// result is loaded into this view's AudioSource by RequestTTSCompleteHandler.
		string text = _info.info.desc.Replace("\n", string.Empty).Replace(" ", string.Empty).Replace ("<br/>", "\n　　");
		StartCoroutine(KnowledgeHouseManager.Instance.UseBaiduTTS_REST(text, RequestTTSCompleteHandler));
		_isClickRead = true;

		// During the guide step the buttons are turned off so the player follows the guided path.
		if(NoviceGuideManager.Instance.getCurrentPoint() == 4060)
		{
			NoviceGuideManager.Instance.guideByPoint(4061);
			KnowledgeHouseManager.Instance._knowledgeHouseMainViewUI.guideTouch(false);
			storeBtn.enabled = false;
			readBtn.enabled = false;
			awardBtn.enabled = false;
		}
	}

	void RequestTTSCompleteHandler(){
		StartCoroutine(KnowledgeHouseManager.Instance.ReadBaiduTTS_REST(GetComponent<AudioSource>(), _info.id));
	}

	/// <summary>
	/// 领取奖励.
	/// </summary>
	public void getAward()
	{
		KnowledgeHouseManager.Instance.SendGetAwardGold(_info.id, _info.goldCanGet);
	}
}
