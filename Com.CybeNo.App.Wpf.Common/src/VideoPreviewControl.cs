/*
 * Displays one video stream of a media source in a WinForms panel hosted inside WPF. Setting
 * PreviewSource subscribes to the source's data and format events. The format handler picks the
 * stream and its image layout. The data handler keeps that stream's latest frame and blits it to
 * the panel, raising WinFormVideoRedraw from the blit callback. Both handlers and GetCurrentBitmap
 * share the stream id, the image layout and the frame under one lock. Panel mouse moves and
 * left-button presses are reported in panel pixels.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using SDK.Data;
using SDK.Tools;

namespace Com.CybeNo.App.Wpf.Common
{
    /// <summary>
    /// Shows the decoded video of its source on a WinForms panel through the renderer. For every
    /// frame it raises WinFormVideoRedraw with the renderer's surface, so the owner draws on it.
    /// While the frame is locked the last frame is shown again instead of new ones.
    /// </summary>
    public class VideoPreviewControl : UserControl, IDisposable
    {
        /// <summary>
        /// A mouse position in the preview's pixels.
        /// </summary>
        public class VideoMouseEventArgs : EventArgs
        {
            public int X;
            public int Y;

            public VideoMouseEventArgs(int x, int y)
            {
                X = x;
                Y = y;
            }
        }

        public event EventHandler<VideoMouseEventArgs> VideoMouseMove;
        public event EventHandler<VideoMouseEventArgs> VideoMouseLeftButtonDown;
        public event EventHandler<VideoMouseEventArgs> VideoMouseLeftButtonUp;
        public event EventHandler<WinFormVideoRedrawArgs> WinFormVideoRedraw;

        private System.Windows.Forms.Panel _panel = new System.Windows.Forms.Panel();
        private WindowsFormsHost _host = new WindowsFormsHost();
        /// <summary>
        /// Reading Handle creates the panel's window handle already in the constructor. Every blit
        /// draws into this stored value.
        /// </summary>
        private IntPtr _panelHandle;
        private sdkDDManager _dd = new sdkDDManager();
        private sdkIMediaSource _source;
        /// <summary>
        /// Stays -1 until onSourceFormatChanged finds a matching stream, and returns to -1 after a
        /// format change that has none.
        /// </summary>
        private int _streamID = -1;
        private sdkIMAGEINFORMATION _imgInfo;
        /// <summary>
        /// Holds the bytes of the last accepted frame. It is kept while the frame is locked and
        /// copied by GetCurrentBitmap.
        /// </summary>
        private byte[] _frame;
        private bool _isEnableVideo = true;
        private bool _isLockFrame;
        private object _sync = new object();

        public VideoPreviewControl()
        {
            _panel.Dock = System.Windows.Forms.DockStyle.Fill;
            _panel.MouseMove += (s, e) => raise(VideoMouseMove, e);
            // Only the left button reaches the down and up events; other buttons are dropped.
            _panel.MouseDown += (s, e) => { if (e.Button == System.Windows.Forms.MouseButtons.Left) raise(VideoMouseLeftButtonDown, e); };
            _panel.MouseUp += (s, e) => { if (e.Button == System.Windows.Forms.MouseButtons.Left) raise(VideoMouseLeftButtonUp, e); };
            _panelHandle = _panel.Handle;
            _host.Child = _panel;
            Content = _host;
        }

        private void raise(EventHandler<VideoMouseEventArgs> handler, System.Windows.Forms.MouseEventArgs e)
        {
            if (handler != null)
                handler(this, new VideoMouseEventArgs(e.X, e.Y));
        }

        public sdkIMediaSource PreviewSource
        {
            get { return _source; }
            set
            {
                // The old source is unhooked before the swap so it stops feeding this control. The
                // format handler then runs at once, so a stream is chosen without waiting for the
                // source's next format change.
                if (_source != null)
                {
                    _source.MediaData -= onMediaData;
                    _source.SourceFormatChanged -= onSourceFormatChanged;
                }
                _source = value;
                if (_source != null)
                {
                    _source.MediaData += onMediaData;
                    _source.SourceFormatChanged += onSourceFormatChanged;
                    onSourceFormatChanged(_source, EventArgs.Empty);
                }
            }
        }

        public bool IsEnableVideo
        {
            get { return _isEnableVideo; }
            set { _isEnableVideo = value; }
        }

        public bool IsLockFrame
        {
            get { return _isLockFrame; }
            set { _isLockFrame = value; }
        }

        /// <summary>
        /// Takes the source's first video stream of decoded frames (fixed-size samples without
        /// temporal compression); with none nothing is shown.
        /// </summary>
        private void onSourceFormatChanged(object sender, EventArgs e)
        {
            lock (_sync)
            {
                _streamID = -1;
                foreach (sdkSTREAMINFO info in _source.StreamInfoList)
                {
                    if (info.type == sdkMEDIATYPE.MEDIATYPE_VIDEO && info.vdoInfo.bFixedSizeSamples == 1 && info.vdoInfo.bTemporalCompression == 0)
                    {
                        _streamID = info.id;
                        _imgInfo = info.vdoInfo.imgInfo;
                        break;
                    }
                }
            }
        }

        private void onMediaData(object sender, sdkMediaDataEventArgs e)
        {
            // With video off the whole call is skipped: no frame is kept and nothing is redrawn.
            if (!_isEnableVideo)
                return;

            lock (_sync)
            {
                foreach (sdkStreamPackage pkg in e.Packages)
                {
                    // Only the first package of the matching stream is used, and it is duplicated
                    // before its bytes are taken. If several matching packages arrive in one call,
                    // the last one wins. While the frame is locked, the held frame is still
                    // blitted again below.
                    if (pkg.StreamID == _streamID && pkg.PackageCollection.Count > 0 && !_isLockFrame)
                        _frame = pkg.PackageCollection[0].Duplicate().byData;
                }
                if (_frame == null)
                    return;

                Guid format = _imgInfo.formatType;
                // formatType is copied into a local for the ref argument, so the call cannot
                // change _imgInfo.
                _dd.Blt(GetHashCode(), ref format, _imgInfo.orientation, _frame, _frame.Length, _imgInfo.nWidth, _imgInfo.nHeight, _imgInfo.nLinePitch, _panelHandle,
                    (dds, width, height) => { if (WinFormVideoRedraw != null) WinFormVideoRedraw(this, new WinFormVideoRedrawArgs(dds, width, height)); });
            }
        }

        /// <summary>
        /// The frame shown now as a 32-bit bitmap; null before the first frame.
        /// </summary>
        public Bitmap GetCurrentBitmap()
        {
            lock (_sync)
            {
                if (_frame == null)
                    return null;

                Bitmap bmp = new Bitmap(_imgInfo.nWidth, _imgInfo.nHeight, PixelFormat.Format32bppRgb);
                BitmapData bd = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
                // Each row starts at y times the line pitch in the frame and y times the stride in
                // the bitmap. For example, width 640 copies min(2560, pitch) bytes per row, so a
                // shorter pitch copies only that many.
                for (int y = 0; y < bmp.Height; y++)
                    Marshal.Copy(_frame, y * _imgInfo.nLinePitch, bd.Scan0 + y * bd.Stride, Math.Min(bmp.Width * 4, _imgInfo.nLinePitch));
                bmp.UnlockBits(bd);
                return bmp;
            }
        }

        public void Dispose()
        {
            // Detaching the source first stops its events before the host and panel are disposed.
            PreviewSource = null;
            _host.Dispose();
            _panel.Dispose();
        }
    }
}
