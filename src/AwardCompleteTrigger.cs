/*
 * Static registry of completion callbacks keyed by a tag string. AddEvent keeps the first callback
 * for a tag and ignores later ones until RemoveEvent drops it. InvokeEventById runs the callback
 * for one tag and does nothing for unknown tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class AwardCompleteTrigger
{
    static Dictionary<string, Action> eventDic = new Dictionary<string, Action>();
    public static void AddEvent(string tag, Action completeEvent)
    {
        if (!eventDic.ContainsKey(tag))
            eventDic.Add(tag, completeEvent);
    }

    public static void RemoveEvent(string tag)
    {
        if (eventDic.ContainsKey(tag))
            eventDic.Remove(tag);
    }

    public static void InvokeEventById(string tag)
    {
        if (eventDic.ContainsKey(tag))
            eventDic[tag].Invoke();
    }

    public static void InvokeAll()
    {
        for (int i = 0; i < eventDic.Count; i++)
        {
            eventDic.Values.ToArray()[i].Invoke();
        }
    }
}
