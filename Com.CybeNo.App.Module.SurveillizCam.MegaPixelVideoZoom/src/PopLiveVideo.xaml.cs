/*
 * A pop-up window that shows a zoomed crop of a live frame. draw_process converts a rectangle
 * drawn on the live panel into image pixels and clamps it to the frame. It then sizes
 * Bdr_Background to the crop's aspect ratio on the UI thread and has sdkDDManager blit that region
 * into a Windows Forms panel.
 */
using System;
using System.Windows;
using SDK.Tools;
using SDK.Data;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Controls;
using System.ComponentModel;

namespace Com.CybeNo.App.Module.SurveillizCam.MegaPixelVideoZoom
{
    public partial class PopLiveVideo : Window
    {
        public sdkDDManager m_DD = new sdkDDManager();
        public System.Windows.Forms.Panel myPanel;
        public int ChannelIndex;
        private IntPtr PanelHandle;

        private sdkDDManager.DigitalZoomDesc m_zoomDesc;

        private delegate void UpdateTheUI(object state);
        
        public PopLiveVideo()
        {
            m_zoomDesc = new sdkDDManager.DigitalZoomDesc();
            InitializeComponent();

            // The panel's window handle is read once here and reused as the blit target for every
            // frame.
            myPanel = this.FindName("drawPanel") as System.Windows.Forms.Panel;
            PanelHandle = myPanel.Handle;
        }

        /// <summary>
        /// Rectangle is a value type, so the scaling and clamping below change only this copy, not
        /// the caller's rectangle. A zero panel size returns before any division by it.
        /// </summary>
        public void draw_process(int popGetHashCode, Guid popformatType, int poporientation, byte[] popbyData, long popcbEffectiveData, int popnWidth, int popnHeight, int popnLinePitch,          
            Rectangle popRectangle, int livePanelWidth, int livePanelHieght) 
        {
            UpdateTheUI del_tmp = null;

            if (livePanelWidth == 0 || livePanelHieght == 0)
            {
                return;
            }

            // On a 640x360 panel over a 1920x1080 frame both factors are 3, so (100, 50, 200x100)
            // becomes (300, 150, 600x300).
            popRectangle.X = Convert.ToInt32(popRectangle.X * ((float)popnWidth / (float)livePanelWidth));
            popRectangle.Y = Convert.ToInt32(popRectangle.Y * ((float)popnHeight / (float)livePanelHieght));
            popRectangle.Width = Convert.ToInt32(popRectangle.Width * ((float)popnWidth / (float)livePanelWidth));
            popRectangle.Height = Convert.ToInt32(popRectangle.Height * ((float)popnHeight / (float)livePanelHieght));


            // Keeps only the visible part: X = -30 with width 100 becomes X = 0 with width 70, and
            // a rectangle fully to the left gets width 0.
            if (popRectangle.X < 0)
            {
                if (popRectangle.Right > 0)
                {
                    popRectangle.Width = popRectangle.Right;
                }
                else
                {
                    popRectangle.Width = 0;
                }

                popRectangle.X = 0;
            }

            if (popRectangle.Y < 0)
            {
                if (popRectangle.Bottom > 0)
                {
                    popRectangle.Height = popRectangle.Bottom;
                }
                else
                {
                    popRectangle.Height = 0;
                }

                popRectangle.Y = 0;
            }

            if (popRectangle.X > popnWidth)
            {
                popRectangle.X = popnWidth;
            }

            if (popRectangle.Y > popnHeight)
            {
                popRectangle.Y = popnHeight;
            }

            // The right and bottom edges are cut back so the crop ends within popnWidth by
            // popnHeight.
            if (popRectangle.Right > popnWidth)
            {
                popRectangle.Width = popnWidth - popRectangle.X;
            }

            if (popRectangle.Bottom > popnHeight)
            {
                popRectangle.Height = popnHeight - popRectangle.Y;           
            }

            // Fits the border to the crop's aspect ratio. A 600x300 crop (ratio 2) in an 800x600
            // window (ratio 1.33) gets width 800 and height 400. Off the UI thread, the same code
            // runs through a blocking Invoke.
            if (this.Dispatcher.CheckAccess())
            {
                double rWidth = popRectangle.Width / (double)popRectangle.Height;
                double wWidtn = this.ActualWidth / this.ActualHeight;

                if (wWidtn < rWidth)
                {
                    Bdr_Background.Width = this.ActualWidth;
                    Bdr_Background.Height = Bdr_Background.Width / rWidth;
                }
                else
                {
                    Bdr_Background.Height = this.ActualHeight;
                    Bdr_Background.Width = Bdr_Background.Height * rWidth;
                }
            }
            else
            {
                this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, del_tmp = (state) =>
                {
                    double rWidth = popRectangle.Width / (double)popRectangle.Height;
                    double wWidtn = this.ActualWidth / this.ActualHeight;

                    if (wWidtn < rWidth)
                    {
                        Bdr_Background.Width = this.ActualWidth;
                        Bdr_Background.Height = Bdr_Background.Width / rWidth;
                    }
                    else
                    {
                        Bdr_Background.Height = this.ActualHeight;
                        Bdr_Background.Width = Bdr_Background.Height * rWidth;
                    }
                }, null);
            }

            // m_zoomDesc is reused for every frame, and its source rectangle is built from left,
            // top, right and bottom edges.
            m_zoomDesc.rectZoomSrc = new sdkRECTANGLE(popRectangle.X, popRectangle.Y, popRectangle.X + popRectangle.Width, popRectangle.Y + popRectangle.Height);          
            m_DD.Blt(popGetHashCode, ref popformatType, poporientation, popbyData, popcbEffectiveData, popnWidth, popnHeight, popnLinePitch,
                PanelHandle,
                null,
                m_zoomDesc);      
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
        }
    }
}
