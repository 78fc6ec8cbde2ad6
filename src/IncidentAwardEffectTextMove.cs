/*
 * Slides its RectTransform up 30 units over 1.5 seconds with a DOTween anchored-position tween,
 * then destroys its parent object and invokes the stored callback once with uid before clearing
 * it.
 */
using ValnoZa;
using torvatra;
using DG.Tweening;
using UnityEngine;

//道具移动管理
public class IncidentAwardEffectTextMove : MonoBehaviour
{
    public IncidentAwardEffectManager.PlayCompleteCallBack callBack;
    public ulong uid;
    private float distance;

    void Start()
    {
        RectTransform _rect = GetComponent<RectTransform>();
        Vector2 targetPos = new Vector2(_rect.anchoredPosition.x, _rect.anchoredPosition.y + 30);
        _rect.DOAnchorPos(targetPos, 1.5f).OnComplete(MoveCompleteHandler);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void MoveCompleteHandler()
    {
        Destroy(transform.parent.gameObject);
        if (callBack != null)
        {
            callBack(uid);
        }
        callBack = null;
    }
}
