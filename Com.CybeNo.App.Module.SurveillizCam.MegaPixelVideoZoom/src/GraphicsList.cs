using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Com.CybeNo.App.Module.SurveillizCam.MegaPixelVideoZoom
{
    /// <summary>
    /// Ordered collection of the rectangles drawn on one channel. Add inserts at the front, so
    /// index 0 always holds the most recently added rectangle.
    /// </summary>
    public class GraphicsList
    {
        private List<DrawRectangle> graphicsList;

        public State CurState
        {
            // Builds a snapshot of every rectangle's state in list order. An empty list gives a
            // State holding an empty list, never null.
            get
            {
                List<DrawRectangle.State> lsRectangle = new List<DrawRectangle.State>();
                if (graphicsList != null)
                {
                    foreach (DrawRectangle rect in graphicsList)
                    {
                        lsRectangle.Add(rect.CurState);
                    }
                }
                return new State(lsRectangle);
            }
        }

        /// <summary>
        /// Keeps the reference to the list it is given rather than copying it.
        /// </summary>
        [Serializable]
        public class State
        {
            public IList<DrawRectangle.State> lsRectState;

            public State(IList<DrawRectangle.State> lsRectState)
            {
                this.lsRectState = lsRectState;
            }
        }

        public GraphicsList()
        {
            graphicsList = new List<DrawRectangle>();
        }
       

        // Clear the list
        public void Clear()
        {
            if (graphicsList != null)
            {
                 graphicsList.Clear();
            }    
        }

        // Get the number of rectangles in the list
        public int Count
        {
            get { return graphicsList.Count; }
        }

        // Index into the list to get a rectangle object
        public DrawRectangle this[int index]
        {
            get
            {
                // An out-of-range index returns null instead of throwing, so callers must check
                // the result.
                if (index < 0 || index >= graphicsList.Count)
                {
                    return (null);
                }
                return (graphicsList[index]);
            }
        }

        // Add a rectangle to the list
        public void Add(DrawRectangle obj)
        {
            // New rectangles go to index 0, so they come first when iterating and in CurState.
            graphicsList.Insert(0, obj);
        }

        // Get the number of selected rectangles in the list
        public int SelectionCount
        {
            get
            {
                int count = 0;
                foreach (DrawRectangle obj in graphicsList)
                {
                    if (obj.Selected)
                    {
                        count++;
                    }
                }
                return (count);
            }
        }

        // Get the Nth selected rectangle in the list
        public DrawRectangle GetSelectedObject(int index)
        {
            // n starts at -1 so the first selected rectangle matches index 0. For example, if the
            // items at positions 1 and 4 are selected, GetSelectedObject(1) returns the item at
            // position 4. If fewer than index + 1 are selected, the result is null.
            int n = -1;
            foreach (DrawRectangle obj in graphicsList)
            {
                if (obj.Selected)
                {
                    n++;
                    if (n == index)
                    {
                        return (obj);
                    }
                }
            }
            return (null);
        }

        // Deselects all rectangles
        public void UnselectAll()
        {
            foreach (DrawRectangle obj in graphicsList)
            {
                obj.Selected = false;
            }
        }

        // Select all rectangles
        public void SelectAll()
        {
            foreach (DrawRectangle obj in graphicsList)
            {
                obj.Selected = true;
            }
        }

        // Select any rectangles in the specified rectangle
        public void SelectInRectangle(Rectangle rectangle)
        {
            // The old selection is cleared first, so afterwards only rectangles intersecting the
            // given area are selected.
            UnselectAll();
            foreach (DrawRectangle obj in graphicsList)
            {
                if (obj.IntersectsWith(rectangle))
                {
                    obj.Selected = true;
                }
            }
        }

        // delete the selected rectangles from the document
        public bool DeleteSelection()
        {
            bool found = false;
            int n = graphicsList.Count;
            // Walking backwards keeps RemoveAt from shifting items that have not been visited yet.
            for (int i = n - 1; i >= 0; i--)
            {
                if (graphicsList[i].Selected)
                {
                    // The rectangle's pop-up window is closed before removal, so no window is left
                    // showing a region that no longer exists.
                    graphicsList[i].popLiveVideo.Close();
                    graphicsList.RemoveAt(i);
                    found = true;
                }
            }
            return (found);    
        }

        // apply properties to all the selected rectangles
        public void ApplyProperties(Color arg_color)
        {
            foreach (DrawRectangle obj in graphicsList)
            {
                if (obj.Selected)
                {
                    obj.Color = arg_color;
                }
            }
        }

        // move selected rectangles to the front of the list (the end of the list is drawn last so it appears to be on the top)
        public bool MoveSelectionToFront()
        {
            int total = graphicsList.Count;
            int n;

            List<DrawRectangle> selection = new List<DrawRectangle>();

            // Get the selected rectangles and remove them from the list
            total = graphicsList.Count;
            n = total - 1;
            while (n >= 0)
            {
                if (graphicsList[n].Selected)
                {
                    selection.Add(graphicsList[n]);
                    graphicsList.RemoveAt(n);
                }
                --n;
            }

            // Reverse the list - This it to retain the order of the selected rectangles
            total = selection.Count;
            n = 0;
            while (n < total)
            {
                // The backward scan collected the items in reverse. Inserting each at 0 reverses
                // them again. For example, A before B is collected as B, A, and inserting B then A
                // puts A, B at the front.
                graphicsList.Insert(0, selection[n]);
                ++n;
            }
            return (total > 0);
        }

        // move selected rectangles to the back of the list (the end of the list is drawn last so it appears to be on the top)
        public bool MoveSelectionToBack()
        {
            int total = graphicsList.Count;
            int n;

            List<DrawRectangle> selection = new List<DrawRectangle>();

            // Get the selected rectangles and remove them from the list
            total = graphicsList.Count;
            n = total - 1;
            while (n >= 0)
            {
                if (graphicsList[n].Selected)
                {
                    selection.Add(graphicsList[n]);
                    graphicsList.RemoveAt(n);
                }
                --n;
            }

            // Reverse the list - This it to retain the order of the selected rectangles
            total = selection.Count;
            // Appending from the last collected item to the first restores the original relative
            // order at the end of the list.
            n = total - 1;
            while (n >= 0)
            {
                graphicsList.Add(selection[n]);
                --n;
            }
            return (total > 0);
        }

        public int ID
        {
            set
            {
                this.m_id = value; 
            }
            get
            {
                return this.m_id;
            }
        }

        /// <summary>
        /// Stays -1 until set. MediaWorker sets it to its channel index.
        /// </summary>
        private int m_id = -1;
    }
}
