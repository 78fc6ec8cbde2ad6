/*
 * Stacks child RectTransforms downward from the top with Spacing between them, then sizes itself
 * to fit.
 */
using UnityEngine;

public class VGroup : MonoBehaviour {

    public float Spacing;
    private int _childCount;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Only a change in child count triggers a rearrange. A child resized in place keeps its
        // old slot until the count changes or ReArrangeLayoutGroup is called.
        if (this.transform.childCount != _childCount)
        {
            ReArrangeLayoutGroup();
            _childCount = this.transform.childCount;
        }
    }

    public void ReArrangeLayoutGroup()
    {
        int childCount = this.transform.childCount;
        float tempPos = 0;
        for (int i = 0; i < childCount; i++)
        {
            RectTransform rect = this.transform.GetChild(i) as RectTransform;
            if (rect == null)
            {
                continue;
            }
            rect.anchoredPosition = new Vector2(0, tempPos);
            // For example, heights 40 and 60 with Spacing 10 place the children at 0 and -50,
            // ending tempPos at -120.
            tempPos -= (rect.sizeDelta.y + this.Spacing);
        }
        RectTransform selfRect = this.GetComponent<RectTransform>();
        if (childCount > 0)
        {
            // In that example the result is 130: the heights plus Spacing once per child and once
            // more.
            selfRect.sizeDelta = new Vector2(selfRect.sizeDelta.x, -(tempPos - this.Spacing));
        }
        else
        {
            selfRect.sizeDelta = new Vector2(selfRect.sizeDelta.x, 0);
        }
    }
}
