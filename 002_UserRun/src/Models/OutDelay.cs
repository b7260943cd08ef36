namespace UserRun.Models
{
    /// <summary>
    /// Output delay parameters: the same block as the input delay (tag_delay), on an output
    /// channel.
    /// </summary>
    public class OutDelay : InDelay
    {
    }
}
