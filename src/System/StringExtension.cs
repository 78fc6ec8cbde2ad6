/*
 * Returns the rest of a string after a given prefix. Example: "abcdef".CutTop("abc") gives "def".
 * When the prefix is absent, as in "xabc".CutTop("abc"), it gives an empty string.
 */
using System;



namespace System
{
   public static class StringExtension
    {
        /// <summary>
        ///  字符串截取前缀
        /// </summary>
        /// <param name="self"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string CutTop(this string self, string value)
        {
            if (self.Length >= value.Length && self.IndexOf(value) == 0)
            {
                //有前缀
                return self.Remove(0, value.Length);
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
