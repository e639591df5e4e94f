using System;
using System.Drawing;
using System.Windows;
using System.Windows.Input;

namespace Com.CybeNo.App.Module.SurveillizCam.MegaPixelVideoZoom
{
    /// <summary>
    /// A rectangle drawn over a channel's live video, with the pop-up window that shows its region.
    /// A selected rectangle has eight handles, numbered clockwise from the top-left corner: 1 top
    /// left, 2 top, 3 top right, 4 right, 5 bottom right, 6 bottom, 7 bottom left, 8 left.
    /// </summary>
    public class DrawRectangle
    {
        private const int HandleSize = 7;

        private Rectangle rectangle;

        public System.Drawing.Color Color = System.Drawing.Color.Red;

        public bool Selected;

        /// <summary>
        /// The channel index of the rectangle.
        /// </summary>
        public int ID;

        /// <summary>
        /// Kept as object so the rectangle itself loads where there is no WPF.
        /// </summary>
        private object m_popLiveVideo;

        public PopLiveVideo popLiveVideo
        {
            get { return (PopLiveVideo)m_popLiveVideo; }
        }

        /// <summary>
        /// What persistence keeps of a rectangle and its window.
        /// </summary>
        [Serializable]
        public class State
        {
            public Rectangle rect;
            public System.Drawing.Color color;
            public double w_left;
            public double w_top;
            public double w_width;
            public double w_height;
            public WindowState winState;
        }

        public DrawRectangle(int x, int y, int width, int height, PopLiveVideo popLiveVideo)
            : this(new Rectangle(x, y, width, height), popLiveVideo)
        {
        }

        public DrawRectangle(Rectangle rectangle, PopLiveVideo popLiveVideo)
        {
            this.rectangle = rectangle;
            this.m_popLiveVideo = popLiveVideo;
        }

        public Rectangle Rectangle
        {
            get { return rectangle; }
            set { rectangle = value; }
        }

        public State CurState
        {
            get
            {
                State state = new State();
                state.rect = rectangle;
                state.color = Color;
                if (m_popLiveVideo != null)
                {
                    state.w_left = popLiveVideo.Left;
                    state.w_top = popLiveVideo.Top;
                    state.w_width = popLiveVideo.ActualWidth;
                    state.w_height = popLiveVideo.ActualHeight;
                    state.winState = popLiveVideo.WindowState;
                }
                return state;
            }
        }

        public int HandleCount
        {
            get { return 8; }
        }

        private System.Drawing.Point GetHandle(int handleNumber)
        {
            int xCenter = rectangle.X + rectangle.Width / 2;
            int yCenter = rectangle.Y + rectangle.Height / 2;
            switch (handleNumber)
            {
                case 1: return new System.Drawing.Point(rectangle.Left, rectangle.Top);
                case 2: return new System.Drawing.Point(xCenter, rectangle.Top);
                case 3: return new System.Drawing.Point(rectangle.Right, rectangle.Top);
                case 4: return new System.Drawing.Point(rectangle.Right, yCenter);
                case 5: return new System.Drawing.Point(rectangle.Right, rectangle.Bottom);
                case 6: return new System.Drawing.Point(xCenter, rectangle.Bottom);
                case 7: return new System.Drawing.Point(rectangle.Left, rectangle.Bottom);
                default: return new System.Drawing.Point(rectangle.Left, yCenter);
            }
        }

        /// <summary>
        /// The small square drawn for a handle, centred on it.
        /// </summary>
        public Rectangle GetHandleRectangle(int handleNumber)
        {
            System.Drawing.Point p = GetHandle(handleNumber);
            return new Rectangle(p.X - HandleSize / 2, p.Y - HandleSize / 2, HandleSize, HandleSize);
        }

        /// <summary>
        /// A handle's number when a selected rectangle's handle is hit, 0 inside the body, -1
        /// elsewhere. Handles are tried from 1, so on a new 1x1 rectangle its corner gives handle 1.
        /// </summary>
        public int HitTest(System.Drawing.Point point)
        {
            if (Selected)
            {
                for (int i = 1; i <= HandleCount; i++)
                {
                    if (GetHandleRectangle(i).Contains(point))
                        return i;
                }
            }
            return Normalized(rectangle).Contains(point) ? 0 : -1;
        }

        public System.Windows.Input.Cursor GetHandleCursor(int handleNumber)
        {
            switch (handleNumber)
            {
                case 1: case 5: return Cursors.SizeNWSE;
                case 2: case 6: return Cursors.SizeNS;
                case 3: case 7: return Cursors.SizeNESW;
                case 4: case 8: return Cursors.SizeWE;
                default: return Cursors.Arrow;
            }
        }

        public void Move(int deltaX, int deltaY)
        {
            rectangle.X += deltaX;
            rectangle.Y += deltaY;
        }

        /// <summary>
        /// Moves the edges the handle stands on to the point; a drag past the opposite edge leaves
        /// a negative width or height until Normalize.
        /// </summary>
        public void MoveHandleTo(System.Drawing.Point point, int handleNumber)
        {
            int left = rectangle.Left, top = rectangle.Top, right = rectangle.Right, bottom = rectangle.Bottom;
            if (handleNumber == 1 || handleNumber == 7 || handleNumber == 8)
                left = point.X;
            if (handleNumber == 3 || handleNumber == 4 || handleNumber == 5)
                right = point.X;
            if (handleNumber == 1 || handleNumber == 2 || handleNumber == 3)
                top = point.Y;
            if (handleNumber == 5 || handleNumber == 6 || handleNumber == 7)
                bottom = point.Y;
            rectangle = new Rectangle(left, top, right - left, bottom - top);
        }

        public void Normalize()
        {
            rectangle = Normalized(rectangle);
        }

        private static Rectangle Normalized(Rectangle r)
        {
            return Rectangle.FromLTRB(Math.Min(r.Left, r.Right), Math.Min(r.Top, r.Bottom), Math.Max(r.Left, r.Right), Math.Max(r.Top, r.Bottom));
        }

        public bool IntersectsWith(Rectangle rect)
        {
            return Normalized(rectangle).IntersectsWith(rect);
        }
    }
}
