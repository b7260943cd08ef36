namespace UserRun.Models
{
    /// <summary>
    /// A compiled parameter field: its value, where it sits in the device struct and the
    /// parameter block that holds it.
    /// </summary>
    public class NotifyValueInfo
    {
        public NotifyValueInfo(INotifyValue value)
        {
            Value = value;
        }

        public INotifyValue Value { get; private set; }

        public StructFieldInfo FieldInfo { get; set; }

        public BaseParam Param { get; set; }
    }

    /// <summary>
    /// Where a field sits in the device struct, taken from its CompileAttribute.
    /// </summary>
    public class StructFieldInfo
    {
        public CompileFiledType Type { get; set; }

        public uint FieldIndex { get; set; }

        public string FieldName { get; set; }

        public string ObjectFileName { get; set; }

        public string ObjectFileName_En { get; set; }

        /// <summary>
        /// Positions of the field in its enclosing collections, outermost first.
        /// </summary>
        public int[] ItemIndexs { get; set; }

        public int DisplayDecimalOffset { get; set; }

        public bool NotSendToDevice { get; set; }
    }

    /// <summary>
    /// A field on its own, or an item of a collection (sent with its item indexes).
    /// </summary>
    public enum CompileFiledType
    {
        Simple,
        Collection
    }

    /// <summary>
    /// How NotifyData.GetSyncType classes a member.
    /// </summary>
    public enum SyncType
    {
        None,
        SimpleObj,
        ComplexObj,
        SimpleCollection,
        ComplexCollection
    }
}
