/*
 * Checks text against a sensitive-word pattern that is built lazily from the Txt/FilterSt text
 * resource and held by one shared instance; the private constructor allows no other. The first
 * IsStFilter call with non-empty input triggers the load.
 */
using System.Text.RegularExpressions;
using UnityEngine;

public class FilterHelper
{

    private FilterHelper()
    {
        
    }

    private static readonly FilterHelper _instance = new FilterHelper();

    public static FilterHelper Instance { get { return _instance; } }

    private string FilterSt;//敏感字

    //初始化正则表达式
    private void ReadRex()
    {

        TextAsset txt = (TextAsset)Resources.Load("Txt/FilterSt");
        if(txt != null)
        {
            // The file text becomes a group wrapped in .*, so IsMatch is true when that group
            // matches anywhere in the input.
            FilterSt = ".*(" + txt.text + ").*";
        }else
        {
            Debug.Log("找不到屏蔽字库");
        }
         
    }


    /// <summary>
    /// 检测是否敏感字
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public bool IsStFilter(string input)
    {
        if(string.IsNullOrEmpty(input))
        {
            Debug.Log("输入不能为空");
            return false;
        }

        // While the resource is missing, FilterSt stays empty, so the load is tried again on each
        // call.
        if(string.IsNullOrEmpty(FilterSt))
        {
            ReadRex();
        }

        Regex reg = new Regex(FilterSt);
        if(reg.IsMatch(input))
        {
            return true;
        }

        return false;
    }
}
