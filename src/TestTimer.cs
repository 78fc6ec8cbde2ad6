/*
 * Schedules TimeoutHandler on the global timer at 0.1 and 0.3 seconds with the same string. Each
 * call increments the shared counter and logs the string, the count and Time.time.
 */
using System;
using Foundation.Utils;
using Foundation;
using UnityEngine;

public class TestTimer : MonoBehaviour
{

    int i;

    void Start()
    {
        String str = "hahaha";
        Facade.g_timer.SetTimeout(0.1f, TimeoutHandler, str);
        Facade.g_timer.SetTimeout(0.3f, TimeoutHandler, str);
    }


	void Update () {
	    	
	}

    void doSomething()
    {
        i++;
        Debug.Log(i.ToString() + " time:" + Time.deltaTime);
    }

    public void TimeoutHandler(object vo)
    {
        i++;
        string str = vo as string;
        Debug.Log(str);
        Debug.Log(i.ToString() + " time:" + Time.time);
    }
}
