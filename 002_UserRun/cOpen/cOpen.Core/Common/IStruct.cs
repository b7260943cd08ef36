namespace cOpen.Common
{
    /// <summary>
    /// A payload that writes itself to bytes and reads itself back, for payloads whose layout is
    /// not a fixed struct (for example UserRun.Models.cmd_data).
    /// </summary>
    public interface IStruct
    {
        byte[] ToBytes();

        void FromBytes(byte[] data);

        /// <summary>
        /// Reads from data starting at position and moves position past what was read.
        /// </summary>
        void FromBytes(byte[] data, ref int position);
    }
}
