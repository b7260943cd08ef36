namespace UserRun.Common
{
    /// <summary>
    /// Filter mode of the feedback suppressor (AFC.FltMode).
    /// </summary>
    public enum AFCMode
    {
        Narrow,
        Wide,
        Fast,
        Slow
    }
}
