/*
 * Attribute naming the device struct type a parameter class converts to, such as tag_agc on AGC.
 */
using System;

namespace UserRun.Models
{
    /// <summary>
    /// 转换类型
    /// </summary>
    public class RelaTypeAttribute : Attribute
    {
        public RelaTypeAttribute(Type t)
        {
            RelativeStruct = t;
        }


        public Type RelativeStruct { get; set; }

    }
}
