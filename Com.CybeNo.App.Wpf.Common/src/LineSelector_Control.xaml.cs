/*
 * Lets the user draw line segments over a live video preview, or drag a rectangle to erase the
 * lines it touches, and paints the stored lines onto each redrawn video frame. Mouse input arrives
 * by two routes: the preview control's own video mouse events, and plain WPF mouse events
 * converted from DIPs to pixels. Both feed onMouseDown, onMouseMoving and onMouseUp, which depend
 * on that order because _drawing, set on press and cleared on release, gates the move and release
 * steps. On release the pixel points are scaled into the reference frame size in _frameSize and
 * kept in _lines, which AddLine, RemoveLine, NewSession and the erase path change, raising
 * SelectionChanged when they do. The redraw handler maps _lines from frame coordinates back to the
 * surface size and overlays the in-progress line or rectangle while _drawing is true.
 */
using System; 
using System.Collections.Generic; 
using System.Windows; 
using System.Windows.Controls; 
using System.Windows.Documents; 
using System.Windows.Input; 
using Com.CybeNo.Foundation.Multimedia;
using Com.CybeNo.Service.Multimedia;
using Com.CybeNo.Service.DirectXWrapper; 
using ISourceBlock = SDK.Data.sdkIMediaSource;
using VIDEO_DIM = SDK.Data.sdkVIDEO_DIM;
using LINE = SDK.Data.sdkLINE;
using Com.CybeNo.App.Wpf.Common.Properties;
using Com.CybeNo.Foundation;
using System.Drawing;
using Com.CybeNo.App.Common;

namespace Com.CybeNo.App.Wpf.Common
{
    /// <summary>
    /// 用户控件，用于在视频预览前面划线。
    /// </summary>
    public partial class LineSelector_Control : System.Windows.Controls.UserControl, IDisposable
    {
        #region inner_enum
        /// <summary>
        /// Add means a drag records a new line; Exclude means a drag defines a rectangle, and
        /// stored lines for which Utils.TestLineOnRect returns true against it are dropped.
        /// </summary>
        public enum Behavior { Add, Exclude }
        #endregion

        #region fields
        /// <summary>
        /// Stored lines are in reference-frame coordinates (the space given by _frameSize), not
        /// screen pixels; the erase path replaces this list object rather than editing it.
        /// </summary>
        private List<LINE> _lines = new List<LINE>();
        /// <summary>
        /// The most recently added line, kept apart so single-line mode can keep it. It is null
        /// after NewSession or before any line is added, and it is not cleared when its line is
        /// erased or removed.
        /// </summary>
        private LINE? _latest;
        private bool _isAllowMultipleLine = true;
        /// <summary>
        /// True only between an accepted press and the next release; the move and redraw handlers
        /// check it, and changing the reference size or disabling selection clears it to abandon a
        /// drag.
        /// </summary>
        private bool _drawing;
        /// <summary>
        /// Press and latest move positions in preview pixels, truncated to int; they are scaled
        /// into frame space only on release.
        /// </summary>
        private System.Drawing.Point _drawPointFirst = new System.Drawing.Point(0, 0);
        private System.Drawing.Point _drawPointLast = new System.Drawing.Point(0, 0);
        /// <summary>
        /// Reference frame size that stored line coordinates are measured against; it stays
        /// 1024x768 until VideoReferenceSize is set.
        /// </summary>
        private VIDEO_DIM _frameSize = new VIDEO_DIM(1024, 768);
        private Behavior _mode;
        private bool _isAllowSelection = true;
        /// <summary>
        /// Pen for the stored lines; the add and exclude pens below draw only the in-progress line
        /// or rectangle.
        /// </summary>
        private Pen _pen = new Pen(System.Drawing.Color.FromArgb(255, 0, 0), 3f);
        private Pen _penAdd = new Pen(System.Drawing.Color.FromArgb(255, 0, 0));
        private Pen _penExclude = new Pen(System.Drawing.Color.FromArgb(0, 0, 255));
        private bool _disposed;
        /// <summary>
        /// The limit applies only in multi-line mode; int.MaxValue leaves it effectively unlimited.
        /// </summary>
        private int _maxLines = int.MaxValue;
        /// <summary>
        /// Text shown in a message box when AddLine hits the limit.
        /// </summary>
        private string _maxLineError = Properties.Resources.String8;
        #endregion

        #region constructor
        /// <summary>
        /// 构造函数，挂接预览控件的鼠标与重画事件。
        /// </summary>
        public LineSelector_Control()
        {
            // The handlers are attached after InitializeComponent because that call creates
            // _videoPreviewControl from the XAML.
            InitializeComponent();
            // Both the preview control's video mouse events and its ordinary WPF mouse events are
            // hooked. The video events pass their coordinates straight through, while the WPF
            // handlers convert DIPs to pixels first; both then feed the same press, move and
            // release logic.
            _videoPreviewControl.VideoMouseMove += new EventHandler<VideoPreviewControl.VideoMouseEventArgs>(onPreviewContainer_MouseMove);
            _videoPreviewControl.VideoMouseLeftButtonUp += new EventHandler<VideoPreviewControl.VideoMouseEventArgs>(onPreviewContainer_MouseLeftButtonUp);
            _videoPreviewControl.VideoMouseLeftButtonDown += new EventHandler<VideoPreviewControl.VideoMouseEventArgs>(onPreviewContainer_MouseLeftButtonDown);
            // Each frame redraw goes through onWinFormVideoDisplaying, which paints the lines and
            // then forwards the event to WinFormVideoRedraw subscribers.
            _videoPreviewControl.WinFormVideoRedraw += new EventHandler<WinFormVideoRedrawArgs>(onWinFormVideoDisplaying);
            _videoPreviewControl.MouseLeftButtonUp += new MouseButtonEventHandler(mouseUpEventHandler);
            _videoPreviewControl.MouseLeftButtonDown += new MouseButtonEventHandler(mouseDownEventHandler);
            _videoPreviewControl.MouseMove += new MouseEventHandler(mouseMovingEventHandler);
            // Add is only the starting value; onMouseDown picks the mode from the radio buttons on
            // every press.
            _mode = Behavior.Add;
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// 释放视频预览控件。
        /// </summary>
        /// <param name="disposing">是否释放托管资源。</param>
        protected void Dispose(bool disposing)
        {
            // The flag makes every Dispose call after the first do nothing.
            if (!_disposed)
            {
                _disposed = true;
                // Only the preview control is disposed, and only on the explicit Dispose path.
                if (disposing && _videoPreviewControl != null)
                {
                    _videoPreviewControl.Dispose();
                }
            }
        }

        /// <summary>
        /// 释放资源。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        
        #region DependencyProperty
        #region DefaultVideoPicture
        /// <summary>
        /// 依赖属性，用于表示默认视频预览画面(Windows图像)。
        /// </summary>
        public static readonly System.Windows.DependencyProperty DefaultVideoPictureProperty =
            System.Windows.DependencyProperty.Register("DefaultVideoPicture", typeof(System.Windows.Controls.Image), typeof(LineSelector_Control), new System.Windows.PropertyMetadata(null));
        /// <summary>
        /// 获取或设置默认视频预览画面(Windows图像)。
        /// </summary>
        public System.Windows.Controls.Image DefaultVideoPicture
        {
            get { return (System.Windows.Controls.Image)GetValue(DefaultVideoPictureProperty); }
            set { SetValue(DefaultVideoPictureProperty, value); }
        }
        #endregion
        #region PreviewVideoWidth
        /// <summary>
        /// 依赖属性，用于表示视频预览宽度为（WPF DU）。
        /// </summary>
        public static readonly System.Windows.DependencyProperty PreviewVideoWidthProperty =
            System.Windows.DependencyProperty.Register("PreviewVideoWidth", typeof(double), typeof(LineSelector_Control), new System.Windows.PropertyMetadata(double.NaN));
        /// <summary>
        /// 获取或设置视频预览宽度（WPF DU）。
        /// </summary>
        public double PreviewVideoWidth
        {
            get { return (double)GetValue(PreviewVideoWidthProperty); }
            set { SetValue(PreviewVideoWidthProperty, value); }
        }
        #endregion
        #region PreviewVideoHeight
        /// <summary>
        /// 依赖属性，用于表示视频预览高度（WPF DU）。
        /// </summary>
        public static readonly System.Windows.DependencyProperty PreviewVideoHeightProperty =
            System.Windows.DependencyProperty.Register("PreviewVideoHeight", typeof(double), typeof(LineSelector_Control), new System.Windows.PropertyMetadata(double.NaN));
        /// <summary>
        /// 获取或设置视频预览高度（WPF DU）。
        /// </summary>
        public double PreviewVideoHeight
        {
            get { return (double)GetValue(PreviewVideoHeightProperty); }
            set { SetValue(PreviewVideoHeightProperty, value); }
        }
        #endregion
        #region ButtonPanelVisibility
        /// <summary>
        /// 依赖属性，用于表示是否显示按钮面板。
        /// </summary>
        public static readonly System.Windows.DependencyProperty ButtonPanelVisibilityProperty =
            System.Windows.DependencyProperty.Register("ButtonPanelVisibility", typeof(System.Windows.Visibility), typeof(LineSelector_Control), new System.Windows.PropertyMetadata(System.Windows.Visibility.Visible));
        /// <summary>
        /// 获取或设置按钮面板是否显示：默认为显示。
        /// </summary>
        public System.Windows.Visibility ButtonPanelVisibility
        {
            get { return (System.Windows.Visibility)GetValue(ButtonPanelVisibilityProperty); }
            set { SetValue(ButtonPanelVisibilityProperty, value); }
        }
        #endregion
        #endregion
        
        #region public_event
        /// <summary>
        /// 所选线改变。
        /// </summary>
        public event EventHandler SelectionChanged;
        /// <summary>
        /// 视频重画。
        /// </summary>
        public event EventHandler<WinFormVideoRedrawArgs> WinFormVideoRedraw;
        #endregion
        
        #region VideoPreview_methods
        /// <summary>
        /// 获取或设置视频预览源 Component 的 INPUT 接口
        /// </summary>
        public ISourceBlock PreviewSource
        {
            // Passes straight through to the preview control; this control keeps no copy of the
            // source.
            get { return _videoPreviewControl.PreviewSource; }
            set { _videoPreviewControl.PreviewSource = value; }

        }
        
        /// <summary>
        /// 启用或停止视频预览。
        /// </summary>
        public bool IsEnableVideo
        {
            get { return this._videoPreviewControl.IsEnableVideo; }
            set { this._videoPreviewControl.IsEnableVideo = value; }
        }
        /// <summary>
        /// 获取或设置是否锁视频帧。
        /// </summary>
        public bool IsLockFrame
        {
            get
            {
                return _videoPreviewControl.IsLockFrame;
            }
            set
            {
                // When the checkbox differs, only the checkbox is changed. Its Checked or
                // Unchecked handler then calls this setter again; the values now match, and the
                // else branch applies the lock to the preview control. Setting the checkbox is
                // therefore the route by which the preview lock changes.
                if (this._LockFrame_checkBox.IsChecked.Value != value)
                {
                    // Comparing the current thread's dispatcher with the control's tells whether
                    // the call came from the UI thread. Otherwise the checkbox change is
                    // marshalled with a synchronous Invoke, so the setter returns only after the
                    // checkbox, and through its handler the preview lock, have been updated.
                    if (System.Windows.Threading.Dispatcher.CurrentDispatcher == this.Dispatcher)
                    {
                        _LockFrame_checkBox.IsChecked = value;
                    }
                    else
                    {
                        this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, (SimpleDelgJob)delegate()
                            {
                                this._LockFrame_checkBox.IsChecked = value;
                                return null;
                            });
                    }
                }
                else
                {
                    this._videoPreviewControl.IsLockFrame = value;
                }
            }
        }
        #endregion
        
        #region public_methods
        /// <summary>
        /// 选择的框区域大小，用在绘图时将会将线段所在的分辨率转换到当前屏幕的分辨率。
        /// </summary>
        /// <remarks>选框区域必须与线段所在的视频分辨率相同，否则后面的坐标换算会出错。</remarks>
        public VIDEO_DIM VideoReferenceSize
        {
            get { return _frameSize; }
            set
            {
                // A drag in progress is dropped, because its press point would be scaled against
                // the new size on release.
                _frameSize = value;
                _drawing = false;
            }
        }

        /// <summary>
        /// 获取或设置是否为增加划线模式。
        /// </summary>
        public bool IsAdding
        {
            get
            {
                // Reads the radio button, so the value reflects the UI rather than _mode, which
                // changes only on the next mouse press.
                return _newLine_radioButton.IsChecked.Value;
            }
            set
            {
                _newLine_radioButton.IsChecked = value;
            }
        }
        /// <summary>
        /// 获取或设置是否为排除划线模式。
        /// </summary>
        public bool IsExcluding
        {
            get
            {
                return _deleteLine_radioButton.IsChecked.Value;
            }
            set
            {
                // In single-line mode the exclude button is forced off whatever value is passed.
                if (_isAllowMultipleLine)
                {
                    _deleteLine_radioButton.IsChecked = value;
                }
                else
                {
                    _deleteLine_radioButton.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// 获取或设置是否可进行划线交互。
        /// </summary>
        public bool IsAllowSelection
        {
            get { return _isAllowSelection; }
            set
            {
                _isAllowSelection = value;            
                // Disabling selection also abandons a drag, and onMouseDown refuses new presses
                // while this is false.
                if (!value)
                {
                    _drawing = false;
                }
            }
        }
        /// <summary>
        /// 获取或设置增加区域划线的画笔
        /// </summary>
        public Pen PenAdd
        {
            get { return _penAdd; }
            set { _penAdd = value; }
        }
        /// <summary>
        /// 获取或设置去除区域划线的画笔。
        /// </summary>
        public Pen PenExclude
        {
            get { return _penExclude; }
            set { _penExclude = value; }
        }

        /// <summary>
        /// 获取或设置当前是否允许多线模式。
        /// </summary>
        public bool IsAllowMultipleLines
        {
            get { return _isAllowMultipleLine; }

            set
            {
                _isAllowMultipleLine = value;
                if (value)//多线模式按钮有效
                {
                    _newLine_radioButton.Visibility = Visibility.Visible;
                    _deleteLine_radioButton.Visibility = Visibility.Visible;
                    _clear_button.Visibility = Visibility.Visible;
                }
                if (!value)//单线模式操作无效
                {
                    _newLine_radioButton.Visibility = Visibility.Collapsed;
                    _deleteLine_radioButton.Visibility = Visibility.Collapsed;                    
                    _clear_button.Visibility = Visibility.Visible;                   
                    // Switching to single-line mode keeps only the most recently added line, or the
                    // newest remaining line when that one is no longer selected.
                    if (_lines.Count > 0)
                    {
                        // For example, with lines A, B and C and _latest = B, only B remains; if B
                        // had been erased, C remains. No SelectionChanged is raised for this
                        // trimming.
                        if (_latest == null || !_lines.Contains(_latest.Value))
                            _latest = _lines[_lines.Count - 1];
                        _lines.Clear();
                        _lines.Add(_latest.Value);
                    }
                }
            }
        }
        
        /// <summary>
        /// 获取或设置多线模式下最大划线数，若超出则拒绝划线。
        /// </summary>
        public int MaxLineCount
        {
            get { return _maxLines; }
            set
            {
                // Values below 1 throw InvalidArgsException and leave the current limit unchanged.
                if (value < 1)
                {
                    throw new InvalidArgsException();
                }
                else
                {
                    _maxLines = value;
                    // Lowering the limit below the current count clears all lines rather than
                    // trimming them: with 5 lines, setting 3 empties the list and raises
                    // SelectionChanged through NewSession.
                    if (_lines.Count > _maxLines)
                    {
                        NewSession();
                    }
                }
            }
        }
        /// <summary>
        /// 获取或设置最后一次添加的线。
        /// </summary>
        public LINE? LastAddedLine
        {
            get { return _latest; }
            // Setting this changes only what single-line mode keeps; it does not add the line to
            // _lines.
            set { _latest = value; }
        }
        /// <summary>
        /// 获取选择的所有线。
        /// </summary>
        public LINE[] LineSelected
        {
            // Returns a copy, so callers cannot change _lines through it.
            get { return _lines.ToArray(); }
        }
        /// <summary>
        /// 获取或设置当前画笔。
        /// </summary>
        public Pen PenSelected
        {
            get { return _pen; }
            set { _pen = value; }
        }
        /// <summary>
        /// 获取当前预览画面段位图。
        /// </summary>
        /// <remarks>
        /// 注意获取截图前要保证预览成功。
        /// </remarks>
        public Bitmap GetCurrentBitmap()
        {
            return _videoPreviewControl.GetCurrentBitmap();
        }
        /// <summary>
        /// 增加一条线。
        /// </summary>
        /// <param name="line">要添加的线。</param>
        public void AddLine(LINE line)
        {
            // In multi-line mode a full list rejects the line with a message box and raises no
            // event. In single-line mode the list is emptied first, so the new line replaces the
            // old one.
            if (_isAllowMultipleLine)
            {
                if (_lines.Count >= _maxLines)
                {
                    System.Windows.MessageBox.Show(_maxLineError);
                    return;
                }
            }
            else
            {
                _lines.Clear();
            }
            _lines.Add(line);
            // _latest follows every accepted line, so switching to single-line mode keeps it.
            _latest = line;
            if (SelectionChanged != null)
            {
                SelectionChanged(this, new EventArgs()); ;
            }
        }
        /// <summary>
        /// 删除与指定线坐标相同的第一条线。
        /// </summary>
        /// <param name="line">要删除的线。</param>
        public void RemoveLine(LINE line)
        {
            for (int i = 0; i < _lines.Count; i++)
            {
                // Matches on all four coordinates and removes only the first match; with no match
                // nothing changes and no event is raised.
                if (_lines[i].x0 == line.x0 && _lines[i].x1 == line.x1 && _lines[i].y0 == line.y0 && _lines[i].y1 == line.y1)
                {
                    removeLine(i);
                    return;
                }
            }
        }
        /// <summary>
        /// 清除所有线，开始新的划线。
        /// </summary>
        /// <returns>总是返回 true。</returns>
        public bool NewSession()
        {
            _lines.Clear();
            // SelectionChanged fires before _latest is cleared, so handlers still see the old
            // LastAddedLine.
            if (SelectionChanged != null)
            {
                SelectionChanged(this, new EventArgs());
            }
            _latest = null;
            return true;
        }
        #endregion
        
        #region private_methods
        /// <summary>
        /// 删除指定索引线的内部方法。
        /// </summary>
        /// <param name="x">索引位置。</param>
        private void removeLine(int x)
        {
            // An index past the end returns silently, without raising SelectionChanged.
            if (_lines.Count <= x)
            {
                return;
            }
            _lines.RemoveAt(x);
            if (SelectionChanged != null)
            {
                SelectionChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// 将 WPF 设备无关单位换算为当前 DPI 下的像素。
        /// </summary>
        /// <param name="dip">设备无关单位的值。</param>
        /// <returns>像素值。</returns>
        private double toDPI(double dip)
        {
            // Scales by the system DPI over the 96-DPI base: at 144 DPI, 100 DIPs become 150
            // pixels.
            return dip * CUtility.GetSystemDpi() / 96;
        }
        #endregion
        
        #region mouse_event
        /// <summary>
        /// 处理鼠标左键释放产生的线。
        /// </summary>
        /// <param name="x">释放坐标x。</param>
        /// <param name="y">释放坐标y。</param>
        private void onMouseUp(double x, double y)
        {
            //按下时已经设置过的标识
            if (_drawing)
            {
                // A release at the press point, as from a click without movement, adds or erases
                // nothing; _drawing is still cleared below.
                if (_drawPointFirst.X != x || _drawPointFirst.Y != y)
                {
                    // Scale from preview pixels to frame units: a 1024-wide frame shown in a
                    // 512-DIP-wide preview at 96 DPI gives scaleX = 1024 / 512 = 2.
                    double scaleX = _frameSize.width / (toDPI(_videoPreviewControl.ActualWidth));
                    double scaleY = _frameSize.height / (toDPI(_videoPreviewControl.ActualHeight));
                    //添加模式
                    if (_mode == Behavior.Add)
                    {
                        LINE line;
                        // Start coordinates are truncated and end coordinates rounded up. With
                        // scaleX = 2, press x 10 and release x 100.4 give x0 = 20 and x1 =
                        // ceil(200.8) = 201. The line keeps the drag direction, so x1 may be less
                        // than x0.
                        line.x0 = (int)(scaleX * _drawPointFirst.X);
                        line.x1 = (int)Math.Ceiling(scaleX * x);

                        line.y0 = (int)(scaleY * _drawPointFirst.Y);
                        line.y1 = (int)Math.Ceiling(scaleY * y);
                        AddLine(line);
                    }
                    else if (_mode == Behavior.Exclude)
                    {
                        System.Drawing.Rectangle ra = new System.Drawing.Rectangle(0, 0, 0, 0);
                        // The drag is normalised so that X and Y are the smaller corner and Width
                        // and Height are positive, whichever way the mouse moved. At scale 1,
                        // press (50, 40) and release (10, 60) give X 10, Width 40, Y 40, Height
                        // 20.
                        if (x > _drawPointFirst.X)
                        {
                            ra.X = (int)(scaleX * _drawPointFirst.X);
                            ra.Width = (int)Math.Ceiling(scaleX * (x - _drawPointFirst.X));
                        }
                        else
                        {
                            ra.X = (int)(scaleX * x);
                            ra.Width = (int)Math.Ceiling(scaleX * (_drawPointFirst.X - x));
                        }
                        if (y > _drawPointFirst.Y)
                        {
                            ra.Y = (int)(scaleY * _drawPointFirst.Y);
                            ra.Height = (int)Math.Ceiling(scaleY * (y - _drawPointFirst.Y));
                        }
                        else
                        {
                            ra.Y = (int)(scaleY * y);
                            ra.Height = (int)Math.Ceiling(scaleY * (_drawPointFirst.Y - y));
                        }
                        //cut line.
                        System.Drawing.Rectangle ri = new System.Drawing.Rectangle(0, 0, _frameSize.width, _frameSize.height);
                        // Clipping keeps the rectangle inside frame space; a rectangle wholly
                        // outside the frame becomes empty.
                        ra.Intersect(ri);
                        // Surviving lines are collected into a new list; _latest is left as it is
                        // even if its line is dropped.
                        List<LINE> new_lines = new List<LINE>();
                        foreach (LINE line in _lines)
                        {
                            bool testLine = Utils.TestLineOnRect(line, (int)ra.Left, (int)ra.Top, (int)ra.Right, (int)ra.Bottom);
                            if (!testLine)
                            {
                                new_lines.Add(line);
                            }
                        }
                        _lines = new_lines;

                        // Fires after every exclude drag that moved, even when no line was
                        // removed.
                        if (SelectionChanged != null)
                        {
                            SelectionChanged(this, new EventArgs());
                        }
                    }
                }
            }
            // Cleared on every release, including releases that ignored the drag or arrived with
            // no drag started.
            _drawing = false;
        }
        /// <summary>
        /// 处理鼠标左键按下的方法
        /// </summary>
        /// <param name="x">按下的坐标x处于该控件当前DPI下的水平位置。</param>
        /// <param name="y">按下的坐标y处于该控件当前DPI下的竖直位置。</param>
        private void onMouseDown(double x, double y)
        {
            // Presses while selection is disabled neither start a drag nor change the mode.
            if (!_isAllowSelection)
            {
                return;
            }
            //根据添加或者删除切换划线功能
            var temp = _newLine_radioButton.IsChecked;
            // The mode comes from the radio buttons at each press; with neither checked, the press
            // is ignored and no drag starts.
            if (_newLine_radioButton.IsChecked.GetValueOrDefault() && temp != null)
            {
                _mode = Behavior.Add;
            }
            else if (_deleteLine_radioButton.IsChecked.GetValueOrDefault())
            {
                _mode = Behavior.Exclude;
            }
            else
            {
                return;
            }
            
            //记录鼠标按下时的坐标
            _drawPointFirst.X = _drawPointLast.X = (int)x;
            _drawPointFirst.Y = _drawPointLast.Y = (int)y;
            //开启划线标识
            _drawing = true;
        }
        /// <summary>
        /// 处理鼠标移动时的划线。
        /// </summary>
        /// <param name="x">当前鼠标处于控件的坐标。</param>
        /// <param name="y">当前鼠标处于控件的坐标。</param>
        private void onMouseMoving(double x, double y)
        {
            // Moves outside a drag are ignored, so the rubber-band end point changes only while
            // drawing.
            if (!_drawing)
            {
                return;
            }
            _drawPointLast.X = (int)x;
            _drawPointLast.Y = (int)y;
        }

        /// <summary>
        /// 预览控件的鼠标移动事件（DPI 换算后的）
        /// </summary>
        void onPreviewContainer_MouseMove(object sender, VideoPreviewControl.VideoMouseEventArgs e)
        {
            // These three handlers take the preview control's coordinates as given, without toDPI.
            onMouseMoving(e.X, e.Y);
        }
        /// <summary>
        /// 预览控件的鼠标按下事件（DPI 换算后的）
        /// </summary>
        void onPreviewContainer_MouseLeftButtonDown(object sender, VideoPreviewControl.VideoMouseEventArgs e)
        {
            onMouseDown(e.X, e.Y);
        }
        /// <summary>
        /// 预览控件的鼠标释放事件（DPI 换算后的）
        /// </summary>
        void onPreviewContainer_MouseLeftButtonUp(object sender, VideoPreviewControl.VideoMouseEventArgs e)
        {
            onMouseUp(e.X, e.Y);
        }

        /// <summary>
        /// WPF 鼠标移动事件，将 WPF 的 DU 坐标换算为当前 DPI 下的坐标后处理。
        /// </summary>
        private void mouseMovingEventHandler(object sender, MouseEventArgs e)
        {            
            // The position is taken relative to the preview control, not this user control, so it
            // lines up with the video area.
            System.Windows.Point position = e.GetPosition(_videoPreviewControl);
            onMouseMoving(this.toDPI(position.X), this.toDPI(position.Y));
            // Marking the event handled stops it bubbling to parent elements; the same holds for
            // the down and up handlers below.
            e.Handled = true;
        }

        /// <summary>
        /// WPF 鼠标事件，将 WPF 的 DU 坐标换算为当前 DPI 下的坐标后按下划线处理。
        /// </summary>
        private void mouseDownEventHandler(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Point position = e.GetPosition(_videoPreviewControl);
            this.onMouseDown(this.toDPI(position.X), this.toDPI(position.Y));
            e.Handled = true;
        }

        /// <summary>
        /// WPF 鼠标事件，将 WPF 的 DU 坐标换算为当前 DPI 下的坐标后结束划线。
        /// </summary>
        private void mouseUpEventHandler(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Point position = e.GetPosition(_videoPreviewControl);
            onMouseUp(this.toDPI(position.X), this.toDPI(position.Y));
            e.Handled = true;
        }
        #endregion
        
        #region event_handlers
        /// <summary>
        /// 位图重画事件的处理方法。
        /// </summary>
        /// <param name="sender">消息的发布者。</param>
        /// <param name="e">消息参数。</param>
        private void onWinFormVideoDisplaying(object sender, WinFormVideoRedrawArgs e)
        {
            // A device context is obtained for the drawing surface and released in finally. When
            // none is available, nothing is painted but subscribers are still notified.
            IntPtr dc = DDManager.get_DCHandle(e.ddsHandle);
            if (dc != IntPtr.Zero)
            {
                Graphics graphs = Graphics.FromHdc(dc);
                try
                {
                    RectangleF clientRectF = graphs.VisibleClipBounds;
                    // An empty clip area leaves nothing to map onto. The return still runs the
                    // finally block, and in this case WinFormVideoRedraw is not raised.
                    if (clientRectF.Width == 0 || clientRectF.Height == 0)
                    {
                        return;
                    }
                    // Frame-to-surface scale, the inverse of the one in onMouseUp: a
                    // 512-pixel-wide surface over a 1024-wide frame gives 0.5, so a stored x0 of
                    // 200 is drawn at 100.
                    float scaleX = (float)clientRectF.Width / _frameSize.width;
                    float scaleY = (float)clientRectF.Height / _frameSize.height;
                    if (this._pen != null)
                    {
                        // All stored lines use _pen; a null _pen skips them.
                        foreach (LINE line in _lines)
                        {
                            graphs.DrawLine(_pen, (float)(scaleX * line.x0), (float)(scaleY * line.y0), (float)(scaleX * line.x1), (float)(scaleY * line.y1));
                        }
                    }
                    // The in-progress shape is drawn from the raw press and move points, without
                    // scaling.
                    if (_drawing)
                    {
                        if (_mode == Behavior.Add)
                        {
                            if (PenAdd != null)
                            {
                                graphs.DrawLine(PenAdd, _drawPointFirst, _drawPointLast);
                            }
                        }
                        else if (_mode == Behavior.Exclude)
                        {
                            if (PenExclude != null)
                            {
                                // Same normalisation as the erase rectangle in onMouseUp, but kept
                                // in pixel units.
                                Rectangle ra = new Rectangle(0, 0, 0, 0);
                                if (_drawPointLast.X > _drawPointFirst.X)
                                {
                                    ra.X = _drawPointFirst.X;
                                    ra.Width = _drawPointLast.X - _drawPointFirst.X;
                                }
                                else
                                {
                                    ra.X = _drawPointLast.X;
                                    ra.Width = _drawPointFirst.X - _drawPointLast.X;
                                }
                                if (_drawPointLast.Y > _drawPointFirst.Y)
                                {
                                    ra.Y = _drawPointFirst.Y;
                                    ra.Height = _drawPointLast.Y - _drawPointFirst.Y;
                                }
                                else
                                {
                                    ra.Y = _drawPointLast.Y;
                                    ra.Height = _drawPointFirst.Y - _drawPointLast.Y;
                                }
                                graphs.DrawRectangle(PenExclude, ra);
                            }
                        }
                    }
                }
                finally
                {
                    // The Graphics object is disposed before its DC is released.
                    graphs.Dispose();
                    DDManager.ReleaseDC(e.ddsHandle, dc);
                }
            }
            // Forwarded with the same arguments after the DC has been released.
            if (WinFormVideoRedraw != null)
            {
                WinFormVideoRedraw(this, e);
            }
        }
        /// <summary>
        /// 清除按钮的处理方法，清除所有线。
        /// </summary>
        /// <remarks>
        /// 清除时会发送 SelectionChanged。
        /// </remarks>
        private void onClear(object sender, RoutedEventArgs e)
        {
            // Clearing goes through NewSession, so handlers and LastAddedLine are updated the same
            // way as for any other clear.
            NewSession();
            e.Handled = true;
        }
        private void _LockFrame_checkBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Only the lock checkbox itself is handled; routed Checked and Unchecked events from
            // other sources are ignored.
            if (sender != this._LockFrame_checkBox)
                return;
            // The checkbox already matches at this point, so the setter goes straight to the
            // preview control.
            this.IsLockFrame = false;
            e.Handled = true;
        }

        private void _LockFrame_checkBox_Checked(object sender, RoutedEventArgs e)
        {
            if (sender != this._LockFrame_checkBox)
                return;
            this.IsLockFrame = true;
            e.Handled = true;
        }
        #endregion
    }
}
