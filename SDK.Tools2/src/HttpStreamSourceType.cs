/*
 * Nests the Source enum, whose members name three stream encodings.
 */
namespace SDK.Tools2
{
    public class HttpStreamSourceType
    {
        public enum Source
        {
            /// <summary>
            /// MJPEG is member zero, so default(Source) equals MJPEG.
            /// </summary>
            MJPEG,
            H264,
            MPEG4,
        };
    }
}
