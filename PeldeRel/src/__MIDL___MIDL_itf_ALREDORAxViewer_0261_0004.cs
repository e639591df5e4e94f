namespace PeldeRel
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Two decoder kinds numbered 1 and 2; default(enum), which is 0, names no member.
    /// </summary>
    public enum __MIDL___MIDL_itf_ALREDORAxViewer_0261_0004
    {
        DEC_MPEG4 = 1,
        DEC_JPEG = 2
    }
}
