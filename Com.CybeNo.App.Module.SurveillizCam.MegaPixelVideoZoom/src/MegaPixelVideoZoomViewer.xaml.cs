/*
 * Shows the live video of one chosen channel in a WinForms panel and lets the user draw rectangles
 * on it, each tied to its own pop-up window. Media-data events from the chosen source copy
 * matching packages into a small queue, each tagged with a session number. A background thread
 * takes them off the queue and blits each frame, with a callback that paints that channel's
 * rectangles onto the surface. Mouse handlers create, move and resize rectangles in the
 * GraphicsList of the MediaWorker whose ID matches the chosen channel. Rectangle and window state
 * is saved through the core's persistence after each edit and restored once on Loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.ComponentModel.Composition;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Drawing;
using System.Drawing.Imaging;
using Microsoft.Win32;

using SDK.Module;
using SDK.Module.UserAccount;
using SDK.Data;
using SDK.Tools;
using Com.CybeNo.App.Module.SurveillizCam.MegaPixelVideoZoom.Properties;
using System.Collections.ObjectModel;
using System.Windows.Threading;

namespace Com.CybeNo.App.Module.SurveillizCam.MegaPixelVideoZoom
{
#pragma warning disable 169
#pragma warning disable 414
    /// <summary>
    /// MegaPixelVideoZoomViewer.xaml 的互動邏輯
    /// </summary>
    public partial class MegaPixelVideoZoomViewer : UserControl, sdkIVisualAppModule
    {
        // The type of all persistent state Obections that can be returned by the module.
        [Serializable]
        public class MegaPixelAppState : sdkIModulePersistence
        {
            /// <summary>
            /// Maps a graphics list ID to that list's saved state; this map is the whole payload
            /// written and read under m_MegaPixelAppPersistUID.
            /// </summary>
            private Dictionary<int, GraphicsList.State> m_dictGraphicsList;

            public Dictionary<int, GraphicsList.State> dictGraphicsList
            {
                get
                {
                    return this.m_dictGraphicsList;
                }
            }

            /// <summary>
            /// Keeps the given dictionary itself rather than a copy; every caller in this class
            /// builds a fresh dictionary for each save.
            /// </summary>
            public MegaPixelAppState(Dictionary<int, GraphicsList.State> dictGrahics)
            {
                m_dictGraphicsList = dictGrahics;
            }

            // Implement the sdkIModulePersistence interface.
            public void Reset()
            {
                // After Reset the map is empty, so a restore finds no entry for any channel and
                // creates no pop-up windows.
                m_dictGraphicsList = new Dictionary<int, GraphicsList.State>();
            }
        }

        /// <summary>
        /// Binds one GraphicsList to the draw-on-video callback, so DisplayFrame can pass the
        /// surface painter a method that already knows which rectangles to paint.
        /// </summary>
        private class drawRectClass
        {
            private GraphicsList drawGraphicsList;

            /// <summary>
            /// Called back during Blt with the surface handle; paints each rectangle's outline in
            /// its own color and, for a selected one, a small rectangle for each handle numbered 1
            /// to HandleCount.
            /// </summary>
            public void DrawRectOnVideoEntry(IntPtr ddsHandle, int width, int height)
            {
                try
                {
                    // Reorders the list so the selection sits at its back before the loop paints
                    // in list order.
                    drawGraphicsList.MoveSelectionToBack();
                    for (int i = 0; i < drawGraphicsList.Count; i++)
                    {
                        DrawRectangle draw = drawGraphicsList[i];
                        // Coordinates are panel pixels; width and height are cast to uint, and the
                        // color is passed as its ARGB integer.
                        sdkDDManager.DrawRectangle(ddsHandle, draw.Rectangle.X, draw.Rectangle.Y, (uint)draw.Rectangle.Width, (uint)draw.Rectangle.Height, (uint)draw.Color.ToArgb(), 1, false);

                        if (draw.Selected)
                            for (int j = 1; j <= draw.HandleCount; j++)
                                sdkDDManager.DrawRectangle(ddsHandle, draw.GetHandleRectangle(j).X, draw.GetHandleRectangle(j).Y, (uint)draw.GetHandleRectangle(j).Width, (uint)draw.GetHandleRectangle(j).Height, 0x0000ff00, 1, true);
                    }
                }
                catch (Exception)
                { }
            }

            public drawRectClass(GraphicsList drawGraphicsList)
            {
                this.drawGraphicsList = drawGraphicsList;
            }
        }

        /// <summary>
        /// Pairs a duplicated stream package with the session number current when it was queued, so
        /// the draw thread can drop frames left over from an earlier channel or format.
        /// </summary>
        private class EnqueuePkg
        {
            public sdkStreamPackage sPkg;
            public long sesID;

            public EnqueuePkg(sdkStreamPackage sPkg, long sesID)
            {
                this.sPkg = sPkg;
                this.sesID = sesID;
            }
        }

        /// <summary>
        /// Drag state: Size moves one handle of resizedObject, Move shifts every selected
        /// rectangle, and None makes a left-button move do nothing.
        /// </summary>
        private enum SelectionMode
        {
            None = 0,
            Move = 1,
            Size = 2,
        }

        /// <summary>
        /// Collects the enabled channels in configuration order: listChannel[i] says whether entry
        /// i of m_lvDispplayName is shown. Its DisplayNum text later becomes a zero-based pipeline
        /// index by subtracting one.
        /// </summary>
        internal MegaPixelVideoZoomViewer(MegaPixelVideoZoomConfiguration cfg,MegaPixelVideoZoomFactory factory, sdkIDataAdapter dataAdapter)
        {
            m_Cfg = cfg;
            m_DatAdapter = dataAdapter;
            lvDispplayName = new List<DisplayNameClass>();

            list_Channel = new List<string>();
            list_ChannelName = new List<string>();
            for (int i = 0; i < cfg.listChannel.Count; i++)
            {
                if (cfg.listChannel[i])
                {
                    // The three lists stay parallel: position i in list_Channel, list_ChannelName
                    // and lvDispplayName describes the same enabled channel, and Loaded relies on
                    // this when it titles restored windows.
                    list_Channel.Add(cfg.m_lvDispplayName[i].DisplayNum);
                    list_ChannelName.Add(cfg.m_lvDispplayName[i].DisplayName);

                    DisplayNameClass item = new DisplayNameClass();
                    item.DisplayNum = cfg.m_lvDispplayName[i].DisplayNum;
                    item.DisplayName = cfg.m_lvDispplayName[i].DisplayName;
                    lvDispplayName.Add(item);
                }
            }
            
            // InitializeComponent must run before the panel lookup and the list binding, because
            // both use elements it creates.
            this.InitializeComponent();
            this.lbChannel.DataContext = this.lvDispplayName;
            myPanel = FindName("drawPanel") as System.Windows.Forms.Panel;
            // Reading Handle forces the WinForms window handle to exist; DisplayFrame later blits
            // to this handle from the draw thread.
            DrawPanelHandle = myPanel.Handle;
            System.Reflection.Assembly thisAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            // The embedded background image is shown at start and again whenever the chosen
            // channel's pipeline lists no stream.
            System.IO.Stream st = thisAssembly.GetManifestResourceStream("Com.CybeNo.App.Module.SurveillizCam.MegaPixelVideoZoom.image.mybackground.jpg");
            backgroundImage = System.Drawing.Image.FromStream(st);
            myPanel.BackgroundImage = backgroundImage;

            // We want the core object to remain aggregate of this managed one in order for it to own this managed one
            // whenever the core object is Dispose()'d properly.
            this.m_Core = new MegaPixelVideoZoomCore(this, factory, Properties.Resources.String1);

            // Holds at most m_QueueMaxSize packages between the media-data event and the draw
            // thread; every access is under m_QueueSync.
            m_DrawQueue = new Queue<EnqueuePkg>();

            // The collection is indexed by zero-based channel number; if the adapter returns
            // another type the cast yields null, and Loaded then builds no workers.
            chnlPipelines = m_DatAdapter.GetData("sdkChannelPipelineCollection") as ReadOnlyCollection<sdkChannelPipeline>;
            // Worker creation and the restore of saved windows happen on Loaded; m_LoadInitialized
            // keeps that from running twice.
            this.Loaded += new RoutedEventHandler(MegaPixelVideoZoomViewer_Loaded);
        }

        /// <summary>
        /// Fixed key under which the rectangle state is saved and read through m_Core.Persist.
        /// </summary>
        private Guid m_MegaPixelAppPersistUID = new Guid("D8B95215-D432-4b80-9101-E86F8D61C8BA");
        /// <summary>
        /// Both lock objects are static, so every instance of this viewer in the process shares
        /// them; where both are taken, m_DataSrcSync comes first, then m_QueueSync.
        /// </summary>
        private static object m_QueueSync = new object();
        private static object m_DataSrcSync = new object();
        /// <summary>
        /// A package that arrives while five are already queued is dropped, not queued, so the
        /// display never lags more than five frames.
        /// </summary>
        private const int m_QueueMaxSize = 5;

        private MegaPixelVideoZoomConfiguration m_Cfg;      // Local copy of the module's configuration.
        private sdkIDataAdapter m_DatAdapter;             // An data adapter for accessing the system.
        private MegaPixelVideoZoomCore m_Core;             // The core object responsible to initialize this module and its GUI.

        /// <summary>
        /// The source currently subscribed to; the three media handlers ignore events whose sender
        /// is any other object.
        /// </summary>
        private sdkIMediaSource m_MediaLiveSrc;
        private sdkIMAGEINFORMATION m_MediaLiveSrcInfo; // Use this as an example to show how to get the image information.
        /// <summary>
        /// -1 marks that no usable stream has been found for the current source.
        /// </summary>
        private int m_iLiveSrcStreamID;
        private System.Windows.Forms.Panel myPanel;

        List<String> list_Channel;
        List<String> list_ChannelName;

        private ReadOnlyCollection<sdkChannelPipeline> chnlPipelines;
        private sdkILogonUser m_LogonUser;

        /// <summary>
        /// Body of DrawThread: loops while bRun, takes one package from the queue, drops it if its
        /// session is stale, and renders it for the worker of the chosen channel; sleeps 5 ms when
        /// nothing is queued.
        /// </summary>
        public void DrawLiveVideoHandle()
        {
            while (bRun)
            {
                try
                {
                    SDK.Data.sdkStreamPackage pkg = null;
                    sdkIMAGEINFORMATION? imgInfo = null;

                    lock (m_QueueSync)
                    {
                        if (m_DrawQueue.Count > 0)
                        {  
                            // One package is taken per pass, oldest first.
                            EnqueuePkg drawPkg = m_DrawQueue.Dequeue();
                            // Example: a package queued under session 4 is discarded once a
                            // channel switch or format change has raised m_iSessionNum to 5.
                            if (drawPkg.sesID != m_iSessionNum)
                                continue;
                            pkg = drawPkg.sPkg;
                            // The image information is captured together with the package, so
                            // rendering uses one value even if the format changes afterwards.
                            imgInfo = m_MediaLiveSrcInfo;
                        }
                    }

                    if (pkg != null)
                    {
                        // Workers exist only after Loaded; until then dequeued packages are simply
                        // discarded.
                        if (m_MediaWorkers == null)
                            continue;
                        foreach (MediaWorker viewer in m_MediaWorkers)
                        {
                            // Only the worker whose graphics list ID equals the chosen channel
                            // renders, so the frame carries that channel's rectangles.
                            if (viewer.m_GraphicsList.ID == iSelectChannelNum)
                            {
                                // Only the first media package inside the stream package is drawn.
                                DisplayFrame(pkg.PackageCollection[0], imgInfo, viewer.m_GraphicsList);
                            }
                        }
                    }
                    else
                        Thread.Sleep(5);
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Copies an object graph by binary serialization into memory and back; every type in the
        /// graph must be marked Serializable, or Serialize throws.
        /// </summary>
        public static object DeepClone(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, obj);
                ms.Position = 0;
                return bf.Deserialize(ms);
            }
        }

        /// <summary>
        /// Blits a decoded frame to the panel with the stream's format, size and line pitch; the
        /// first argument is the hash of the graphics list ID, and rectangles are painted through
        /// the drawRectClass callback. Any exception, including a null imgInfo when Value is read,
        /// drops the frame silently.
        /// </summary>
        private void DisplayFrame(sdkMediaPackage decodedPackage, sdkIMAGEINFORMATION? imgInfo, GraphicsList graphics)
        {
            try
            {
                Guid format = imgInfo.Value.formatType;
                m_DD.Blt(graphics.ID.GetHashCode(), ref format, imgInfo.Value.orientation, decodedPackage.byData, decodedPackage.cbEffectiveData, imgInfo.Value.nWidth, imgInfo.Value.nHeight, imgInfo.Value.nLinePitch, DrawPanelHandle, new sdkDDManager.DrawOnVideoDelegate(new drawRectClass(graphics).DrawRectOnVideoEntry));
                    
            }
            catch (Exception )
            { 
            }
        }
        /// <summary>
        /// Started by ConstructModule and joined by DestroyModule after bRun is cleared.
        /// </summary>
        Thread DrawThread;
        Queue<EnqueuePkg> m_DrawQueue;
        /// <summary>
        /// One surface manager serves every frame this viewer draws.
        /// </summary>
        sdkDDManager m_DD = new sdkDDManager();

        /// <summary>
        /// One worker per enabled channel, built on Loaded; it is null before that, which the mouse
        /// and button handlers check.
        /// </summary>
        List<MediaWorker> m_MediaWorkers;

        /// <summary>
        /// lastPoint gives the per-move delta while dragging; startPoint records where the press
        /// began.
        /// </summary>
        System.Drawing.Point lastPoint = new System.Drawing.Point(0, 0);
        System.Drawing.Point startPoint = new System.Drawing.Point(0, 0);
        /// <summary>
        /// The rectangle and handle number being dragged in Size mode; MouseUp clears the rectangle
        /// after saving.
        /// </summary>
        DrawRectangle resizedObject;
        int resizedObjectHandle;
        SelectionMode selectMode = SelectionMode.None;
        /// <summary>
        /// True only while the dragged rectangle was created by the current press, which lets
        /// MouseUp discard it if it ends up too small.
        /// </summary>
        bool theLastDrawObject = false;
        int theLastSelectChannelNum = -1;

        /// <summary>
        /// Zero-based index of the chosen channel, matched against graphics list IDs by every
        /// handler.
        /// </summary>
        public int iSelectChannelNum = 0;
        /// <summary>
        /// Selected list value as text; it becomes the title of each newly created pop-up window.
        /// </summary>
        string sSelectValueNum = "";

        private delegate void UpdateTheUI(object state);

        IntPtr DrawPanelHandle;
        System.Drawing.Image backgroundImage;

        public List<DisplayNameClass> lvDispplayName;
        public bool m_LoadInitialized;

        /// <summary>
        /// Starts the draw thread; it has to run before DestroyModule, which joins that thread.
        /// </summary>
        internal bool ConstructModule()
        {
            DrawThread = new Thread(DrawLiveVideoHandle);
            DrawThread.Name = "Draw Live Video Thread";
            DrawThread.Start();
            return true;
        }

        /// <summary>
        /// Tears down in order: on the UI thread each worker is unhooked, its rectangles' window
        /// handlers removed and its rectangles deleted, and its thread joined; then this viewer's
        /// source and mouse handlers are removed and its own draw thread is joined.
        /// </summary>
        internal void DestroyModule()
        {
            // Dispatcher.Invoke runs the delegate synchronously on the UI thread, so the workers
            // are torn down before the main draw thread is stopped below.
            this.Dispatcher.Invoke(DispatcherPriority.Normal, new UpdateTheUI(
           delegate(object state)
           {
                if (m_MediaWorkers != null)
                {
                    foreach (MediaWorker viewer in m_MediaWorkers)
                    {
                        viewer.Triggered -= new EventHandler<MediaWorker.DrawEventArgsClass>(viewer.channelGraphics_Triggered);
                        viewer.m_MediaLiveSrc.MediaData -= new EventHandler<sdkMediaDataEventArgs>(viewer.MediaLiveSrc_MediaData);
                        viewer.m_MediaLiveSrc.SourceFormatChanged -= new EventHandler(viewer.MediaLiveSrc_SourceFormatChanged);
                        viewer.m_MediaLiveSrc.SourceFormatChanging -= new EventHandler(viewer.MediaLiveSrc_SourceFormatChanging);

                        // Selecting everything first makes the loop unhook every window and makes
                        // DeleteSelection remove every rectangle.
                        viewer.m_GraphicsList.SelectAll();
                        for (int i = 0; i < viewer.m_GraphicsList.Count; i++)
                        {
                            DrawRectangle draw = viewer.m_GraphicsList[i];
                            if (draw.Selected)
                            {
                                draw.popLiveVideo.SizeChanged -= m_window_SizeChanged;
                                draw.popLiveVideo.LocationChanged -= window_LocationChanged;
                                draw.popLiveVideo.StateChanged -= window_StateChanged;
                                draw.popLiveVideo.Closing -= m_window_Closing;
                                draw.popLiveVideo.Closed -= m_window_Closed;
                            }
                        }
                        viewer.m_GraphicsList.DeleteSelection();
                        viewer.bRun = false;
                        Thread.Sleep(1);
                        viewer.DrawThread.Join();
                    }
                }
           }), null);

            // The mouse handlers were added only together with a source, so both are removed
            // together here.
            if (m_MediaLiveSrc != null)
            {
                m_MediaLiveSrc.MediaData -= new EventHandler<sdkMediaDataEventArgs>(MediaLiveSrc_MediaData);
                m_MediaLiveSrc.SourceFormatChanged -= new EventHandler(MediaLiveSrc_SourceFormatChanged);
                m_MediaLiveSrc.SourceFormatChanging -= new EventHandler(MediaLiveSrc_SourceFormatChanging);
                m_MediaLiveSrc = null;
                //----------- 滑鼠事件 ----------
                myPanel.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.drawPanel_MouseDown);
                myPanel.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.drawPanel_MouseMove);
                myPanel.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.drawPanel_MouseUp);
            }
            // Clearing bRun ends DrawLiveVideoHandle after its current pass; Join then blocks
            // until that thread exits.
            bRun = false;
            Thread.Sleep(1);
            DrawThread.Join();

        }

        /// <summary>
        /// Read by the draw thread on each pass; set to false only in DestroyModule.
        /// </summary>
        public bool bRun = true;

        /// <summary>
        /// Before a format change: raising the session makes the draw thread drop every package
        /// already queued, and -1 keeps new packages from matching until SourceFormatChanged
        /// chooses a stream.
        /// </summary>
        public void MediaLiveSrc_SourceFormatChanging(object sender, EventArgs e)
        {
            lock (m_DataSrcSync)
            {
                if (sender != m_MediaLiveSrc)
                    return;
                m_iSessionNum++;
                m_iLiveSrcStreamID = -1;
            }
        }

        /// <summary>
        /// Increases on each channel switch and each format change; each queued package carries the
        /// value current when it was queued.
        /// </summary>
        private long m_iSessionNum = 0;

        /// <summary>
        /// After a format change, chooses the first video stream with fixed-size samples and no
        /// temporal compression, the same rule lbChannel_SelectionChanged applies; if none
        /// qualifies the stream ID stays -1.
        /// </summary>
        public void MediaLiveSrc_SourceFormatChanged(object sender, EventArgs e)
        {
            // Discover what image format this video plays in.
            lock (m_DataSrcSync)
            {
                if (sender != m_MediaLiveSrc)
                    return;
                if (m_MediaLiveSrc.StreamInfoList == null)
                    return;
                foreach (sdkSTREAMINFO stmInfo in m_MediaLiveSrc.StreamInfoList)
                {
                    if (stmInfo.type == sdkMEDIATYPE.MEDIATYPE_VIDEO)
                    {
                        if (stmInfo.vdoInfo.bFixedSizeSamples == 1 && stmInfo.vdoInfo.bTemporalCompression == 0)
                        {
                            m_MediaLiveSrcInfo = stmInfo.vdoInfo.imgInfo;
                            m_iLiveSrcStreamID = stmInfo.id;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the source raises data: for each package of the chosen stream that has data,
        /// queues a duplicate tagged with the current session. Holding m_DataSrcSync keeps a
        /// channel switch or format change from altering the source, stream ID or session
        /// meanwhile.
        /// </summary>
        public void MediaLiveSrc_MediaData(object sender, sdkMediaDataEventArgs e)
        {
            lock (m_DataSrcSync)
            {
                if (sender != m_MediaLiveSrc)
                    return;
                if (e.Packages == null)
                    return;
                foreach (sdkStreamPackage pkg in e.Packages)
                {
                    // Packages of other streams, empty collections and null data are skipped
                    // before the queue lock is taken.
                    if (pkg.StreamID == m_iLiveSrcStreamID && pkg.PackageCollection.Count > 0 && pkg.PackageCollection[0].byData != null)
                    {
                        lock (m_QueueSync)
                        {
                            // With five packages queued, new ones are dropped until the draw
                            // thread takes one.
                            if (m_DrawQueue.Count < m_QueueMaxSize)
                                m_DrawQueue.Enqueue(new EnqueuePkg(pkg.Dupliclate(), m_iSessionNum));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exposes the core object created in the constructor.
        /// </summary>
        public sdkVisualAppModuleCore Core
        {
            get
            {
                return m_Core;
            }
        }

        /// <summary>
        /// Switches the live source: parses the selected DisplayNum into a zero-based index,
        /// invalidates queued frames, detaches the previous source and mouse handlers, then
        /// attaches the new source if its pipeline lists any stream. Example: DisplayNum "3" gives
        /// index 2 and chnlPipelines[2].
        /// </summary>
        private void lbChannel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // If the text is not numeric, TryParse yields 0, so the index becomes -1.
            int.TryParse(list_Channel[lbChannel.SelectedIndex], out iSelectChannelNum);
            iSelectChannelNum--;
            sSelectValueNum = lbChannel.SelectedValue.ToString();

            // Holding both locks means no media-data event or dequeue runs while the source and
            // queue are swapped.
            lock (m_DataSrcSync)
            {
                m_iSessionNum++;
                lock (m_QueueSync)
                {
                    if (m_MediaLiveSrc != null)
                    {
                        m_MediaLiveSrc.MediaData -= new EventHandler<sdkMediaDataEventArgs>(MediaLiveSrc_MediaData);
                        m_MediaLiveSrc.SourceFormatChanged -= new EventHandler(MediaLiveSrc_SourceFormatChanged);
                        m_MediaLiveSrc.SourceFormatChanging -= new EventHandler(MediaLiveSrc_SourceFormatChanging);
                        m_MediaLiveSrc = null;
                        //----------- 滑鼠事件 ----------
                        myPanel.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.drawPanel_MouseDown);
                        myPanel.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.drawPanel_MouseMove);
                        myPanel.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.drawPanel_MouseUp);
                    }
                    // Frames from the previous channel are cleared here; any already dequeued one
                    // is dropped by its stale session.
                    m_DrawQueue.Clear();
                }

                // A pipeline without streams leaves the panel on the background image with no
                // mouse handlers, so no rectangles can be drawn for it.
                if (chnlPipelines[iSelectChannelNum].RenderPoint.VideoDataPoint.StreamInfoList.Count > 0)
                {
                    m_MediaLiveSrc = chnlPipelines[iSelectChannelNum].RenderPoint.VideoDataPoint;

                    // Discover what image format this video plays in; without a usable stream no
                    // package matches.
                    m_iLiveSrcStreamID = -1;
                    foreach (sdkSTREAMINFO stmInfo in m_MediaLiveSrc.StreamInfoList)
                    {
                        if (stmInfo.type == sdkMEDIATYPE.MEDIATYPE_VIDEO && stmInfo.vdoInfo.bFixedSizeSamples == 1 && stmInfo.vdoInfo.bTemporalCompression == 0)
                        {
                            m_MediaLiveSrcInfo = stmInfo.vdoInfo.imgInfo;
                            m_iLiveSrcStreamID = stmInfo.id;
                            break;
                        }
                    }

                    // Handlers are attached only after the stream is chosen, so the first event
                    // already has a stream ID to match.
                    m_MediaLiveSrc.MediaData += new EventHandler<sdkMediaDataEventArgs>(MediaLiveSrc_MediaData);
                    m_MediaLiveSrc.SourceFormatChanged += new EventHandler(MediaLiveSrc_SourceFormatChanged);
                    m_MediaLiveSrc.SourceFormatChanging += new EventHandler(MediaLiveSrc_SourceFormatChanging);
                    //----------- 滑鼠事件 ----------
                    myPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.drawPanel_MouseDown);
                    myPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.drawPanel_MouseMove);
                    myPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.drawPanel_MouseUp);
                }
                else
                {
                    // Refresh repaints the panel so the background image replaces the last blitted
                    // frame.
                    myPanel.BackgroundImage = backgroundImage;
                    myPanel.Refresh();
                }
            }
            theLastSelectChannelNum = iSelectChannelNum;
        }

        /// <summary>
        /// Shows the pointer position; with no button pressed it sets a cursor from the first
        /// rectangle whose handle is under the pointer, and with the left button it drags according
        /// to selectMode.
        /// </summary>
        private void drawPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            lblPosition.Content = e.X.ToString() + "," + e.Y.ToString();
            if (m_MediaWorkers == null)
                return;

            foreach (MediaWorker viewer in m_MediaWorkers)
            {
                if (viewer.m_GraphicsList.ID == iSelectChannelNum)
                {
                    System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);

                    if (e.Button == System.Windows.Forms.MouseButtons.None)
                    {
                        System.Windows.Input.Cursor cursor = null;
                        for (int i = 0; i < viewer.m_GraphicsList.Count; i++)
                        {
                            int handleNumber = viewer.m_GraphicsList[i].HitTest(point);
                            // A HitTest result above 0 names a handle; 0 or less gives no handle
                            // cursor for that rectangle.
                            if (handleNumber > 0)
                            {
                                cursor = viewer.m_GraphicsList[i].GetHandleCursor(handleNumber);
                                break;
                            }
                        }
                        if (cursor == null)
                            cursor = Cursors.Arrow;
                        this.Cursor = cursor;
                        return;
                    }

                    // Right and middle drags do nothing after the position label is updated.
                    if (e.Button != System.Windows.Forms.MouseButtons.Left)
                        return;

                    // Example: lastPoint (100,100) and a move to (105,98) give dx 5 and dy -2;
                    // lastPoint then becomes (105,98), so the next move measures from there.
                    int dx = e.X - lastPoint.X;
                    int dy = e.Y - lastPoint.Y;
                    lastPoint.X = e.X;
                    lastPoint.Y = e.Y;

                    if (selectMode == SelectionMode.Size && resizedObject != null)
                        resizedObject.MoveHandleTo(point, resizedObjectHandle);

                    // Every selected rectangle is shifted by the same delta, so a group keeps its
                    // layout.
                    if (selectMode == SelectionMode.Move)
                    {
                        int selectionCount = viewer.m_GraphicsList.SelectionCount;
                        for (int i = 0; i < selectionCount; i++)
                            viewer.m_GraphicsList.GetSelectedObject(i).Move(dx, dy);
                        this.Cursor = Cursors.SizeAll;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the color sample label and applies the picked color to the chosen channel's list
        /// through ApplyProperties; the label's color also becomes the color of rectangles drawn
        /// afterwards.
        /// </summary>
        private void btn_Color_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();
            if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                lblColor.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(colorDialog.Color.A, colorDialog.Color.R, colorDialog.Color.G, colorDialog.Color.B));
                if (m_MediaWorkers == null)
                    return;
                foreach (MediaWorker viewer in m_MediaWorkers)
                {
                    if (viewer.m_GraphicsList.ID == iSelectChannelNum)
                        viewer.m_GraphicsList.ApplyProperties(colorDialog.Color);
                }
            }
        }

        /// <summary>
        /// Decides the drag mode: a handle of a selected rectangle starts Size on it; otherwise a
        /// rectangle under the pointer starts Move and brings its window to the front; otherwise a
        /// new 1×1 rectangle with its own pop-up window is created and sized from its handle.
        /// </summary>
        private void drawPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            selectMode = SelectionMode.None;
            System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
            if (m_MediaWorkers == null)
                return;

            foreach (MediaWorker viewer in m_MediaWorkers)
            {
                if (viewer.m_GraphicsList.ID == iSelectChannelNum)
                {
                    // Check whether a handle of a selected object was hit.
                    for (int i = 0; i < viewer.m_GraphicsList.SelectionCount; i++)
                    {
                        DrawRectangle selected = viewer.m_GraphicsList.GetSelectedObject(i);
                        int handleNumber = selected.HitTest(point);
                        if (handleNumber > 0)
                        {
                            selectMode = SelectionMode.Size;
                            resizedObject = selected;
                            resizedObjectHandle = handleNumber;
                            // Only the rectangle being resized stays selected, so a later delete
                            // affects just it.
                            viewer.m_GraphicsList.UnselectAll();
                            selected.Selected = true;
                            // An existing rectangle is resized, so MouseUp keeps it whatever its size.
                            theLastDrawObject = false;
                            break;
                        }
                    }

                    if (selectMode == SelectionMode.None)
                    {
                        int count = viewer.m_GraphicsList.Count;
                        DrawRectangle draw = null;
                        for (int i = 0; i < count; i++)
                        {
                            // A HitTest of 0 is taken as a hit on the rectangle's body, and the
                            // first such rectangle in list order wins.
                            if (viewer.m_GraphicsList[i].HitTest(point) == 0)
                            {
                                draw = viewer.m_GraphicsList[i];
                                draw.popLiveVideo.Topmost = true;
                                draw.popLiveVideo.Focus();
                                break;
                            }
                        }

                        if (draw != null)
                        {
                            selectMode = SelectionMode.Move;
                            // Pressing on an already selected rectangle keeps the rest of the
                            // selection, so all selected rectangles move together.
                            if (!draw.Selected)
                                viewer.m_GraphicsList.UnselectAll();
                            draw.Selected = true;
                            this.Cursor = Cursors.SizeAll;
                            theLastDrawObject = false;
                        }
                        else
                        {
                            // Start drawing a new rectangle with its own pop-up window.
                            selectMode = SelectionMode.Size;
                            // The new window's handlers route its closing, resizing, moving and
                            // state changes back to this viewer.
                            PopLiveVideo popup = new PopLiveVideo();
                            popup.Closing += m_window_Closing;
                            popup.Closed += m_window_Closed;
                            popup.SizeChanged += m_window_SizeChanged;
                            popup.LocationChanged += window_LocationChanged;
                            popup.StateChanged += window_StateChanged;
                            popup.Title = sSelectValueNum;
                            popup.ChannelIndex = iSelectChannelNum;

                            // The rectangle starts as 1×1 at the pointer; resizedObjectHandle is
                            // the handle HitTest reports there, which MouseMove then drags.
                            draw = new DrawRectangle(e.X, e.Y, 1, 1, popup);
                            viewer.m_GraphicsList.UnselectAll();
                            draw.Selected = true;
                            draw.ID = popup.ChannelIndex;
                            // The cast needs the label background to be a SolidColorBrush.
                            System.Windows.Media.Color brushColor = ((SolidColorBrush)lblColor.Background).Color;
                            draw.Color = System.Drawing.Color.FromArgb(brushColor.A, brushColor.R, brushColor.G, brushColor.B);
                            resizedObject = draw;
                            resizedObjectHandle = draw.HitTest(point);
                            viewer.m_GraphicsList.Add(draw);
                            myPanel.Capture = true;
                            theLastDrawObject = true;
                        }
                    }
                }
            }

            // Recorded on every press, so the first move delta is measured from the press point.
            lastPoint.X = e.X;
            lastPoint.Y = e.Y;
            startPoint.X = e.X;
            startPoint.Y = e.Y;
            // Capture keeps mouse events on the panel while the pointer leaves it, until MouseUp
            // releases it.
            myPanel.Capture = true;
        }

        /// <summary>
        /// Deletes the current selection of the closed window's channel; m_window_Closing has just
        /// narrowed it to that window's rectangle.
        /// </summary>
        private void m_window_Closed(object sender, EventArgs e)
        {
            for (int i = 0; i < m_MediaWorkers.Count; i++)
            {
                if ((sender as PopLiveVideo).ChannelIndex == m_MediaWorkers[i].m_GraphicsList.ID)
                {
                    GraphicsList graphicslist = m_MediaWorkers[i].m_GraphicsList;
                    graphicslist.DeleteSelection();
                }
            }
        }

        /// <summary>
        /// On closing, the selection is reduced to the rectangle of the window being closed;
        /// m_window_Closed then deletes that selection.
        /// </summary>
        private void m_window_Closing(object sender, EventArgs e)
        {
            // Every worker whose ID matches the window's channel index gets its selection
            // narrowed.
            for (int i = 0; i < m_MediaWorkers.Count; i++)
            {
                if ((sender as PopLiveVideo).ChannelIndex == m_MediaWorkers[i].m_GraphicsList.ID)
                {
                    GraphicsList graphicslist = m_MediaWorkers[i].m_GraphicsList;
                    graphicslist.UnselectAll();
                    for (int j = 0; j < graphicslist.Count; j++)
                    {
                        DrawRectangle draw = graphicslist[j];
                        if (draw.popLiveVideo == sender)
                            draw.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Ends a drag: normalizes the rectangle, discards a too-small new one, shows the channel's
        /// windows and saves the state of all channels.
        /// </summary>
        private void drawPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (resizedObject != null)
            {
                resizedObject.Normalize();
                if (m_MediaWorkers == null)
                    return;

                foreach (MediaWorker viewer in m_MediaWorkers)
                {
                    if (viewer.m_GraphicsList.ID == iSelectChannelNum)
                    {
                        // A newly drawn rectangle that is too small is discarded.
                        if (theLastDrawObject)
                        {
                            // Both sides must be under 50 to discard: 30×40 is deleted, 40×60 is
                            // kept. DeleteSelection removes only the new rectangle, because
                            // MouseDown made it the sole selection.
                            if (resizedObject.Rectangle.Height < 50 && resizedObject.Rectangle.Width < 50)
                                viewer.m_GraphicsList.DeleteSelection();
                        }
                        for (int i = 0; i < viewer.m_GraphicsList.Count; i++)
                        {
                            DrawRectangle draw = viewer.m_GraphicsList[i];
                            // Show is called for every rectangle's window, which is how a newly
                            // drawn rectangle's window first appears.
                            draw.popLiveVideo.Show();
                        }
                    }
                }

                // Builds a fresh snapshot keyed by graphics list ID; Dictionary.Add throws if two
                // workers share an ID. The delete and window handlers below save the same way.
                Dictionary<int, GraphicsList.State> dictGraphics = new Dictionary<int, GraphicsList.State>();
                if (m_MediaWorkers != null)
                {
                    foreach (MediaWorker viewer in m_MediaWorkers)
                        dictGraphics.Add(viewer.m_GraphicsList.ID, viewer.m_GraphicsList.CurState);
                }
                m_Core.Persist.Set_Persistence(m_MegaPixelAppPersistUID, new MegaPixelAppState(dictGraphics));
                // Clearing resizedObject makes a later MouseUp without a prior press on a
                // rectangle skip the save.
                resizedObject = null;
            }
            myPanel.Capture = false;
        }

        /// <summary>
        /// Selects every rectangle of the chosen channel, so a following delete removes them all.
        /// </summary>
        private void btn_SelectALL_Click(object sender, RoutedEventArgs e)
        {
            if (m_MediaWorkers == null)
                return;
            foreach (MediaWorker viewer in m_MediaWorkers)
            {
                if (viewer.m_GraphicsList.ID == iSelectChannelNum)
                    viewer.m_GraphicsList.SelectAll();
            }
        }

        /// <summary>
        /// Clears the chosen channel's selection, so a following delete removes nothing.
        /// </summary>
        private void btn_UnSelectALL_Click(object sender, RoutedEventArgs e)
        {
            if (m_MediaWorkers == null)
                return;
            foreach (MediaWorker viewer in m_MediaWorkers)
            {
                if (viewer.m_GraphicsList.ID == iSelectChannelNum)
                    viewer.m_GraphicsList.UnselectAll();
            }
        }

        /// <summary>
        /// Unhooks the window handlers of each selected rectangle before deleting it, so later
        /// events from those windows, such as Closed, no longer reach this viewer; then saves all
        /// channels.
        /// </summary>
        private void btn_Delete_Click(object sender, RoutedEventArgs e)
        {
            if (m_MediaWorkers == null)
                return;
            foreach (MediaWorker viewer in m_MediaWorkers)
            {
                if (viewer.m_GraphicsList.ID == iSelectChannelNum)
                {
                    for (int i = 0; i < viewer.m_GraphicsList.Count; i++)
                    {
                        DrawRectangle draw = viewer.m_GraphicsList[i];
                        if (draw.Selected)
                        {
                            draw.popLiveVideo.SizeChanged -= m_window_SizeChanged;
                            draw.popLiveVideo.LocationChanged -= window_LocationChanged;
                            draw.popLiveVideo.StateChanged -= window_StateChanged;
                            draw.popLiveVideo.Closing -= m_window_Closing;
                            draw.popLiveVideo.Closed -= m_window_Closed;
                        }
                    }
                    viewer.m_GraphicsList.DeleteSelection();
                }
            }

            Dictionary<int, GraphicsList.State> dictGraphics = new Dictionary<int, GraphicsList.State>();
            if (m_MediaWorkers != null)
            {
                foreach (MediaWorker viewer in m_MediaWorkers)
                    dictGraphics.Add(viewer.m_GraphicsList.ID, viewer.m_GraphicsList.CurState);
            }
            m_Core.Persist.Set_Persistence(m_MegaPixelAppPersistUID, new MegaPixelAppState(dictGraphics));
        }

        /// <summary>
        /// Behaves like btn_Delete_Click after selecting every rectangle of the chosen channel.
        /// </summary>
        private void btn_DeleteALL_Click(object sender, RoutedEventArgs e)
        {
            if (m_MediaWorkers == null)
                return;
            foreach (MediaWorker viewer in m_MediaWorkers)
            {
                if (viewer.m_GraphicsList.ID == iSelectChannelNum)
                {
                    viewer.m_GraphicsList.SelectAll();
                    for (int i = 0; i < viewer.m_GraphicsList.Count; i++)
                    {
                        DrawRectangle draw = viewer.m_GraphicsList[i];
                        if (draw.Selected)
                        {
                            draw.popLiveVideo.SizeChanged -= m_window_SizeChanged;
                            draw.popLiveVideo.LocationChanged -= window_LocationChanged;
                            draw.popLiveVideo.StateChanged -= window_StateChanged;
                            draw.popLiveVideo.Closing -= m_window_Closing;
                            draw.popLiveVideo.Closed -= m_window_Closed;
                        }
                    }
                    viewer.m_GraphicsList.DeleteSelection();
                }
            }

            Dictionary<int, GraphicsList.State> dictGraphics = new Dictionary<int, GraphicsList.State>();
            if (m_MediaWorkers != null)
            {
                foreach (MediaWorker viewer in m_MediaWorkers)
                    dictGraphics.Add(viewer.m_GraphicsList.ID, viewer.m_GraphicsList.CurState);
            }
            m_Core.Persist.Set_Persistence(m_MegaPixelAppPersistUID, new MegaPixelAppState(dictGraphics));
        }

        /// <summary>
        /// Keeps each worker's panel size equal to the panel's current size.
        /// </summary>
        private void drawPanel_SizeChanged(object sender, EventArgs e)
        {
            if (m_MediaWorkers == null)
                return;
            for (int i = 0; i < m_MediaWorkers.Count; i++)
            {
                m_MediaWorkers[i].PanelHeight = myPanel.Height;
                m_MediaWorkers[i].PanelWidth = myPanel.Width;
            }
        }

        /// <summary>
        /// Runs once: reads the saved state, then builds a MediaWorker for each enabled channel
        /// from its pipeline and recreates that channel's saved rectangles, each with a new pop-up
        /// window.
        /// </summary>
        private void MegaPixelVideoZoomViewer_Loaded(object sender, RoutedEventArgs e)
        {
            if (m_LoadInitialized)
                return;
            m_LoadInitialized = true;

            MegaPixelAppState appState = null;
            // Without a persistence service appState stays null, and workers are built with no
            // rectangles.
            if (m_Core.Persist != null)
                appState = m_Core.Persist.Get_Persistence(m_MegaPixelAppPersistUID) as MegaPixelAppState;

            m_MediaWorkers = new List<MediaWorker>();
            // With no pipeline collection the worker list stays empty rather than null, so the
            // handlers find nothing to act on.
            if (chnlPipelines == null)
                return;

            for (int i = 0; i < list_Channel.Count; i++)
            {
                int channelIdx = 0;
                int.TryParse(list_Channel[i], out channelIdx);
                channelIdx--;
                // Example: DisplayNum "3" gives channelIdx 2 and chnlPipelines[2], the same index
                // lbChannel_SelectionChanged computes for that entry.
                MediaWorker viewer = new MediaWorker(channelIdx, myPanel.Width, myPanel.Height, chnlPipelines[channelIdx].RenderPoint.VideoDataPoint);
                m_MediaWorkers.Add(viewer);

                if (appState != null)
                {
                    // Restore the rectangles and their pop-up windows of this channel.
                    GraphicsList.State graphicsState = null;
                    // Saved state is looked up by channel index; a channel with no entry or an
                    // empty list gets no rectangles.
                    appState.dictGraphicsList.TryGetValue(channelIdx, out graphicsState);
                    if (graphicsState != null && graphicsState.lsRectState != null && graphicsState.lsRectState.Count > 0)
                    {
                        foreach (DrawRectangle.State rectState in graphicsState.lsRectState)
                        {
                            PopLiveVideo popup = new PopLiveVideo();
                            // The window is shown first, then given its saved position, size and
                            // window state.
                            popup.Show();
                            popup.Left = rectState.w_left;
                            popup.Top = rectState.w_top;
                            popup.Width = rectState.w_width;
                            popup.Height = rectState.w_height;
                            popup.WindowState = rectState.winState;
                            popup.Title = list_ChannelName[i];
                            popup.ChannelIndex = channelIdx;

                            DrawRectangle draw = new DrawRectangle(rectState.rect, popup);
                            // Every restored rectangle starts selected.
                            draw.Selected = true;
                            draw.ID = popup.ChannelIndex;
                            draw.Color = rectState.color;
                            viewer.m_GraphicsList.Add(draw);

                            // Handlers are attached only after placement, so setting the saved
                            // position and size does not trigger saves.
                            popup.Closing += m_window_Closing;
                            popup.Closed += m_window_Closed;
                            popup.SizeChanged += m_window_SizeChanged;
                            popup.LocationChanged += window_LocationChanged;
                            popup.StateChanged += window_StateChanged;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the new size to RenderSize, marks the event handled, then saves the state of all
        /// channels.
        /// </summary>
        private void m_window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (sender is PopLiveVideo)
                (sender as PopLiveVideo).RenderSize = e.NewSize;
            e.Handled = true;

            Dictionary<int, GraphicsList.State> dictGraphics = new Dictionary<int, GraphicsList.State>();
            if (m_MediaWorkers != null)
            {
                foreach (MediaWorker viewer in m_MediaWorkers)
                    dictGraphics.Add(viewer.m_GraphicsList.ID, viewer.m_GraphicsList.CurState);
            }
            m_Core.Persist.Set_Persistence(m_MegaPixelAppPersistUID, new MegaPixelAppState(dictGraphics));
        }

        /// <summary>
        /// Saves the state of all channels each time a pop-up window moves.
        /// </summary>
        private void window_LocationChanged(object sender, EventArgs e)
        {
            Dictionary<int, GraphicsList.State> dictGraphics = new Dictionary<int, GraphicsList.State>();
            if (m_MediaWorkers != null)
            {
                foreach (MediaWorker viewer in m_MediaWorkers)
                    dictGraphics.Add(viewer.m_GraphicsList.ID, viewer.m_GraphicsList.CurState);
            }
            m_Core.Persist.Set_Persistence(m_MegaPixelAppPersistUID, new MegaPixelAppState(dictGraphics));
        }

        /// <summary>
        /// Saves the state of all channels after a window's state changes, such as a minimize or
        /// maximize.
        /// </summary>
        private void window_StateChanged(object sender, EventArgs e)
        {
            Dictionary<int, GraphicsList.State> dictGraphics = new Dictionary<int, GraphicsList.State>();
            if (m_MediaWorkers != null)
            {
                foreach (MediaWorker viewer in m_MediaWorkers)
                    dictGraphics.Add(viewer.m_GraphicsList.ID, viewer.m_GraphicsList.CurState);
            }
            m_Core.Persist.Set_Persistence(m_MegaPixelAppPersistUID, new MegaPixelAppState(dictGraphics));
        }
    }
}
