/*
 * Turns the role platform toward one of four slots. Start captures each slot's rotation; every
 * frame the platform lerps toward the current slot's rotation and the turntable toward an Euler
 * angle of 90 degrees per index. SetIndex also hides the particle object and shows it again one
 * second later.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class PlayerFlat : MonoBehaviour
{
    public List<Transform> flat;
    public GameObject lizi;
    Quaternion[] rotations;
    int currentIndex;
    int lastIndex;
    public Transform zhuanpan;
    Quaternion[] zhuanRotation;
    bool startlizi;
    float lizitime;
    void Start()
    {
        currentIndex = 0;
        // Only four rotations are stored, so flat must hold at most four slots.
        rotations = new Quaternion[4];
        for (int i = 0; i < flat.Count; i++)
        {
            rotations[i] = flat[i].rotation;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.rotation != rotations[currentIndex])
        {
            // Moving a fraction of the remaining way each frame slows the turn as it nears the
            // target.
            transform.rotation = Quaternion.Lerp(transform.rotation, rotations[currentIndex], Time.deltaTime*5);
            Quaternion tempq = Quaternion.Euler(new Vector3(-90, 90 * currentIndex, 0));
            zhuanpan.rotation = Quaternion.Lerp(zhuanpan.rotation, tempq, Time.deltaTime*5);
        }
        if (startlizi)
        {
            lizitime += Time.deltaTime;
            if (lizitime >= 1)
            {
                lizi.SetActive(true);
                startlizi = false;
                lizitime = 0;
            }
        }
        }

    public void TurnRight()
    {
        if (currentIndex != 3)
        {
            currentIndex++;
        }
        else
        {
            currentIndex = 0;
        }
    }

    public void TurnLeft()
    {
        if (currentIndex != 0)
        {
            currentIndex--;
        }
        else
        {
            currentIndex = 3;
        }
    }

    public void SetIndex(int index)
    {
        if (index == 0)
        {
            currentIndex = 0;
        }
        else
        {
            // Slot indices map backwards to rotation indices: slot 1 uses rotation 3, slot 3 uses
            // rotation 1.
            currentIndex = 4-index;
        }
        startlizi = true;
        lizitime = 0;
        lizi.SetActive(false);
    }

}
