/*
 * Base for parameter models that exchange data with a device at DevIP. Derived classes convert
 * themselves to and from a device struct through FillAudioStruct and FillParams, and StructType
 * names that struct through the RelaType attribute. InitCompileDic walks public members marked
 * with Compile, classifies each value with GetSyncType, and flattens simple values, nested models
 * and collections into NotifyValueInfo entries that carry a struct field index and an item index
 * path. UpdateByteDataFromDevice patches BytesData with raw device bytes, and GetDiff finds the
 * span that changed between two buffers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Reflection;
using cOpen.Common;
using cOpen.Protocol.DataStructs;

namespace UserRun.Models
{
    /// <summary>
    /// 获取编译时新的数据
    /// </summary>
    [Serializable]
    abstract public class NotifyData : IDisposable
    {
        /// <summary>
        /// 设备地址
        /// </summary>
        public IPAddress DevIP;

        /// <summary>
        /// 设备传来的byte数组
        /// </summary>
        public byte[] BytesData;

        /// <summary>
        /// 使用的结构体类型
        /// </summary>
        [Browsable(false)]
        public Type StructType
        {
            get
            {
                // Only the first RelaType attribute is used, and attributes inherited from base
                // classes count; a class without one yields null.
                var attributes = (RelaTypeAttribute[]) GetType().GetCustomAttributes(typeof (RelaTypeAttribute), true);
                if (attributes.Length > 0)
                {
                    return attributes[0].RelativeStruct;
                }
                return null;
            }
        }

        /// <summary>
        /// json保存的文件路径
        /// </summary>
        [Browsable(false)]
        public string Path { get; set; }

        /// <summary>
        /// 抽象方法，填充成音频结构体
        /// </summary>
        /// <returns>音频结构体</returns>
        public abstract Object FillAudioStruct();

        /// <summary>
        /// 抽象方法，
        /// </summary>
        /// <param name="Aud_struct">音频结构体类</param>
        public abstract void FillParams(Object Aud_struct);

        /// <summary>
        /// 参数重置
        /// </summary>
        public abstract void ResetParam();


        /// <summary>
        /// 获取触发变量输出类型
        /// </summary>
        /// <param name="obj">字段</param>
        /// <returns>类型</returns>
        public static SyncType GetSyncType(object obj)
        {
            // An INotifyValue whose Value is a string or a value type is SimpleObj, and a
            // NotifyData is ComplexObj. A non-empty IList takes its kind from its first element
            // only: simple values make SimpleCollection, while models or nested simple collections
            // make ComplexCollection. Anything else, including null and empty lists, is None.
            if (obj is INotifyValue)
            {
                if (((obj as INotifyValue).Value is string || (obj as INotifyValue).Value.GetType().IsValueType))
                    return SyncType.SimpleObj;
            }
            if ((obj is NotifyData))
            {
                return SyncType.ComplexObj;
            }
            // Arrays implement IList, so a two-dimensional NotifyValue array such as MixMatrix
            // counts as a collection and is enumerated row by row.
            if (obj is IList)
            {
                if ((obj as IList).Count>0)
                {
                    IEnumerator listEnumerator = (obj as IList).GetEnumerator();
                    listEnumerator.MoveNext();
                    object firstObj = listEnumerator.Current;
                    switch (GetSyncType(firstObj))
                    {
                        case SyncType.SimpleObj:
                            return SyncType.SimpleCollection;
                        case SyncType.ComplexObj:
                        case SyncType.SimpleCollection:
                            return SyncType.ComplexCollection;
                    }
                }
            }
            return SyncType.None;
        }

        /// <summary>
        /// 给内存成员属性添加的注释
        /// </summary>
        /// <param name="info">内存成员</param>
        /// <returns>特性</returns>
        private CompileAttribute GetAttribute(MemberInfo info)
        {
            if (info == null)
            {
                return null;
            }
            // Only the first Compile attribute found on the member is used.
            object[] attributes = info.GetCustomAttributes(typeof (CompileAttribute), true);
            if (attributes.Length > 0)
            {
                return (CompileAttribute) attributes[0];
            }
            return null;
        }

        /// <summary>
        /// 初始化编译字典
        /// </summary>
        /// <param name="itemIndexList">序列化索引</param>
        /// <param name="parentType">父项类型</param>
        /// <returns>编译项目字典</returns>
        protected List<NotifyValueInfo> InitCompileDic(List<int> itemIndexList, CompileFiledType parentType)
        {
            var lissOfINotifyInfos = new List<NotifyValueInfo>();
            // GetFields and GetProperties with no flags return only public members. Private
            // members are never compiled, even when marked, and fields are listed before
            // properties.
            var fields = GetType().GetFields();
            var properties = GetType().GetProperties();
            var allMembers = new List<MemberInfo>();

            allMembers.AddRange(fields.Cast<MemberInfo>());
            allMembers.AddRange(properties.Cast<MemberInfo>());
            foreach (MemberInfo a in allMembers)
            {
                CompileAttribute b = GetAttribute(a);
                // Members without a Compile attribute, such as StructType and Path, are skipped.
                if (b == null) continue;

                object memType;
                if ((a is FieldInfo)) //字段属性
                {
                    memType = (a as FieldInfo).GetValue(this);
                }
                else
                {
                    memType = (a as PropertyInfo).GetValue(this);
                }
                // The member's current value decides its kind, so a collection that is null or
                // empty at this call is None and adds no entries.
                SyncType lSyncType = GetSyncType(memType);
                //如果为触发项
                switch (lSyncType)
                {
                    case SyncType.SimpleObj:
                        // A single value keeps the parent's type and the index path exactly as
                        // received.
                        var notifyValue = new NotifyValueInfo(memType as INotifyValue);
                        notifyValue.FieldInfo = new StructFieldInfo
                            {
                                Type = parentType,
                                FieldIndex = b.StructFieldIndex,
                                FieldName = a.Name,
                                ObjectFileName = b.ObjectFileName,
                                ObjectFileName_En = b.ObjectFileName_En,
                                ItemIndexs = itemIndexList.ToArray<int>(),
                                DisplayDecimalOffset = b.DisplayDecimalOffset,
                                NotSendToDevice = b.NotSendToDevice
                            };
                        lissOfINotifyInfos.Add(notifyValue);
                        break;

                    case SyncType.ComplexObj://如果为复杂类项目
                        // A nested model is flattened with the same index path and parent type, so
                        // its entries look like direct members of this object.
                        lissOfINotifyInfos.AddRange((memType as NotifyData).InitCompileDic(itemIndexList, parentType));
                        break;

                    case SyncType.SimpleCollection://如果为集合
                        // Each element gets the path plus its position. For MixMatrix with 20
                        // inputs, cell [1,3] is element 1*20+3 = 23, so its path ends in 23.
                        int index = 0;
                        foreach (var item in (memType as IList)) //触发项
                        {
                            INotifyValue iNotifyValue = ((INotifyValue) item);
                            var val = new NotifyValueInfo(iNotifyValue);
                            var lNewItemIndexList = new List<int>(itemIndexList);
                            lNewItemIndexList.Add(index);
                            val.FieldInfo = new StructFieldInfo
                                {
                                    Type = CompileFiledType.Collection,
                                    FieldIndex = b.StructFieldIndex,
                                    ObjectFileName_En = b.ObjectFileName_En,
                                    ObjectFileName = b.ObjectFileName,
                                    FieldName = a.Name,
                                    ItemIndexs = lNewItemIndexList.ToArray<int>(),
                                    DisplayDecimalOffset = b.DisplayDecimalOffset,
                                    NotSendToDevice = b.NotSendToDevice
                                };
                            lissOfINotifyInfos.Add(val);
                            index++;
                        }
                        break;

                    // Each element model is flattened with its position appended and type
                    // Collection, so nested lists build paths such as [2, 5].
                    case SyncType.ComplexCollection:

                        index = 0;
                        foreach (var item in (memType as IList))
                        {
                            var lNewItemIndexList = new List<int>(itemIndexList);
                            lNewItemIndexList.Add(index);
                            lissOfINotifyInfos.AddRange((item as NotifyData).InitCompileDic(
                                lNewItemIndexList, CompileFiledType.Collection));
                            index++;
                        }
                        break;
                }
            }
            return lissOfINotifyInfos;
        }

        /// <summary>
        /// 从设备更新字节数据
        /// </summary>
        /// <param name="offset">偏移量</param>
        /// <param name="data">数据</param>
        /// <param name="length">长度</param>
        public void UpdateByteDataFromDevice(int offset, byte[] data, int length)
        {
            // Copies the first length bytes of data into BytesData starting at offset. BytesData
            // must already exist and be long enough, or Array.Copy throws.
            Array.Copy(data, 0, BytesData, offset, length);
        }

        /// <summary>
        /// 获取不同的byte数组
        /// </summary>
        /// <param name="oldBytes">old数组</param>
        /// <param name="data">新数组</param>
        /// <param name="offset">偏移量</param>
        /// <param name="diffdata">新的数据</param>
        public void GetDiff(byte[] oldBytes, byte[] data, ref int offset, ref byte[] diffdata)
        {
            // Runs of differing bytes are collected as start and length pairs; oldBytes must be at
            // least as long as data.
            var differenceStartlist = new List<int>();
            var differenceNumlist = new List<int>();
            int starposition = 0;
            int numDifferent = 0;
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] != oldBytes[i])
                {
                    starposition = i;
                    for (; i < data.Length; i++)
                    {
                        if (data[i] != oldBytes[i])
                        {
                            numDifferent++;
                        }
                        else
                        {
                            differenceStartlist.Add(starposition);
                            differenceNumlist.Add(numDifferent);
                            numDifferent = 0;
                            break;
                        }
                    }
                    // A run that reaches the end of data has no equal byte to close it, so it is
                    // recorded here.
                    if (numDifferent > 0)
                    {
                        differenceStartlist.Add(starposition);
                        differenceNumlist.Add(numDifferent);
                        numDifferent = 0;
                    }
                }
            }
            // The result covers everything from the first run's start to the last run's end,
            // including equal bytes in between. Example: old {0,0,0,0,0} and new {0,1,0,0,2} give
            // runs at 1 and 4, a length of 4 - 1 + 1 = 4, offset 1 and diffdata {1,0,0,2}. With no
            // difference, offset and diffdata stay as passed in.
            if (differenceStartlist.Count > 0)
            {
                offset = differenceStartlist[0];
                int totDifferenceNum = differenceStartlist[differenceStartlist.Count - 1] - differenceStartlist[0] + differenceNumlist[differenceStartlist.Count - 1];
                diffdata = new byte[totDifferenceNum];
                Array.Copy(data, differenceStartlist[0], diffdata, 0, totDifferenceNum);
            }
        }

        /// <summary>
        /// There is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
