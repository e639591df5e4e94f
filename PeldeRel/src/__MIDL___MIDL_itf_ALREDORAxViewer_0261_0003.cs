namespace PeldeRel
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Data kinds numbered explicitly from NONEDATA at 0 through JPEGDATA at 4.
    /// </summary>
    public enum __MIDL___MIDL_itf_ALREDORAxViewer_0261_0003
    {
        NONEDATA = 0,
        AUDIODATA = 1,
        RGB24DATA = 2,
        MPEG4DATA = 3,
        JPEGDATA = 4
    }
}
