/*
 * Takes live frames from one media source and redraws them, on a dedicated thread, into the zoom
 * windows of a list of rectangles. The constructor picks a stream whose video has fixed-size
 * samples and no temporal compression, subscribes to the source's data and format events, and
 * starts the draw thread. MediaLiveSrc_MediaData, running on the source's thread, queues matching
 * packages. DrawLiveVideoHandle dequeues them and raises Triggered, whose handler draws each
 * rectangle's crop. The queue is guarded by m_QueueSync and stream selection by m_DataSrcSync;
 * both locks are static, so every MediaWorker instance shares them.
 */
using System;
using System.Collections.Generic;
using SDK.Data;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Com.CybeNo.App.Module.SurveillizCam.MegaPixelVideoZoom
{
    public class MediaWorker
    {
        /// <summary>
        /// Carries one queued frame to the draw thread. Because the image information is captured
        /// when the frame is queued, a later reassignment of m_MediaLiveSrcInfo does not affect
        /// frames already waiting.
        /// </summary>
        public class DrawEventArgsClass : EventArgs
        {
            public MediaWorker m_Worker;
            public sdkStreamPackage m_sdkStreamPackage;
            /// <summary>
            /// The image information of the stream when the package was queued.
            /// </summary>
            public sdkIMAGEINFORMATION m_ImageInfo;

            public DrawEventArgsClass(MediaWorker worker, sdkStreamPackage sdkstreampackage, sdkIMAGEINFORMATION imageinfo)
            {
                this.m_Worker = worker;
                this.m_sdkStreamPackage = sdkstreampackage;
                this.m_ImageInfo = imageinfo;
            }
        }

        public MediaWorker()
        {
        }

        /// <summary>
        /// i becomes the GraphicsList ID and is part of the thread name. PanelWidth and PanelHeight
        /// are the live panel size that draw_process uses to scale rectangles to image pixels. If
        /// the source has no stream list, the constructor returns before subscribing or starting
        /// the thread, so this worker never draws.
        /// </summary>
        public MediaWorker(int i, int PanelWidth, int PanelHeight, sdkIMediaSource VideoDataPoint)
        {
            m_GraphicsList = new GraphicsList();
            m_DrawQueue = new Queue<DrawEventArgsClass>();
            m_GraphicsList.ID = i;

            this.PanelWidth = PanelWidth;
            this.PanelHeight = PanelHeight;

            m_MediaLiveSrc = VideoDataPoint;
            if (m_MediaLiveSrc.StreamInfoList == null)
            {
                return;
            }

            foreach (sdkSTREAMINFO streaminfo in m_MediaLiveSrc.StreamInfoList)
            {
                // Takes the first matching stream. If none matches, m_iLiveSrcStreamID stays at
                // its default of 0.
                if (streaminfo.vdoInfo.bFixedSizeSamples == 1 && streaminfo.vdoInfo.bTemporalCompression == 0)
                {
                    m_MediaLiveSrcInfo = streaminfo.vdoInfo.imgInfo;
                    m_iLiveSrcStreamID = streaminfo.id;
                    break;
                }
            }

            if (m_MediaLiveSrc == null)
            {
                return;
            }
                   
            m_MediaLiveSrc.MediaData += new EventHandler<sdkMediaDataEventArgs>(MediaLiveSrc_MediaData);
            m_MediaLiveSrc.SourceFormatChanged += new EventHandler(MediaLiveSrc_SourceFormatChanged);
            m_MediaLiveSrc.SourceFormatChanging += new EventHandler(MediaLiveSrc_SourceFormatChanging);

            // Triggered is subscribed before the thread starts, because MediaLiveSrc_MediaData
            // queues nothing while Triggered is null.
            Triggered += new EventHandler<DrawEventArgsClass>(channelGraphics_Triggered);

            DrawThread = new Thread(new ThreadStart(DrawLiveVideoHandle));
            DrawThread.Name = "Channel Draw Live Video Thread " + i.ToString();
            DrawThread.Start();
        }

        public GraphicsList m_GraphicsList;
        
        public sdkIMediaSource m_MediaLiveSrc;

        public sdkIMAGEINFORMATION m_MediaLiveSrcInfo;

        public int m_iLiveSrcStreamID;

        /// <summary>
        /// When five frames are already waiting, new frames are dropped rather than queued.
        /// </summary>
        private const int m_QueueMaxSize = 5;

        static private object m_QueueSync = new object();

        static private object m_DataSrcSync = new object();

        private Queue<DrawEventArgsClass> m_DrawQueue;

        /// <summary>
        /// Loops until bRun is false. It takes at most one frame under the queue lock and raises
        /// Triggered outside that lock, so the source thread can keep queuing while drawing runs.
        /// When the queue is empty it sleeps 5 ms. Exceptions are swallowed, so a failed draw does
        /// not end the thread.
        /// </summary>
        public void DrawLiveVideoHandle()
        {
            while (bRun)
            {
                try
                {
                    DrawEventArgsClass args = null;
                    lock (m_QueueSync)
                    {
                        if (m_DrawQueue.Count > 0)
                        {
                            args = m_DrawQueue.Dequeue();
                        }
                    }

                    if (args != null)
                    {
                        Triggered(this, args);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public Thread DrawThread;

        /// <summary>
        /// Non-video packages are skipped for every rectangle. The GraphicsList ID is passed as the
        /// first draw_process argument; GetHashCode of an int returns the int itself.
        /// </summary>
        public void channelGraphics_Triggered(Object sender, DrawEventArgsClass e)
        {
            // Every rectangle receives the same frame and crops its own region, drawn with the image
            // information it was queued with. Only the first entry of PackageCollection is drawn.
            for (int i = 0; i < e.m_Worker.m_GraphicsList.Count; i++)
            {
                if (e.m_sdkStreamPackage.Type == sdkMEDIATYPE.MEDIATYPE_VIDEO)
                {
                    DrawRectangle drawRectangle = e.m_Worker.m_GraphicsList[i];
                    drawRectangle.popLiveVideo.draw_process(e.m_Worker.m_GraphicsList.ID.GetHashCode(), e.m_ImageInfo.formatType, e.m_ImageInfo.orientation,
                        e.m_sdkStreamPackage.PackageCollection[0].byData, e.m_sdkStreamPackage.PackageCollection[0].cbEffectiveData, e.m_ImageInfo.nWidth, e.m_ImageInfo.nHeight,
                        e.m_ImageInfo.nLinePitch, drawRectangle.Rectangle
                        , e.m_Worker.PanelWidth, e.m_Worker.PanelHeight );     
                }
            }
        }

        public void MediaLiveSrc_SourceFormatChanging(object sender, EventArgs e)
        {
            lock (m_DataSrcSync)
            {
                if (sender != m_MediaLiveSrc)
                {
                    return;
                }

                // With the id at -1, MediaLiveSrc_MediaData drops packages of other stream ids
                // until MediaLiveSrc_SourceFormatChanged selects a stream again. This way no frame
                // is queued with image information from the old format.
                m_iLiveSrcStreamID = -1;
            }
        }

        public void MediaLiveSrc_SourceFormatChanged(object sender, EventArgs e)
        {
            lock (m_DataSrcSync)
            {
                if (sender != m_MediaLiveSrc)
                {
                    return;
                }

                if (m_MediaLiveSrc.StreamInfoList == null)
                {
                    return;
                }

                // Re-selects the first video stream with fixed-size samples and no temporal
                // compression. If none matches, the id stays -1 and frames keep being dropped.
                foreach (sdkSTREAMINFO streaminfo in m_MediaLiveSrc.StreamInfoList)
                {
                    if (streaminfo.type == sdkMEDIATYPE.MEDIATYPE_VIDEO
                        && streaminfo.vdoInfo.bFixedSizeSamples == 1 && streaminfo.vdoInfo.bTemporalCompression == 0)
                    {
                        m_MediaLiveSrcInfo = streaminfo.vdoInfo.imgInfo;
                        m_iLiveSrcStreamID = streaminfo.id;
                        break;
                    }
                }
            }
        }

        public int PanelWidth{get;set;}
        
        public int PanelHeight{get;set;}

        // Render workers call this function in their own thread context
        public void MediaLiveSrc_MediaData(object sender, sdkMediaDataEventArgs e)
        {
            // Holds m_DataSrcSync for the whole batch, so the format handlers cannot change the
            // stream id or image information in the middle of it. m_QueueSync is taken inside that
            // lock for each enqueue; the draw thread takes only m_QueueSync.
            lock (m_DataSrcSync)
            {
                if (sender != m_MediaLiveSrc)
                {
                    return;
                }

                if (e.Packages == null)
                {
                    return;
                }

                foreach (sdkStreamPackage streampackage in e.Packages)
                {                    
                    // Packages are queued only if their first data buffer is non-null, because
                    // channelGraphics_Triggered reads PackageCollection[0].
                    if (streampackage.StreamID == m_iLiveSrcStreamID
                        && streampackage.PackageCollection.Count > 0 && streampackage.PackageCollection[0].byData != null)
                    {                        
                        lock (m_QueueSync)
                        {
                            if (Triggered != null
                                && m_DrawQueue.Count < m_QueueMaxSize)
                            {
                                m_DrawQueue.Enqueue(new DrawEventArgsClass(this, streampackage.Dupliclate(), m_MediaLiveSrcInfo));                                
                            }
                        }
                    }
                }
            }
        }

        public event EventHandler<DrawEventArgsClass> Triggered;

        /// <summary>
        /// The draw loop checks this once per pass, so setting it to false stops the thread after
        /// the current draw or 5 ms sleep.
        /// </summary>
        public bool bRun = true;
    }
}
