/*
 * Runs a quiz on one panel. initData keeps the config rows whose unitId matches, and Start shows a
 * random question with the right answer in a random one of four cells. SelectAnswer marks the
 * choice, and Update waits half a second before showing the next question or calling the finish
 * callback once. initData must run before Start, since Start reads the lists it creates;
 * BallAnsControl calls it right after pushing the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BallAnsUI : MonoBehaviour
{
    private Dictionary<int, rallavio.ANSWER_SCENEINCIDNET_1_BALLOON> _dataList;
    private List<int> _idList;
    private List<int> _finsIdList;

    public BallAnsControl.AnswerFinished ansFinsCallBack;

    public List<BallAnsUICell> cellList;
    public Text questionTxt;
    public Text tipTxt;
    public Text correctCountTxt;
    public Text countDonwTxt;

    private int _correctIndex;

    private float _startTime;
    private int _generateCount;
    private float _answerTime;
    private int _correctCount;
    private bool _isFinishAdvance;
    public ulong Uid;
    public int correctCount
    {
        get
        {
            return _correctCount;
        }
    }


    void Start()
    {
        _correctCount = 0;
        // -1 means no answer is pending; a positive value is the time of the last answer.
        _answerTime = -1;
        _isFinishAdvance = false;
        _generateCount = 0;
        GenerateAnswer();
        _startTime = Time.time;
        countDonwTxt.text = string.Empty;
        correctCountTxt.text = string.Empty;
        AudioManager.Instance.playMusicByID(24);
    }

    void Update()
    {
        // Start already produced one question when the config gave at least one row, so
        // _generateCount is then 1 and any answer, right or wrong, ends the quiz 0.5 s later.
        if (_answerTime >0 && Time.time - _answerTime >0.5)
        {
            if (_isFinishAdvance)
            {
                AnswerFinish();
            }
            else if (_generateCount >= 1)
            {
                AnswerFinish();
            }
            else
            {
                GenerateAnswer();
            }
            _answerTime = -1;
        }
    }

    public void initData(rallavio.ANSWER_SCENEINCIDNET_1_BALLOON_ARRAY dataList,int unitId)
    {
        _dataList = new Dictionary<int, rallavio.ANSWER_SCENEINCIDNET_1_BALLOON>();
        _idList = new List<int>();
        _finsIdList = new List<int>();
        var configList = dataList.items;
        foreach (var data in configList)
        {
            if (data.unitId == unitId)
            {
                _dataList.Add(data.id, data);
                _idList.Add(data.id);
            }
        }
    }

    public void SelectAnswer(int index)
    {
        // Clicks during the half-second pause are ignored.
        if (_answerTime > 0)
        {
            return;
        }
        if (_correctIndex == index)
        {
            cellList[_correctIndex].ShowCorrectStatus();
            tipTxt.text = "你答对了耶！";
            _correctCount++;
            _isFinishAdvance = false;
        }
        else
        {
            cellList[_correctIndex].ShowCorrectStatus();
            cellList[index].ShowErrorStatus();
            tipTxt.text = "你答错了哦！";
            _isFinishAdvance = true;
        }
        _answerTime = Time.time;
    }

    private void GenerateAnswer()
    {
        // Stops once every id has been asked, because the loop below could not find an unused id
        // after that.
        if (_finsIdList.Count >= _idList.Count)
        {
            return;
        }
        var size = _idList.Count;
        var index = Random.Range(0, size);
        var getId = _idList[index];
        while (_finsIdList.Contains(getId))
        {
            index = Random.Range(0, size);
            getId = _idList[index];
        }

        var data = _dataList[getId];
        // Wrong answers are the neighbours of the chosen id in _idList, wrapping at both ends:
        // with five ids and index 0 they come from positions 1, 4 and 3.
        var index2 = _idList[index + 1 >= size ? 0 : index + 1];
        var data2 = _dataList[index2];
        var index3 = _idList[index - 1 < 0 ? size - 1 : index - 1];
        var data3 = _dataList[index3];
        var index4 = _idList[index - 2 < 0 ? index - 1 < 0 ? size - 2 : size - 1 : index - 2];
        var data4 = _dataList[index4];

        questionTxt.text = data.chineseStr;
        _correctIndex = Random.Range(0, 4);
        cellList[_correctIndex].RefreshView(data.englishStr);
        // The three cells other than the correct one take the wrong answers in order.
        List<int> tList = new List<int>() { 0, 1, 2, 3 };
        tList.Remove(_correctIndex);
        cellList[tList[0]].RefreshView(data2.englishStr);
        cellList[tList[1]].RefreshView(data3.englishStr);
        cellList[tList[2]].RefreshView(data4.englishStr);


        _finsIdList.Add(getId);
        _generateCount++;
        tipTxt.text = string.Empty;
    }

    private void AnswerFinish()
    {
        if (ansFinsCallBack != null)
        {
            ansFinsCallBack();
        }
        // Cleared after the call so the close button or a later Update cannot fire it a second
        // time.
        ansFinsCallBack = null;
    }

    public void CloseBtnClickHandler()
    {
        AnswerFinish();
    }
}
