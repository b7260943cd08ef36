namespace UserRun.Models
{
    /// <summary>
    /// Kind of processing a meter reads (MeterTypeData.ptype); its values are not known from this
    /// program.
    /// </summary>
    public enum eproc_type
    {
    }
}
