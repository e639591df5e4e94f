/*
 * Connection modes with explicit int values. The values 6 and 8 are skipped, so keep each number
 * as written when editing.
 */
namespace PeldeRel
{
    using System.Runtime.CompilerServices;

    public enum __MIDL___MIDL_itf_ALREDORAxViewer_0261_0001
    {
        CONNECT_NONE = 0,
        CONNECT_LIVE = 1,
        CONNECT_SEARCH = 2,
        CONNECT_BACKUP = 3,
        CONNECT_SETUP = 4,
        CONNECT_GETINFO = 5,
        CONNECT_USB = 7,
        CONNECT_EVENT = 9
    }
}
