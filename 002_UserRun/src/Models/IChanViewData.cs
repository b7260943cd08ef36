namespace UserRun.Models
{
    /// <summary>
    /// A channel's settings that can be copied and pasted onto another channel.
    /// </summary>
    public interface IChanViewData
    {
        IChanViewData Copy();

        void Paste(IChanViewData viewData);
    }
}
