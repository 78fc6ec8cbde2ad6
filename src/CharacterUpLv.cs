/*
 * Plays a level-up banner. On Start a DOTween sequence slides the object to local Y 0, scales the
 * text image, fades it out and back, then sets it to white, while the wing scales in from 0.2 s.
 * The star child is shown after UpTime seconds, and the object destroys itself half a second after
 * the sequence ends or after any left-click.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// 首页升级的动画，看是不是还要其他的动画组合
/// </summary>
public class CharacterUpLv : MonoBehaviour {

    private Image Img_txt;
    private Image Img_wing;
    private GameObject star;
    public float UpTime = 0.5f;

    void Awake()
    {
        Img_txt = transform.Find("txt").GetComponent<Image>();
        Img_wing = transform.Find("wing").GetComponent<Image>();
        star = transform.Find("star").gameObject;
    }

    void Start()
    {
        Invoke("DisplayStar", UpTime);
        Sequence quence = DOTween.Sequence();
        quence.Append(transform.DOLocalMoveY(0, UpTime));
        quence.Append(Img_txt.transform.DOScale(1, 1));
        // Two yoyo loops fade the text to alpha 0 and back in, which takes 2 seconds in total.
        quence.Append(Img_txt.DOColor(new Color(255, 255, 255, 0), 1).SetLoops(2, LoopType.Yoyo));
        quence.Append(Img_txt.DOColor(Color.white, 0.1f));
        quence.Insert(0.2f, Img_wing.transform.DOScale(1, 1));
        quence.AppendCallback(DestroyMe);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Destroy(gameObject, 0.5f);
        }

    }

    private void DisplayStar()
    {
        star.SetActive(true);
    }

    private void DestroyMe()
    {
        Destroy(gameObject, 0.5f);
    }

}
