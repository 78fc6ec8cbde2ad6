/*
 * Plays a short level-up pop. The txt child image scales to 1 over 0.7 s and then to 0.8 over 0.4
 * s, and the object is destroyed 0.5 s after the sequence ends.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class SU_UpLv : MonoBehaviour {

    private Image Img_txt;

    void Awake()
    {
        Img_txt = transform.Find("txt").GetComponent<Image>();
    }

    void Start()
    {

        Sequence quence = DOTween.Sequence();
        quence.Append(Img_txt.transform.DOScale(1, 0.7f));
        quence.Append(Img_txt.transform.DOScale(0.8f, 0.4f));
        quence.AppendCallback(DestroyMe);
    }

    private void DestroyMe()
    {
        Destroy(gameObject, 0.5f);
    }

}
