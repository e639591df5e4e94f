/*
 * Connects .NET event handlers to a COM object's event interface through that object's connection
 * point, and turns off compiler warnings 108 and 114 about members that hide inherited ones. The
 * constructor keeps the connection point container. The first add call runs Init, which looks up
 * the connection point. Each add then creates a sink helper, registers it with Advise, and records
 * the returned cookie and the handler. Each remove finds the matching helper, calls Unadvise, and
 * releases the connection point once the last helper is gone, so a later add runs Init again. All
 * add and remove methods lock on this instance.
 */
#pragma warning disable 108, 114

namespace DranoLia
{



    internal sealed partial class _ISTWPlayerEvents_EventProvider : global::DranoLia._ISTWPlayerEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never changed; Init queries it each time the connection
        /// point has to be looked up again.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add call, in the order they were made, across all
        /// seven events. It is null before the first add and again after the last helper is
        /// removed.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and again after the last remove releases it; the add methods
        /// test this field to decide whether Init must run.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from the add methods while they hold the lock on this, and only when
        /// m_ConnectionPoint is null. Init replaces the helper list with a new empty one.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint cpp;
            // The Guid(byte[]) constructor needs exactly 16 bytes; these identify the event
            // interface whose connection point is requested.
            global::System.Guid _ISTWPlayerEvents_Guid = new global::System.Guid(new byte[]
            {
            177,
            90,
            149,
            181,
            109,
            72,
            156,
            74,
            175,
            107,
            155,
            48,
            18,
            162,
            212,
            69,
            });

            // The GUID is passed by ref because the interface method declares it that way. If the
            // container does not support the interface, the call throws, so m_ConnectionPoint
            // stays null and the list is not created.
            m_ConnectionPointContainer.FindConnectionPoint(ref _ISTWPlayerEvents_Guid, out cpp);
            this.m_ConnectionPoint = cpp;
            // The list is created after the lookup succeeds, so a failed lookup leaves both fields
            // as they were.
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call makes its own helper and its own Advise subscription, so adding the same
        /// handler twice produces two subscriptions and needs two removes.
        /// </summary>
        public void add_FocusOn(global::DranoLia._ISTWPlayerEvents_FocusOnEventHandler handler)
        {
            // Monitor.Enter on this serialises all add and remove calls, so the null checks, Init,
            // and list updates cannot interleave. Any other code that locks this same object will
            // wait on them too.
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // This is true on the first subscription and after a remove has released the
                // connection point.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                // A new helper is created for each subscription, and only this event's delegate
                // field on it is set here.
                global::DranoLia._ISTWPlayerEvents_SinkHelper _ISTWPlayerEvents_SinkHelper = new _ISTWPlayerEvents_SinkHelper();
                int dwCookie = 0;
                // Advise registers the helper as the event sink. If it throws, the helper is never
                // added to the list, and the finally block still releases the lock.
                m_ConnectionPoint.Advise(_ISTWPlayerEvents_SinkHelper, out dwCookie);
                // The cookie identifies this one subscription, and remove passes it back to
                // Unadvise.
                _ISTWPlayerEvents_SinkHelper.m_dwCookie = dwCookie;
                _ISTWPlayerEvents_SinkHelper.m_FocusOnDelegate = handler;
                // The helper is added only after Advise has succeeded, so every entry in the list
                // has a live cookie.
                m_aEventSinkHelpers.Add(_ISTWPlayerEvents_SinkHelper);            
            }
            finally
            {
                // Exit sits in finally so the lock is released even when Init or Advise throws.
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the first helper whose FocusOn delegate equals the handler. If no helper
        /// matches, nothing changes and no error is raised.
        /// </summary>
        public void remove_FocusOn(global::DranoLia._ISTWPlayerEvents_FocusOnEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null when nothing was ever added or after the last helper was
                // removed, so a remove at those times does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // iSize is the count before any removal. The release test below uses this
                    // count, not the count after RemoveAt.
                    int iSize = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < iSize); i++)
                    {
                        global::DranoLia._ISTWPlayerEvents_SinkHelper _ISTWPlayerEvents_SinkHelper = (global::DranoLia._ISTWPlayerEvents_SinkHelper) m_aEventSinkHelpers[i];
                        // Helpers created for other events have no FocusOn delegate set here, so
                        // the null check skips them without calling Equals.
                        if (_ISTWPlayerEvents_SinkHelper.m_FocusOnDelegate != null)
                        {
                            // Delegate equality compares the target and the method, so a new
                            // delegate built from the same instance method matches the one that
                            // was added.
                            if (_ISTWPlayerEvents_SinkHelper.m_FocusOnDelegate.Equals(handler))
                            {
                                // The helper is taken out of the list before Unadvise. If Unadvise
                                // throws, the helper is already gone from the list, but the
                                // connection point is kept.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(_ISTWPlayerEvents_SinkHelper.m_dwCookie);
                                // Example: with a FocusOn helper and an LButtonDown helper,
                                // removing FocusOn sees iSize 2 and keeps the connection point.
                                // Removing LButtonDown afterwards sees iSize 1 and releases it.
                                if (iSize <= 1)
                                {                                    
                                    // ReleaseComObject frees the runtime's reference to the COM
                                    // connection point at once instead of waiting for garbage
                                    // collection.
                                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    // Both fields are cleared together, so the next add finds
                                    // m_ConnectionPoint null and rebuilds both in Init.
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The loop stops after the first match because RemoveAt shifts
                                // later entries and iSize is now out of date.
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like add_FocusOn, except that the handler is stored in the helper's LButtonDown
        /// delegate field.
        /// </summary>
        public void add_LButtonDown(global::DranoLia._ISTWPlayerEvents_LButtonDownEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                global::DranoLia._ISTWPlayerEvents_SinkHelper _ISTWPlayerEvents_SinkHelper = new _ISTWPlayerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(_ISTWPlayerEvents_SinkHelper, out dwCookie);
                _ISTWPlayerEvents_SinkHelper.m_dwCookie = dwCookie;
                _ISTWPlayerEvents_SinkHelper.m_LButtonDownDelegate = handler;
                m_aEventSinkHelpers.Add(_ISTWPlayerEvents_SinkHelper);            
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like remove_FocusOn, but matches on the LButtonDown delegate field only, so
        /// helpers for other events are never removed here.
        /// </summary>
        public void remove_LButtonDown(global::DranoLia._ISTWPlayerEvents_LButtonDownEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int iSize = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < iSize); i++)
                    {
                        global::DranoLia._ISTWPlayerEvents_SinkHelper _ISTWPlayerEvents_SinkHelper = (global::DranoLia._ISTWPlayerEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (_ISTWPlayerEvents_SinkHelper.m_LButtonDownDelegate != null)
                        {
                            if (_ISTWPlayerEvents_SinkHelper.m_LButtonDownDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(_ISTWPlayerEvents_SinkHelper.m_dwCookie);
                                // The count taken before removal decides the release. A last
                                // remaining helper for any event causes the release, whichever
                                // event it serves.
                                if (iSize <= 1)
                                {                                    
                                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like add_FocusOn, except that the handler is stored in the helper's LButtonUp
        /// delegate field.
        /// </summary>
        public void add_LButtonUp(global::DranoLia._ISTWPlayerEvents_LButtonUpEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                global::DranoLia._ISTWPlayerEvents_SinkHelper _ISTWPlayerEvents_SinkHelper = new _ISTWPlayerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(_ISTWPlayerEvents_SinkHelper, out dwCookie);
                _ISTWPlayerEvents_SinkHelper.m_dwCookie = dwCookie;
                _ISTWPlayerEvents_SinkHelper.m_LButtonUpDelegate = handler;
                m_aEventSinkHelpers.Add(_ISTWPlayerEvents_SinkHelper);            
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like remove_FocusOn, but compares only the LButtonUp delegate field and stops at
        /// the first match.
        /// </summary>
        public void remove_LButtonUp(global::DranoLia._ISTWPlayerEvents_LButtonUpEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int iSize = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < iSize); i++)
                    {
                        global::DranoLia._ISTWPlayerEvents_SinkHelper _ISTWPlayerEvents_SinkHelper = (global::DranoLia._ISTWPlayerEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (_ISTWPlayerEvents_SinkHelper.m_LButtonUpDelegate != null)
                        {
                            if (_ISTWPlayerEvents_SinkHelper.m_LButtonUpDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(_ISTWPlayerEvents_SinkHelper.m_dwCookie);
                                // As in the other removes, the connection point is released only
                                // when this helper was the single entry in the shared list.
                                if (iSize <= 1)
                                {                                    
                                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like add_FocusOn, except that the handler goes into the helper's LButtonDblClk
        /// delegate field.
        /// </summary>
        public void add_LButtonDblClk(global::DranoLia._ISTWPlayerEvents_LButtonDblClkEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                global::DranoLia._ISTWPlayerEvents_SinkHelper _ISTWPlayerEvents_SinkHelper = new _ISTWPlayerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(_ISTWPlayerEvents_SinkHelper, out dwCookie);
                _ISTWPlayerEvents_SinkHelper.m_dwCookie = dwCookie;
                _ISTWPlayerEvents_SinkHelper.m_LButtonDblClkDelegate = handler;
                m_aEventSinkHelpers.Add(_ISTWPlayerEvents_SinkHelper);            
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like remove_FocusOn, but matches on the LButtonDblClk delegate field.
        /// </summary>
        public void remove_LButtonDblClk(global::DranoLia._ISTWPlayerEvents_LButtonDblClkEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int iSize = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < iSize); i++)
                    {
                        global::DranoLia._ISTWPlayerEvents_SinkHelper _ISTWPlayerEvents_SinkHelper = (global::DranoLia._ISTWPlayerEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (_ISTWPlayerEvents_SinkHelper.m_LButtonDblClkDelegate != null)
                        {
                            if (_ISTWPlayerEvents_SinkHelper.m_LButtonDblClkDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(_ISTWPlayerEvents_SinkHelper.m_dwCookie);
                                // If helpers for other events remain, iSize is above 1 and the
                                // connection point stays open for them.
                                if (iSize <= 1)
                                {                                    
                                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like add_FocusOn, except that the handler is stored in the helper's RButtonDown
        /// delegate field.
        /// </summary>
        public void add_RButtonDown(global::DranoLia._ISTWPlayerEvents_RButtonDownEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                global::DranoLia._ISTWPlayerEvents_SinkHelper _ISTWPlayerEvents_SinkHelper = new _ISTWPlayerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(_ISTWPlayerEvents_SinkHelper, out dwCookie);
                _ISTWPlayerEvents_SinkHelper.m_dwCookie = dwCookie;
                _ISTWPlayerEvents_SinkHelper.m_RButtonDownDelegate = handler;
                m_aEventSinkHelpers.Add(_ISTWPlayerEvents_SinkHelper);            
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like remove_FocusOn, but matches on the RButtonDown delegate field.
        /// </summary>
        public void remove_RButtonDown(global::DranoLia._ISTWPlayerEvents_RButtonDownEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int iSize = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < iSize); i++)
                    {
                        global::DranoLia._ISTWPlayerEvents_SinkHelper _ISTWPlayerEvents_SinkHelper = (global::DranoLia._ISTWPlayerEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (_ISTWPlayerEvents_SinkHelper.m_RButtonDownDelegate != null)
                        {
                            if (_ISTWPlayerEvents_SinkHelper.m_RButtonDownDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(_ISTWPlayerEvents_SinkHelper.m_dwCookie);
                                // The release happens only when the list held one helper before
                                // this removal.
                                if (iSize <= 1)
                                {                                    
                                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like add_FocusOn, except that the handler is stored in the helper's RButtonUp
        /// delegate field.
        /// </summary>
        public void add_RButtonUp(global::DranoLia._ISTWPlayerEvents_RButtonUpEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                global::DranoLia._ISTWPlayerEvents_SinkHelper _ISTWPlayerEvents_SinkHelper = new _ISTWPlayerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(_ISTWPlayerEvents_SinkHelper, out dwCookie);
                _ISTWPlayerEvents_SinkHelper.m_dwCookie = dwCookie;
                _ISTWPlayerEvents_SinkHelper.m_RButtonUpDelegate = handler;
                m_aEventSinkHelpers.Add(_ISTWPlayerEvents_SinkHelper);            
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like remove_FocusOn, but matches on the RButtonUp delegate field.
        /// </summary>
        public void remove_RButtonUp(global::DranoLia._ISTWPlayerEvents_RButtonUpEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int iSize = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < iSize); i++)
                    {
                        global::DranoLia._ISTWPlayerEvents_SinkHelper _ISTWPlayerEvents_SinkHelper = (global::DranoLia._ISTWPlayerEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (_ISTWPlayerEvents_SinkHelper.m_RButtonUpDelegate != null)
                        {
                            if (_ISTWPlayerEvents_SinkHelper.m_RButtonUpDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(_ISTWPlayerEvents_SinkHelper.m_dwCookie);
                                // After this release, the next add of any event runs Init and gets
                                // a fresh connection point and list.
                                if (iSize <= 1)
                                {                                    
                                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like add_FocusOn, except that the handler is stored in the helper's RButtonDblClk
        /// delegate field.
        /// </summary>
        public void add_RButtonDblClk(global::DranoLia._ISTWPlayerEvents_RButtonDblClkEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                global::DranoLia._ISTWPlayerEvents_SinkHelper _ISTWPlayerEvents_SinkHelper = new _ISTWPlayerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(_ISTWPlayerEvents_SinkHelper, out dwCookie);
                _ISTWPlayerEvents_SinkHelper.m_dwCookie = dwCookie;
                _ISTWPlayerEvents_SinkHelper.m_RButtonDblClkDelegate = handler;
                m_aEventSinkHelpers.Add(_ISTWPlayerEvents_SinkHelper);            
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like remove_FocusOn, but matches on the RButtonDblClk delegate field.
        /// </summary>
        public void remove_RButtonDblClk(global::DranoLia._ISTWPlayerEvents_RButtonDblClkEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int iSize = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < iSize); i++)
                    {
                        global::DranoLia._ISTWPlayerEvents_SinkHelper _ISTWPlayerEvents_SinkHelper = (global::DranoLia._ISTWPlayerEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (_ISTWPlayerEvents_SinkHelper.m_RButtonDblClkDelegate != null)
                        {
                            if (_ISTWPlayerEvents_SinkHelper.m_RButtonDblClkDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(_ISTWPlayerEvents_SinkHelper.m_dwCookie);
                                // The release follows the same single-entry rule as the other
                                // remove methods.
                                if (iSize <= 1)
                                {                                    
                                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The constructor only stores the container. No connection point is looked up until the
        /// first handler is added.
        /// </summary>
        public _ISTWPlayerEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException when the object does not implement
            // IConnectionPointContainer, so an unsuitable container fails here at construction.
            this.m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
        }



        /// <summary>
        /// Unlike the add and remove methods, Dispose does not take the lock on this itself.
        /// </summary>
        public void Dispose()
        {
            // The finalizer's cleanup runs here. SuppressFinalize then keeps the garbage collector
            // from running it a second time for this object.
            Cleanup();
            global::System.GC.SuppressFinalize(this);
        }



    }




}
