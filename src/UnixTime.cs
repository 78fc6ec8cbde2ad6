using UnityEngine;
using System;

/// <summary>
/// UTC 时间戳转换
/// </summary>
public class UnixTime {


    public UnixTime() { }

    /// <summary>
    /// 方式1：将c# DateTime时间格式转换为Unix时间戳格式
    /// </summary>
    /// <param name="time">时间</param>
    /// <returns>double</returns>
    static public double ConvertDateTimeInt(System.DateTime time) {
        double intResult = 0;
        // The time is converted to UTC, so the result counts seconds from UTC midnight
        // 1970-01-01.
        System.DateTime startTime = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        intResult = (time.ToUniversalTime() - startTime).TotalSeconds;
        return intResult;
    }


    /// <summary>
    /// 方式2：将Unix时间戳转换为DateTime 格式时间
    /// </summary>
    /// <param name="seconds"></param>
    /// <returns></returns>
    static public System.DateTime ConvertIntDateTime(double seconds) {

        System.DateTime dt = System.DateTime.MinValue;
        System.DateTime startTime = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        // This inverts ConvertDateTimeInt with the same UTC epoch, so the returned time is
        // local.
        dt = startTime.AddSeconds(seconds).ToLocalTime();
        return dt;

    }

}
