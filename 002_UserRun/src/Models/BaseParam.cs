/*
 * Base for device parameter blocks: it holds identity fields, raises PropertyChanged for bindings,
 * and declares the virtual steps that subclasses override to initialize, reset, convert to and
 * from device structs, and copy or paste. It also caches a list of compile field descriptors whose
 * entries point back at the owning instance.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using cOpen.Common;
using cOpen.Protocol.DataStructs;

namespace UserRun.Models
{
    [Serializable]
    public class BaseParam : NotifyData, ICloneable, System.ComponentModel.INotifyPropertyChanged
    {
        public System.Net.IPAddress DevIP;
        
        public string Name { get; set; }

        public int DspIndex { get; set; }

        public int CompileType { get; set; }

        public string Tag { get; set; }

        public string TagEn { get; set; }

        public string InputType { get; set; }

        public string InputTypeEn { get; set; }


        public int ChnnIndex { get; set; }

        /// <summary>
        /// The handler list is kept out of serialization, so subscribers are not serialized with
        /// the parameters.
        /// </summary>
        [field: NonSerialized()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises only when a handler is subscribed; the name must match the property as bindings
        /// see it.
        /// </summary>
        public void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Stays null until CompileFiledList is first read or SetCompileFiledList runs.
        /// </summary>
        private List<NotifyValueInfo> _compileFiledList;

        [XmlIgnore]
        public List<NotifyValueInfo> CompileFiledList
        {
            get
            {
                if (_compileFiledList == null)
                {
                    _compileFiledList = GetAllCompileFiledInfo();
                }
                return _compileFiledList;
            }
        }

        /// <summary>
        /// (Re)builds CompileFiledList from the fields as they are now (ParamManager calls it once
        /// the block's InitParam has created them).
        /// </summary>
        public void SetCompileFiledList()
        {
            _compileFiledList = GetAllCompileFiledInfo();
        }

        public BaseParam()
        {
            // Defaults to -1 until a caller sets a channel.
            ChnnIndex = -1;
        }


        public virtual void InitParam()
        {
            //重新初始化机器参数
        }

        public override void ResetParam()
        {
            //重置数据
        }

        /// <summary>
        /// The base returns a boxed 0 rather than a device struct; subclasses such as AGC return
        /// their own struct.
        /// </summary>
        public override object FillAudioStruct()
        {
            //转换成设备对应结构
            return 0;
        }

        public override void FillParams(object Aud_struct)
        {
            //从设备读取数据，转换
        }

        public virtual void SetParamValue(BaseParam param)
        {
            //设置各类型默认值
        }

        /// <summary>
        /// Uses Clone by default, which builds a plain BaseParam rather than the subclass, so
        /// blocks with device settings override this as AGC does.
        /// </summary>
        public virtual BaseParam Copy()
        {
            //参数拷贝
            return (BaseParam)Clone();
        }

        public virtual void Paste(BaseParam param)
        {
            //参数粘贴
        }

        /// <summary>
        /// Entries come from InitCompileDic with an empty list and the Simple mode, and each one is
        /// then pointed at this object.
        /// </summary>
        protected virtual List<NotifyValueInfo> GetAllCompileFiledInfo()
        {
            //先以简易型方案读取
            List<NotifyValueInfo> infoList = this.InitCompileDic(new List<int>(), CompileFiledType.Simple);
            infoList.ForEach((a) => { a.Param = this; });
            return infoList;
        }

        /// <summary>
        /// The cached field list is not shared; it is rebuilt on first access so its entries point
        /// at this instance.
        /// </summary>
        protected BaseParam(BaseParam param)
        {
            // Copies identity fields only and leaves DevIP, Tag, TagEn, InputType and InputTypeEn
            // unset.
            this.Name = param.Name;
            this.Path = param.Path;
            this.DspIndex = param.DspIndex;
            this.CompileType = param.CompileType;
            this.ChnnIndex = param.ChnnIndex;
            this.BytesData = param.BytesData;
            this._compileFiledList = null;
        }

        public virtual object Clone()
        {
            return new BaseParam(this);
        }

    }
}
