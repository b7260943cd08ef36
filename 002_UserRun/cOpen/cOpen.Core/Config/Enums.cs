namespace cOpen.Config
{
    public enum Enum_Language
    {
        CH,
        EN,
    }

    /// <summary>
    /// DSP module types that need a struct type of their own in ParamManager.TypeDic.
    /// </summary>
    public enum DSPType
    {
        DT_P17B_TEST_AECSelector,
    }
}
