namespace PeldeRel
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Three modes numbered 1 to 3, where HAND_BOTH (3) equals HAND_DISPLAY | HAND_SEND.
    /// </summary>
    public enum __MIDL___MIDL_itf_ALREDORAxViewer_0261_0002
    {
        HAND_DISPLAY = 1,
        HAND_SEND = 2,
        HAND_BOTH = 3
    }
}
