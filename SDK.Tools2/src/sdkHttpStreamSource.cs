/*
 * Connects to a camera over HTTP on a background thread and splits the multipart response into
 * video and audio packages, each raised alone through MediaData. Callers set the configuration,
 * the video subtype and an optional audio format, then call Start. The worker builds the URL,
 * sends Basic credentials unless disabled, and raises the format events once per connection before
 * the first matching part. Dispose sets the stop flag and aborts the request in flight under
 * m_Sync so a blocked read ends, and WaitForDispose joins the thread. Parts matching neither
 * content type are skipped.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using SDK.Data;

namespace SDK.Tools2
{
    /// <summary>
    /// Reads a camera's multipart HTTP stream (multipart/x-mixed-replace) on its own thread: each
    /// part whose content type is the media header becomes a video package, each audio part an audio
    /// package. A connection that cannot be made raises ConnectionFault; a stream that breaks after
    /// it started raises ConnectionInterrupted.
    /// </summary>
    public class sdkHttpStreamSource : IHttpStreamSource, IDisposable
    {
        public class Configuration
        {
            public string szLoginID = "";
            public string szLoginPswd = "";
            public string szServerIP = "";
            public int iServerPort = 80;
            /// <summary>
            /// Raised to at least 4096 when the BufferedStream is built.
            /// </summary>
            public int iBufferSize = 65536;              // bytes
            public int iConnectionTimeout = -1;          // milliseconds, negative for no limit
            public sdkVIDEOFRAMERATE FrameRate;
            public string szServerPath = "";
            public string szMediaHeader = "image/jpeg";  // content type of the video parts
            public string szAudioHeader = "audio/x-wav"; // content type of the audio parts
            public HttpStreamSourceType.Source SourceType;
            public Guid SpeciallyCaseGUID;
        }

        public event EventHandler<sdkMediaDataEventArgs> MediaData;
        public event EventHandler SourceFormatChanging;
        public event EventHandler SourceFormatChanged;
        public event EventHandler ConnectionFault;
        public event EventHandler ConnectionInterrupted;

        /// <summary>
        /// Used both as the stream info IDs and as each package's StreamID, so consumers can match
        /// the two.
        /// </summary>
        private const int VIDEO_STREAM_ID = 0;
        private const int AUDIO_STREAM_ID = 1;

        private Configuration m_Cfg = new Configuration();
        /// <summary>
        /// Copied into the video stream's formatType; it stays Guid.Empty unless SetVideoInfo is
        /// called before the format is raised.
        /// </summary>
        private Guid m_VideoSubtype = Guid.Empty;
        /// <summary>
        /// Null means no audio stream is announced and audio parts are skipped.
        /// </summary>
        private sdkAUDIOINFO? m_AudioInfo = null;
        private List<sdkSTREAMINFO> m_StrmInfo = new List<sdkSTREAMINFO>();
        private bool m_bDoCredentials = true;
        /// <summary>
        /// Volatile because Dispose writes it from the caller's thread while the worker polls it.
        /// </summary>
        private volatile bool m_bStop;
        private Thread m_Thread;
        /// <summary>
        /// Stored under m_Sync so Dispose can abort the request in flight.
        /// </summary>
        private HttpWebRequest m_Request;
        private object m_Sync = new object();

        public List<sdkSTREAMINFO> StreamInfoList
        {
            // Returns the list itself; SetFormat replaces it as a whole instead of editing it.
            get { lock (m_Sync) { return m_StrmInfo; } }
        }

        public bool IsDoCredentials
        {
            set { m_bDoCredentials = value; }
        }

        /// <summary>
        /// Read by the worker thread, so it is set before Start.
        /// </summary>
        public void SetConfiguration(Configuration cfg)
        {
            m_Cfg = cfg;
        }

        public void SetVideoInfo(Guid subtype)
        {
            m_VideoSubtype = subtype;
        }

        public void SetAudioInfo(Guid subtype, int bitsPerSample, int samplesPerSec, int avgBytesPerSec, int channels)
        {
            sdkAUDIOINFO info = new sdkAUDIOINFO();
            info.audioFormatID = subtype;
            info.nBitsPerSample = bitsPerSample;
            info.nSamplesPerSec = samplesPerSec;
            info.nAvgBytesPerSec = avgBytesPerSec;
            info.nChannels = channels;
            // Bytes per sample frame, e.g. 2 channels of 16 bits give 4; integer division turns
            // 12-bit mono into 1.
            info.cbBlockSize = channels * bitsPerSample / 8;
            m_AudioInfo = info;
        }

        /// <summary>
        /// Each call starts a new thread, and m_Thread keeps only the latest one.
        /// </summary>
        public void Start()
        {
            m_bStop = false;
            m_Thread = new Thread(ReadStream);
            m_Thread.Name = "sdkHttpStreamSource";
            m_Thread.IsBackground = true;
            m_Thread.Start();
        }

        public bool WaitForDispose(int msTimeout)
        {
            Thread t = m_Thread;
            // True when no thread was started, or when called from the worker itself since a
            // thread cannot join itself; otherwise waits up to msTimeout.
            return t == null || t == Thread.CurrentThread || t.Join(msTimeout);
        }

        public void Dispose()
        {
            // The flag is set first, so the worker's check under m_Sync either sees it and never
            // stores the request, or has stored the request, which is then aborted here.
            m_bStop = true;
            lock (m_Sync)
            {
                if (m_Request != null)
                    m_Request.Abort();
            }
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void ReadStream()
        {
            HttpWebResponse resp = null;
            try
            {
                // The path's leading slashes are trimmed, so a path of /live yields a URL ending
                // in /live rather than //live.
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + m_Cfg.szServerIP + ":" + m_Cfg.iServerPort + "/" + m_Cfg.szServerPath.TrimStart('/'));
                // Timeout bounds GetResponse and ReadWriteTimeout each read of the stream; both
                // get the same value.
                if (m_Cfg.iConnectionTimeout >= 0)
                {
                    req.Timeout = m_Cfg.iConnectionTimeout;
                    req.ReadWriteTimeout = m_Cfg.iConnectionTimeout;
                }
                else
                {
                    req.Timeout = Timeout.Infinite;
                    req.ReadWriteTimeout = Timeout.Infinite;
                }
                // The header goes with the first request: Base64 of the UTF-8 bytes of
                // id:password.
                if (m_bDoCredentials)
                    req.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_Cfg.szLoginID + ":" + m_Cfg.szLoginPswd));
                lock (m_Sync)
                {
                    // Dispose already ran, so nothing is stored or sent and no fault is raised.
                    if (m_bStop)
                        return;
                    m_Request = req;
                }
                resp = (HttpWebResponse)req.GetResponse();
            }
            catch (Exception)
            {
                // A failure after Dispose comes from the abort and stays silent.
                if (!m_bStop)
                    Raise(ConnectionFault);
                return;
            }

            try
            {
                using (resp)
                using (Stream s = new BufferedStream(resp.GetResponseStream(), Math.Max(m_Cfg.iBufferSize, 4096)))
                {
                    // A response without a boundary throws here and ends as ConnectionInterrupted,
                    // not ConnectionFault.
                    ReadParts(s, Boundary(resp.ContentType));
                }
            }
            catch (Exception)
            {
            }
            // Raised also when the server closes the stream normally, unless Dispose stopped it.
            if (!m_bStop)
                Raise(ConnectionInterrupted);
        }

        private static string Boundary(string contentType)
        {
            // For example, boundary="frame" in the content type gives --frame, and a value already
            // starting with -- is kept as it is.
            int i = (contentType ?? "").IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (i < 0)
                throw new InvalidDataException("Not a multipart stream");

            string b = contentType.Substring(i + 9).Split(';')[0].Trim().Trim('"');
            return b.StartsWith("--") ? b : "--" + b;
        }

        /// <summary>
        /// Reads parts until the stream ends or the source is disposed.
        /// </summary>
        private void ReadParts(Stream s, string boundary)
        {
            Stopwatch clock = Stopwatch.StartNew();
            bool bFormatSet = false;
            int nVideo = 0, nAudio = 0;
            string line;
            // True after a part read up to its boundary, when only the tail of that boundary line
            // remains to be read.
            bool bBoundaryRead = false;

            while (!m_bStop)
            {
                // the boundary line (or, after a part read up to its boundary, that line's end),
                // then the part's headers up to an empty line
                if (bBoundaryRead)
                    line = ReadLine(s);
                else
                    while ((line = ReadLine(s)) != null && !line.StartsWith(boundary))
                        ;
                // Null means the stream ended, and a line ending in -- is the closing boundary.
                if (line == null || line.EndsWith("--"))
                    return;

                string szType = "";
                int iLength = -1;
                while (!string.IsNullOrEmpty(line = ReadLine(s)))
                {
                    int i = line.IndexOf(':');
                    if (i < 0)
                        continue;
                    string name = line.Substring(0, i).Trim();
                    // Names compare case-insensitively; a Content-Length that int.Parse rejects
                    // throws and ends the stream as ConnectionInterrupted.
                    if (name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                        szType = line.Substring(i + 1).Trim();
                    else if (name.Equals("Content-Length", StringComparison.OrdinalIgnoreCase))
                        iLength = int.Parse(line.Substring(i + 1).Trim());
                }
                // The stream ended inside the headers.
                if (line == null)
                    return;

                // With a Content-Length the body is read exactly, and the next boundary is
                // searched for afterwards; without one the body ends at CRLF plus the boundary.
                byte[] data = (iLength >= 0) ? ReadExactly(s, iLength) : ReadUntil(s, "\r\n" + boundary);
                if (data == null)
                    return;
                bBoundaryRead = iLength < 0;

                bool bVideo = szType.StartsWith(m_Cfg.szMediaHeader, StringComparison.OrdinalIgnoreCase);
                // Video wins when both types match; audio parts count only after SetAudioInfo.
                bool bAudio = !bVideo && szType.StartsWith(m_Cfg.szAudioHeader, StringComparison.OrdinalIgnoreCase) && m_AudioInfo.HasValue;
                if (!bVideo && !bAudio)
                    continue;

                // The format is raised once per connection, before the first package, so consumers
                // know the streams before any data arrives.
                if (!bFormatSet)
                {
                    SetFormat();
                    bFormatSet = true;
                }

                sdkMediaPackage pkg = new sdkMediaPackage();
                pkg.byData = data;
                pkg.cbEffectiveData = data.Length;
                pkg.cbSample = data.Length;
                pkg.bKey = true;
                // Time since the parts loop began, e.g. a part arriving 1.5 s in gets 1500.
                pkg.msPresentTime = clock.Elapsed.TotalMilliseconds;
                pkg.IsPresentTimeEffective = true;
                // Video and audio each count from 0 on their own, and SeqNum repeats that count.
                pkg.nSample = bVideo ? nVideo++ : nAudio++;
                pkg.SeqNum = pkg.nSample;
                pkg.IsSequNumEffective = true;

                sdkStreamPackage strm = new sdkStreamPackage();
                strm.StreamID = bVideo ? VIDEO_STREAM_ID : AUDIO_STREAM_ID;
                strm.Type = bVideo ? sdkMEDIATYPE.MEDIATYPE_VIDEO : sdkMEDIATYPE.MEDIATYPE_AUDIO;
                strm.PackageCollection = new List<sdkMediaPackage>() { pkg };

                EventHandler<sdkMediaDataEventArgs> h = MediaData;
                // Checked again so a part finished after Dispose is not delivered.
                if (h != null && !m_bStop)
                    h(this, new sdkMediaDataEventArgs(new List<sdkStreamPackage>() { strm }));
            }
        }

        /// <summary>
        /// The stream info raised before the first data: the video stream, and the audio stream when
        /// one was set.
        /// </summary>
        private void SetFormat()
        {
            Raise(SourceFormatChanging);

            // Both streams share one reference pairing time 0 with the UTC time the format was
            // raised.
            sdkDateTimeReference clockRef = new sdkDateTimeReference();
            clockRef.IsRefEffective = true;
            clockRef.Time_in_Millisecond = 0;
            clockRef.Time_in_UtcDateTimeStruct = DateTime.UtcNow;

            List<sdkSTREAMINFO> lst = new List<sdkSTREAMINFO>();
            sdkSTREAMINFO video = new sdkSTREAMINFO();
            video.id = VIDEO_STREAM_ID;
            video.type = sdkMEDIATYPE.MEDIATYPE_VIDEO;
            video.name = "Video";
            video.dateTimeRef = clockRef;
            video.vdoInfo.imgInfo.formatType = m_VideoSubtype;
            video.vdoInfo.frmRate = m_Cfg.FrameRate;
            // For example, rate 30 and scale 1 give 33.33 ms per frame; a zero rate leaves the
            // field unset.
            if (m_Cfg.FrameRate.rate > 0)
                video.vdoInfo.msAvgTimePerFrame = 1000.0 * m_Cfg.FrameRate.scale / m_Cfg.FrameRate.rate;
            // Video is always announced, even if only audio parts arrive.
            video.vdoInfo.bTemporalCompression = 1;
            lst.Add(video);

            if (m_AudioInfo.HasValue)
            {
                sdkSTREAMINFO audio = new sdkSTREAMINFO();
                audio.id = AUDIO_STREAM_ID;
                audio.type = sdkMEDIATYPE.MEDIATYPE_AUDIO;
                audio.name = "Audio";
                audio.dateTimeRef = clockRef;
                audio.adoInfo = m_AudioInfo.Value;
                lst.Add(audio);
            }

            lock (m_Sync)
            {
                m_StrmInfo = lst;
            }
            Raise(SourceFormatChanged);
        }

        /// <summary>
        /// Each byte becomes one char, which suits ASCII header lines. A last line without a
        /// newline is still returned, and null comes only at end of stream with nothing read.
        /// </summary>
        private static string ReadLine(Stream s)
        {
            StringBuilder sb = new StringBuilder();
            int b;
            while ((b = s.ReadByte()) >= 0)
            {
                if (b == '\n')
                    return sb.ToString().TrimEnd('\r');
                sb.Append((char)b);
            }
            return (sb.Length > 0) ? sb.ToString() : null;
        }

        private static byte[] ReadExactly(Stream s, int count)
        {
            byte[] data = new byte[count];
            int offset = 0, n;
            while (offset < count && (n = s.Read(data, offset, count - offset)) > 0)
                offset += n;
            // Null when the stream ends before count bytes arrive.
            return (offset == count) ? data : null;
        }

        // The bytes before the marker; the marker's line is left for the boundary search
        private static byte[] ReadUntil(Stream s, string marker)
        {
            // The marker is CRLF followed by the boundary, e.g. CRLF--frame.
            byte[] end = Encoding.ASCII.GetBytes(marker);
            MemoryStream ms = new MemoryStream();
            int b;
            while ((b = s.ReadByte()) >= 0)
            {
                ms.WriteByte((byte)b);
                // Checked after every byte by comparing the buffer's tail to the marker.
                if (ms.Length >= end.Length && EndsWith(ms, end))
                {
                    // Only the marker is removed; the rest of its line stays in the stream for the
                    // next ReadLine.
                    ms.SetLength(ms.Length - end.Length);
                    return ms.ToArray();
                }
            }
            // The stream ended without the marker, and the partial part is discarded.
            return null;
        }

        private static bool EndsWith(MemoryStream ms, byte[] end)
        {
            // GetBuffer avoids a copy; only the first Length bytes are valid, and start is not
            // negative because the caller checked Length first.
            byte[] buf = ms.GetBuffer();
            long start = ms.Length - end.Length;
            for (int i = 0; i < end.Length; i++)
                if (buf[start + i] != end[i])
                    return false;
            return true;
        }
    }
}
