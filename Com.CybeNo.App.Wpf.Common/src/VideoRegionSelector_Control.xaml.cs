/*
 * A WPF control that lets the user drag rectangles over a video preview to build a crop region,
 * kept in a fixed reference coordinate space, and paints that region onto the video surface. Mouse
 * events come from two routes: the preview's own video events and WPF mouse events, which are
 * converted to device pixels first. Both routes feed the same down, move and up handlers, which
 * share refPoint, endPoint and hasBorderSelection. Button up scales the dragged rectangle into
 * reference space and either merges it into or removes it from _cropRegion, then raises
 * SelectionChanged. Each surface redraw paints _cropRegion and any rectangle being dragged, then
 * forwards the redraw event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Com.CybeNo.Service.Multimedia;
using System.Drawing;
using ISourceBlock = SDK.Data.sdkIMediaSource;
using VIDEO_DIM = SDK.Data.sdkVIDEO_DIM;
using Com.CybeNo.Foundation.Multimedia;
using Com.CybeNo.Service.DirectXWrapper;
using Com.CybeNo.App.Common;
using Com.CybeNo.App.Wpf.Common;

namespace Com.CybeNo.App.Wpf.Common
{
  /// <summary>
  /// Interaction logic for VideoRegionSelector_Control.xaml
  /// </summary>
  public partial class VideoRegionSelector_Control : UserControl, IDisposable
  {

    /// <summary>
    /// Mode of the drag in progress, taken from the radio buttons at button down and read again at
    /// button up and during redraw.
    /// </summary>
    public enum Behavior { Add, Exclude };
    Behavior _curBehavior;

    /// <summary>
    /// The _disposed flag makes repeated calls do nothing; the only resource released here is the
    /// preview control.
    /// </summary>
    protected void Dispose( bool disposing )
    {
      if (!_disposed)
      {
        _disposed = true;
        if (disposing && this.videoPreview != null)
          videoPreview.Dispose();
      }
    }
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    bool _disposed = false;

    public static readonly DependencyProperty DefaultVideoPictureProperty = DependencyProperty.Register("DefaultVideoPicture",
        typeof(System.Windows.Controls.Image), typeof(VideoRegionSelector_Control), new PropertyMetadata(null));
    public static readonly DependencyProperty PreviewVideoWidthProperty =
        DependencyProperty.Register("PreviewVideoWidth", typeof(double), typeof(VideoRegionSelector_Control), new PropertyMetadata(double.NaN));
    public static readonly DependencyProperty PreviewVideoHeightProperty =
        DependencyProperty.Register("PreviewVideoHeight", typeof(double), typeof(VideoRegionSelector_Control), new PropertyMetadata(double.NaN));

    public static readonly DependencyProperty ButtonPanelVisibilityProperty =
        DependencyProperty.Register("ButtonPanelVisibility", typeof(Visibility), typeof(VideoRegionSelector_Control), new PropertyMetadata(Visibility.Visible));

    public System.Windows.Controls.Image DefaultVideoPicture
    {
      get { return (System.Windows.Controls.Image)GetValue(DefaultVideoPictureProperty); }
      set { SetValue(DefaultVideoPictureProperty, value); }
    }

    public double PreviewVideoWidth
    {
      get { return (double)GetValue(PreviewVideoWidthProperty); }
      set { SetValue(PreviewVideoWidthProperty, value); }
    }

    public double PreviewVideoHeight
    {
      get { return (double)GetValue(PreviewVideoHeightProperty); }
      set { SetValue(PreviewVideoHeightProperty, value); }
    }

    public Visibility ButtonPanelVisibility
    {
      get { return (Visibility)GetValue(ButtonPanelVisibilityProperty); }
      set { SetValue(ButtonPanelVisibilityProperty, value); }
    }



    /// <summary>
    /// Raised after a session starts and after an add or exclude; a failed exclude still raises it,
    /// but a rejected add does not.
    /// </summary>
    public event EventHandler SelectionChanged;
    public event EventHandler<WinFormVideoRedrawArgs> WinFormVideoRedraw;

    public ISourceBlock PreviewSource
    {
      get { return videoPreview.PreviewSource; }
      set { videoPreview.PreviewSource = value; }
    }
    public bool IsEnableVideo
    {
      get { return videoPreview.IsEnableVideo; }
      set { videoPreview.IsEnableVideo = value; }
    }
    /// <summary>
    /// When the checkbox disagrees with the value, only the checkbox is changed. Its Checked or
    /// Unchecked handler then calls this setter again with the checkbox now matching, which reaches
    /// the else branch and applies the lock to the preview.
    /// </summary>
    public bool IsLockFrame
    {
      get { return videoPreview.IsLockFrame; }
      set
      {
        if (cbSelectionLock.IsChecked.Value != value)
        {
          if (System.Windows.Threading.Dispatcher.CurrentDispatcher == this.Dispatcher)
          {
            cbSelectionLock.IsChecked = value;
          }
          else
          {
            // Invoke blocks until the UI thread has set the checkbox, so the lock is applied
            // before the setter returns.
            this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal,new SimpleDelgJob(delegate
            {
              cbSelectionLock.IsChecked = value;
              return null;
            }));
          }
        }
        else
        {
          videoPreview.IsLockFrame = value;
        }
      }
    }
    /// <summary>
    /// All coordinates in _cropRegion and in the rectangles passed to Add, Exclude and NewSession
    /// use this size; the region is scaled from it to the surface only when drawing.
    /// </summary>
    VIDEO_DIM _videoReferenceSize = new VIDEO_DIM(1024, 768);
    public VIDEO_DIM VideoReferenceSize
    {
      get
      {
        return _videoReferenceSize;
      }
      set
      {
        _videoReferenceSize = value;
        // Cancels any drag in progress, because its start point would be scaled with the old size.
        hasBorderSelection = false;
      }
    }

    public bool IsAdding
    {
      get { return (bool)rbAdding.IsChecked; }
      set { rbAdding.IsChecked = value; }
    }
    public bool IsExcluding
    {
      // In single-rectangle mode exclusion is forced off whatever value is given.
      get { return (bool)rbExcluding.IsChecked; }
      set
      {
        if (isAllowMultipleRectangles)
          rbExcluding.IsChecked = value;
        else
          rbExcluding.IsChecked = false;
      }
    }
    bool isAllowSelection = true;
    public bool IsAllowSelection
    {
      set
      {
        isAllowSelection = value;
        // Turning selection off also abandons a drag already started.
        if (!value)
          hasBorderSelection = false;
      }
      get { return isAllowSelection; }
    }
    /// <summary>
    /// Starts empty, so nothing is shaded until a session or rectangle sets it.
    /// </summary>
    Region _cropRegion = new Region(new Rectangle(0, 0, 0, 0));
    Rectangle _lastAddedRect = new Rectangle();
    bool isAllowMultipleRectangles = true;

    /// <summary>
    /// Drag start and current pointer position, in the preview's device-pixel coordinates, not in
    /// reference coordinates.
    /// </summary>
    System.Drawing.Point refPoint = new System.Drawing.Point(0, 0);
    System.Drawing.Point endPoint = new System.Drawing.Point(0, 0);
    /// <summary>
    /// True from a button down that picked a behavior until the next button up, or until a size or
    /// permission change cancels it.
    /// </summary>
    bool hasBorderSelection = false;
    /// <summary>
    /// The hatch background is fully transparent, so the video stays visible between the red lines.
    /// </summary>
    Brush _RegionBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DiagonalCross, Color.FromArgb(255, 0, 0), Color.FromArgb(0, 0, 0, 0));
    Pen _PenAdd = new System.Drawing.Pen(Color.FromArgb(255, 0, 0));
    Pen _PenExclude = new System.Drawing.Pen(Color.FromArgb(0, 0, 255));

    /// <summary>
    /// The int.MaxValue default puts no practical limit on the region's rectangle count.
    /// </summary>
    int _maxRectCount = int.MaxValue;
    string errorFillingRegion = Com.CybeNo.App.Wpf.Common.Properties.Resources.String9;

    /// <summary>
    /// Subscribes to both mouse routes; the WPF handlers mark their events handled so they do not
    /// bubble further.
    /// </summary>
    public VideoRegionSelector_Control()
    {
      InitializeComponent();
      videoPreview.VideoMouseMove += new EventHandler<VideoPreviewControl.VideoMouseEventArgs>(on_picWinform_MouseMove);
      videoPreview.VideoMouseLeftButtonUp += new EventHandler<VideoPreviewControl.VideoMouseEventArgs>(on_picWinform_MouseLeftButtonUp);
      videoPreview.VideoMouseLeftButtonDown += new EventHandler<VideoPreviewControl.VideoMouseEventArgs>(on_picWinform_MouseLeftButtonDown);
      videoPreview.WinFormVideoRedraw += new EventHandler<WinFormVideoRedrawArgs>(on_picWinform_OnRedraw);
      videoPreview.MouseLeftButtonUp += new MouseButtonEventHandler(on_Me_MouseLeftButtonUpInOuterAxis);
      videoPreview.MouseLeftButtonDown += new MouseButtonEventHandler(on_Me_MouseLeftButtonDownInOuterAxis);
      videoPreview.MouseMove += new MouseEventHandler(on_Me_MouseMoveInOuterAxis);
      _curBehavior = Behavior.Add;
    }

    #region make bitmap of preview video source form one frame
    // Make a bitmap of current preview frame
    public Bitmap GetCurrentBitmap()
    {
      return videoPreview.GetCurrentBitmap();
    }
    #endregion

    #region implement region selecting function

    /// <summary>
    /// add a new rectangle region to this regionSelector
    /// </summary>
    /// <param name="rect">rectangle region in videoReferenceSize</param>
    public void AddRectRegion(Rectangle rect)
    {
      if (isAllowMultipleRectangles)
      {
        // A copy is kept so the union can be undone if it makes the region too complex.
        Region temp = _cropRegion.Clone();
        _cropRegion.Union(rect);
        // GetRegionScans with an identity matrix returns the rectangles that make up the region,
        // so its length is the count checked against MaxRectCount.
        if (_cropRegion.GetRegionScans(new System.Drawing.Drawing2D.Matrix()).Length > _maxRectCount)
        {
          //error: the region would need more rectangles than allowed
          System.Windows.MessageBox.Show(errorFillingRegion);
          _cropRegion = temp;
          // Returns before LastAddedRect and SelectionChanged are touched, so a rejected add
          // leaves no trace.
          return;
        }
      }
      else
        _cropRegion = new Region(rect);
      _lastAddedRect = rect;
      if (SelectionChanged != null)
        SelectionChanged(this, new EventArgs());
    }
    /// <summary>
    /// exclude new rectangle region from this regionSelector
    /// </summary>
    /// <param name="rect">rectangle region in videoReferenceSize</param>
    public void ExcludeRectRegion(Rectangle rect)
    {
      Region temp = _cropRegion.Clone();
      _cropRegion.Exclude(rect);
      // Same count check as in AddRectRegion, but the event below is raised even after the copy is
      // restored.
      if (_cropRegion.GetRegionScans(new System.Drawing.Drawing2D.Matrix()).Length > _maxRectCount)
      {
        //error: the region would need more rectangles than allowed
        System.Windows.MessageBox.Show(errorFillingRegion);
        _cropRegion = temp;
      }
      if (SelectionChanged != null)
        SelectionChanged(this, new EventArgs());
    }
    /// <summary>
    /// Start new selecting session
    /// </summary>
    /// <param name="defaultRectRegion">initial rectangle of new region</param>
    /// <returns>true if default region is valid</returns>
    public bool NewSession(Rectangle defaultRectRegion)
    {
      // Only a negative origin is rejected; an empty rectangle at 0,0 is accepted and clears the
      // selection.
      if (defaultRectRegion.Left < 0 || defaultRectRegion.Top < 0)
        return false;
      _cropRegion = new Region(defaultRectRegion);
      LastAddedRect = defaultRectRegion;
      if (SelectionChanged != null)
        SelectionChanged(this, new EventArgs());
      return true;
    }

    /// <summary>
    /// Start new selecting session
    /// </summary>
    /// <param name="initialRegion">initial region re-start new session</param>
    /// <returns>true if default region is valid</returns>
    public bool NewSession(Region initialRegion)
    {
      // A supplied region may hold many rectangles, so multi-rectangle mode is turned on; the
      // clone keeps later edits from changing the caller's region.
      isAllowMultipleRectangles = true;
      _cropRegion = initialRegion.Clone();
      if (SelectionChanged != null)
        SelectionChanged(this, new EventArgs());
      return true;
    }

    /// <summary>
    /// set max. of rectangles that can be added to this selector
    /// </summary>
    public int MaxRectCount
    {
      set
      {
        if (value < 1)
        {
          throw new InvalidArgsException();
        }
        else
        {
          _maxRectCount = value;
          // if current region is invalid because of maxRectCount,start new session
          if (_cropRegion.GetRegionScans(new System.Drawing.Drawing2D.Matrix()).Length > _maxRectCount)
            NewSession(new Rectangle(0, 0, 0, 0));
        }
      }
      get
      {
        return _maxRectCount;
      }

    }

    /// <summary>
    /// Get lastAdding region
    /// </summary>
    public Rectangle LastAddedRect
    {
      set { _lastAddedRect = value; }
      get { return _lastAddedRect; }
    }

    /// <summary>
    /// Get snapshot region no rectangle is selecting
    /// </summary>
    public Region RegionSelected
    {
      // Returns a clone so callers cannot change the internal region.
      get { return _cropRegion.Clone(); }
    }

    /// <summary>
    /// region of selected rectangles
    /// </summary>
    public Brush RegionBrush
    {
      set { _RegionBrush = value; }
      get { return _RegionBrush; }
    }

    /// <summary>
    /// pen for the rectangle being added
    /// </summary>
    public Pen PenAdd
    {
      set { _PenAdd = value; }
      get { return _PenAdd; }
    }

    /// <summary>
    /// pen for the rectangle being excluded
    /// </summary>
    public Pen PenExclude
    {
      set { _PenExclude = value; }
      get { return _PenExclude; }
    }

    /// <summary>
    /// allow multiple rectangles or just only one
    /// </summary>
    public bool IsAllowMultipleRectangles
    {
      set
      {
        isAllowMultipleRectangles = value;
        if (value)
        {
          rbAdding.Visibility = Visibility.Visible;
          rbExcluding.Visibility = Visibility.Visible;
          cmdClear.Visibility = Visibility.Visible;
        }
        else
        {
          rbAdding.Visibility = Visibility.Collapsed;
          rbExcluding.Visibility = Visibility.Collapsed;
          cmdClear.Visibility = Visibility.Visible;
          //when user choose to draw just only one rectangles
          // the old rectangles got to be cleared and replaced by a new rectangle
          if (_cropRegion != null)
            _cropRegion = new Region(_lastAddedRect);
        }
      }
      get { return isAllowMultipleRectangles; }
    }

    /// <summary>
    /// Converts device-independent units to device pixels: at 144 DPI, 100 becomes 150; at 96 DPI
    /// values are unchanged. It is used for heights and Y values as well.
    /// </summary>
    private double actualWidth(double x)
    {
      return x * Com.CybeNo.Service.Multimedia.CUtility.GetSystemDpi() / 96;
    }


    private void on_picWinform_MouseLeftButtonUp(double x, double y)
    {

      if (_cropRegion == null)
        return;

      // The pending drag is always cleared at button up, whether or not a rectangle is applied.
      if (hasBorderSelection)
      {
        // A drag with no horizontal or no vertical movement is ignored, because both coordinates
        // must differ from the start point.
        if (refPoint.X != x && refPoint.Y != y)
        {
          // Scale from preview pixels to reference units: with a 1024 by 768 reference size and a
          // 512 by 384 preview at 96 DPI, both factors are 2.
          double xFactor = (_videoReferenceSize.width) / actualWidth(videoPreview.ActualWidth);
          double yFactor = (_videoReferenceSize.height) / actualWidth(videoPreview.ActualHeight);
          //translate from winformPreviewControl to video rectangle
          Rectangle dstRect = new Rectangle(0, 0, 0, 0);
          // The start point may be right or left of the end point; the smaller coordinate becomes
          // the origin. For example, dragging from x 100 to x 50 with factor 2 gives X 100 and
          // Width 100.
          if (x > refPoint.X)
          {
            dstRect.X = (int)(xFactor * refPoint.X);
            // The origin truncates and the width rounds up, so the rectangle is never narrower
            // than the drag.
            dstRect.Width = (int)Math.Ceiling(xFactor * (x - refPoint.X));
          }
          else
          {
            dstRect.X = (int)(xFactor * x);
            dstRect.Width = (int)Math.Ceiling(xFactor * (refPoint.X - x));
          }

          if (y > refPoint.Y)
          {
            dstRect.Y = (int)(yFactor * refPoint.Y);
            dstRect.Height = (int)Math.Ceiling(yFactor * (y - refPoint.Y));
          }
          else
          {
            dstRect.Y = (int)(yFactor * y);
            dstRect.Height = (int)Math.Ceiling(yFactor * (refPoint.Y - y));
          }
          Rectangle srcRectEx = new Rectangle(0, 0, _videoReferenceSize.width, _videoReferenceSize.height);
          // Clipping to the reference frame keeps a drag that ran past the preview edge inside the
          // video.
          dstRect.Intersect(srcRectEx);

          //if is preparing for adding
          if (_curBehavior == Behavior.Add)
            AddRectRegion(dstRect);
          else if (_curBehavior == Behavior.Exclude && isAllowMultipleRectangles)
            ExcludeRectRegion(dstRect);
        }
        hasBorderSelection = false;
      }
    }

    private void on_picWinform_MouseLeftButtonDown(double x, double y)
    {

      if (_cropRegion == null || !isAllowSelection)
        return;
      // If neither radio button is checked, no drag starts and later moves and button ups are
      // ignored.
      if ((bool)rbAdding.IsChecked)
        _curBehavior = Behavior.Add;
      else if ((bool)rbExcluding.IsChecked)
        _curBehavior = Behavior.Exclude;
      else return;
      // start new select border event
      refPoint.X = endPoint.X = (int)x;
      refPoint.Y = endPoint.Y = (int)y;
      hasBorderSelection = true;
    }
    private void on_picWinform_MouseMove(double x, double y)
    {

      if (_cropRegion == null)
        return;
      if (hasBorderSelection)
      {
        endPoint.X = (int)x;
        endPoint.Y = (int)y;
      }
    }

    /// <summary>
    /// These three overloads unwrap video mouse events and pass their coordinates straight through.
    /// </summary>
    private void on_picWinform_MouseMove(object sender, VideoPreviewControl.VideoMouseEventArgs e)
    {
      on_picWinform_MouseMove(e.X, e.Y);
    }

    private void on_picWinform_MouseLeftButtonDown(object sender, VideoPreviewControl.VideoMouseEventArgs e)
    {
      on_picWinform_MouseLeftButtonDown(e.X, e.Y);
    }

    private void on_picWinform_MouseLeftButtonUp(object sender, VideoPreviewControl.VideoMouseEventArgs e)
    {
      on_picWinform_MouseLeftButtonUp(e.X, e.Y);
    }

    private void on_Me_MouseMoveInOuterAxis(object sender, MouseEventArgs e)
    {
      // The WPF position is relative to the preview in device-independent units, so it is scaled
      // to device pixels to match the video event coordinates.
      System.Windows.Point mainAxisPoint = e.GetPosition(this.videoPreview);
      on_picWinform_MouseMove(actualWidth(mainAxisPoint.X), actualWidth(mainAxisPoint.Y));
      e.Handled = true;
    }

    private void on_Me_MouseLeftButtonDownInOuterAxis(object sender, MouseButtonEventArgs e)
    {
      System.Windows.Point mainAxisPoint = e.GetPosition(this.videoPreview);
      on_picWinform_MouseLeftButtonDown(actualWidth(mainAxisPoint.X), actualWidth(mainAxisPoint.Y));
      e.Handled = true;
    }
    private void on_Me_MouseLeftButtonUpInOuterAxis(object sender, MouseButtonEventArgs e)
    {
      System.Windows.Point mainAxisPoint = e.GetPosition(this.videoPreview);
      on_picWinform_MouseLeftButtonUp(actualWidth(mainAxisPoint.X), actualWidth(mainAxisPoint.Y));
      e.Handled = true;
    }
    private void on_cmdClear_Click(object sender, RoutedEventArgs e)
    {
      // An empty rectangle at the origin resets the region to nothing.
      NewSession(new Rectangle(0, 0, 0, 0));
      e.Handled = true;
    }
    private void on_cbSelectionLock_Unchecked(object sender, RoutedEventArgs e)
    {
      // Ignores these events when they come from any element other than the checkbox itself.
      if (sender != cbSelectionLock)
        return;
      IsLockFrame = false;
      e.Handled = true;
    }

    private void on_cbSelectionLock_Checked(object sender, RoutedEventArgs e)
    {
      if (sender != cbSelectionLock)
        return;
      IsLockFrame = true;
      e.Handled = true;
    }

    #endregion


    #region implementing winform video redraw events
    /// <summary>
    /// Paints on the surface's device context, which must be released afterwards; if no context is
    /// obtained, painting is skipped but the event is still forwarded.
    /// </summary>
    private void on_picWinform_OnRedraw(object sender, WinFormVideoRedrawArgs e)
    {
      nint cDC = DDManager.get_DCHandle(e.ddsHandle);
      if (cDC != IntPtr.Zero)
      {

        Graphics g = Graphics.FromHdc(cDC);
        try
        {
          RectangleF flBounds = g.VisibleClipBounds;
          // Returning here runs the finally block but skips forwarding the redraw event.
          if (flBounds.Width == 0 || flBounds.Height == 0)
            return;
          Rectangle gValidRect = new Rectangle(0, 0, (int)flBounds.Width, (int)flBounds.Height);
          // Scale from reference to surface: a 512 by 384 surface with a 1024 by 768 reference
          // size gives 0.5 on both axes.
          float fXfactor = (float)flBounds.Width / (float)(_videoReferenceSize.width);
          float fYfactor = (float)flBounds.Height / (float)(_videoReferenceSize.height);

          if (_RegionBrush != null)
          {
            Region fakeCropRect = _cropRegion.Clone();
            System.Drawing.Drawing2D.Matrix m = new System.Drawing.Drawing2D.Matrix();
            m.Scale(fXfactor, fYfactor);
            fakeCropRect.Transform(m);
            // Clipping to the scaled region and then filling its bounding box, widened by one
            // pixel on each side, shades exactly the region and covers rounding at its edges.
            g.SetClip(fakeCropRect, System.Drawing.Drawing2D.CombineMode.Replace);
            RectangleF clipRect = fakeCropRect.GetBounds(g);
            g.FillRectangle(_RegionBrush, (int)clipRect.X - 1, (int)clipRect.Y - 1, (int)clipRect.Width
                + 2, (int)clipRect.Height + 2);
          }

          if (hasBorderSelection)
          {
            Rectangle curRect = new Rectangle(0, 0, 0, 0);
            if (endPoint.X > refPoint.X)
            {
              curRect.X = refPoint.X;
              curRect.Width = endPoint.X - refPoint.X;
            }
            else
            {
              curRect.X = endPoint.X;
              curRect.Width = refPoint.X - endPoint.X;
            }
            if (endPoint.Y > refPoint.Y)
            {
              curRect.Y = refPoint.Y;
              curRect.Height = endPoint.Y - refPoint.Y;
            }
            else
            {
              curRect.Y = endPoint.Y;
              curRect.Height = refPoint.Y - endPoint.Y;
            }
            // Resets the clip to the whole surface so the drag outline is not cut off by the
            // region clip set above.
            g.SetClip(gValidRect, System.Drawing.Drawing2D.CombineMode.Replace);
            // The outline uses the raw pointer coordinates without scaling, in the pen for the
            // current behavior; a null pen draws nothing.
            if (_curBehavior == Behavior.Add && _PenAdd != null)
              g.DrawRectangle(_PenAdd, curRect);
            else if (_curBehavior == Behavior.Exclude && _PenExclude != null)
              g.DrawRectangle(_PenExclude, curRect);
          }
        }
        finally
        {
          g.Dispose();
          // The Graphics object is disposed before the context is handed back to the surface.
          DDManager.ReleaseDC(e.ddsHandle, cDC);
        }
      }
      // Forwarded after this control has painted, so subscribers draw on top of the region.
      if (WinFormVideoRedraw != null)
        WinFormVideoRedraw(this, e);
    }
    #endregion
  }
  /// <summary>
  /// Carries the surface handle and its size from the preview's redraw event to subscribers of this
  /// control's redraw event.
  /// </summary>
  public class WinFormVideoRedrawArgs : EventArgs
  {
    public nint ddsHandle;
    public int ddsWidth;
    public int ddsHeight;
    public WinFormVideoRedrawArgs(nint _ddsHandle, int _ddsWidth, int _ddsHeight)
    {
      this.ddsWidth = _ddsWidth;
      this.ddsHeight = _ddsHeight;
      this.ddsHandle = _ddsHandle;
    }
  }

}
