/*
 * Connects COM connection-point notifications from a source object to .NET event subscribers. The
 * constructor stores the source as an IConnectionPointContainer. The first add of any event calls
 * Init, which looks up one connection point and starts an empty list of sink helpers. Every add
 * then creates its own _ISTWViewerEvents_SinkHelper, advises it on that shared connection point,
 * stores the returned cookie and the handler in it, and appends it to the list. Every remove
 * unadvises the first helper holding an equal handler for that same event; when that was the last
 * helper, the connection point is released and both fields are nulled, so a later add starts over
 * through Init.
 */
namespace PeldeRel
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;


    internal sealed partial class _ISTWViewerEvents_EventProvider : 
        _ISTWViewerEvents_Event, IDisposable
    {
        
        /// <summary>
        /// Source object cast in the constructor and kept for the provider's lifetime. Only Init
        /// reads it, so Init can run again after the last handler is removed and the connection
        /// point has been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per successful add, in subscription order, mixed across all event
        /// kinds. It is null before the first add and again after the last remove, which is why
        /// every remove accessor checks it for null before reading Count.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Connection point shared by every sink helper. Null means either not yet looked up or
        /// already released by a remove, and each add tests exactly this field to decide whether
        /// Init must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only from an add accessor, while the lock on this instance is held and
        /// m_ConnectionPoint is null. If FindConnectionPoint throws, the exception leaves the add,
        /// m_ConnectionPoint stays null, and the next add tries Init again.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pporCP = null;
            // Interface identifier of the outgoing event interface whose connection point is
            // requested, built from a fixed 16-byte array. It has to match an interface the source
            // object exposes, or the lookup fails and no handler can be attached.
            Guid guid = new Guid(new byte[] {
                        199, 
                        0x51, 
                        0x37, 
                        0xc7, 
                        0xec, 
                        0x1f, 
                        0x9a, 
                        0x48, 
                        0x90, 
                        90, 
                        0xdd, 
                        14, 
                        0x26, 
                        20, 
                        12, 
                        0xaf});
            // guid is passed by ref because the COM signature takes a pointer to the identifier;
            // the connection point comes back through the out argument.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pporCP);
            this.m_ConnectionPoint = pporCP;
            // The list is created in the same call that sets the connection point, so the two
            // fields start life together, just as the remove path later clears them together.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Custom accessors replace the usual compiler-made delegate field. Handlers are never
        /// combined into one multicast delegate; each handler gets its own COM sink and its own
        /// cookie.
        /// </summary>
        public event _ISTWViewerEvents_VideoTypeChangedEventHandler VideoTypeChanged
        {
            add
            {
                // Locks on the provider instance itself. Every add and remove of every event here
                // shares this one lock, so subscription changes are serialized, and any outside
                // code locking the same object will contend with them.
                Monitor.Enter(this);
                try
                {
                    // Lazy setup: the first add on any event triggers Init, and so does the first
                    // add after a remove has released the connection point.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    // A new helper for every add, even when the same delegate is added twice. Two
                    // adds of one handler produce two helpers and two cookies, each needing its
                    // own remove.
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Advise registers the sink with the source and yields a cookie naming this
                    // one registration. If Advise throws, nothing has been appended to the list
                    // and the finally block still releases the lock.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    // The cookie is the only handle remove has for undoing this registration, so
                    // it is stored on the helper rather than discarded.
                    helper.m_dwCookie = pdwCookie;
                    // Only this event's delegate field is assigned here; the helper's fields for
                    // the other events are not touched by this add, so a remove for a different
                    // event will not match this helper through them.
                    helper.m_VideoTypeChangedDelegate = value;
                    // Appended only after Advise has returned, so every helper in the list carries
                    // a cookie from a completed registration.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            // Removes at most one registration: the first helper, in add order, whose
            // m_VideoTypeChangedDelegate equals value.
            remove
            {
                Monitor.Enter(this);
                try
                {
                    // Null before any add and after the last helper was released; a remove in that
                    // state does nothing and raises no error.
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        // count is read once, before the loop. The loop breaks immediately after
                        // RemoveAt, so the size captured here is never used to index the shortened
                        // list.
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        // An empty list skips the loop entirely; without this guard the do-while
                        // would read index 0 of an empty list on its first pass.
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Delegate.Equals compares target and method, so a new delegate
                                // built from the same instance method matches one added earlier.
                                // Helpers added through other events fail this test here and are
                                // passed over.
                                if (((helper.m_VideoTypeChangedDelegate != null) 
                                            && helper.m_VideoTypeChangedDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    // Unadvise with the stored cookie ends only this sink's
                                    // registration; other helpers keep their own cookies on the
                                    // same connection point.
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // count is the size before RemoveAt, so 1 < count means other
                                    // helpers remain. With 3 helpers, count is 3, one is removed,
                                    // 2 remain, and the connection point is kept.
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    // Reached only when count was 1, meaning the removed helper
                                    // was the last one of any event. The wrapper for the
                                    // connection point is released now instead of waiting for
                                    // garbage collection.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    // Nulling both fields returns the provider to its starting
                                    // state, so the next add on any event goes through Init and
                                    // gets a fresh connection point and an empty list.
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                // No match at this index. If nothing matches after count passes,
                                // the loop ends and the remove has no effect.
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    // Released in finally, so an exception from Unadvise or ReleaseComObject still
                    // frees the lock.
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same scheme as VideoTypeChanged, but the handler lives in m_DisconnectedDelegate. Every
        /// event here shares the one connection point and the one helper list.
        /// </summary>
        public event _ISTWViewerEvents_DisconnectedEventHandler Disconnected
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    // A Disconnected add made right after the last handler of some other event was
                    // removed finds m_ConnectionPoint null and reinitializes, because a release in
                    // any remove accessor affects every event.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    // The returned cookie is known only after Advise returns, which is why it is
                    // written into the helper afterwards rather than set up front.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_DisconnectedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Example: the list holds a VideoTypeChanged helper at index 0 and
                                // a Disconnected helper for h2 at index 1. Removing h2 passes
                                // index 0, because its add never assigned m_DisconnectedDelegate,
                                // matches index 1, and unadvises it.
                                if (((helper.m_DisconnectedDelegate != null) 
                                            && helper.m_DisconnectedDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // Counts helpers of every event, not only Disconnected ones;
                                    // the connection point stays alive as long as any handler of
                                    // any event remains.
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    // Release happens while the lock is still held, so no add can
                                    // slip in between and Advise on a wrapper that is being
                                    // released.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Connected follows the same add/remove pattern, storing the handler in
        /// m_ConnectedDelegate on its own helper.
        /// </summary>
        public event _ISTWViewerEvents_ConnectedEventHandler Connected
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    // A subscriber needs no call order between events; whichever add comes first
                    // performs the lookup through Init.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // The handler is set after the cookie; both are written under the lock, so a
                    // concurrent remove cannot see this helper until Add puts it in the list.
                    helper.m_ConnectedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // If one handler was added twice, the first remove matches the
                                // earlier helper and stops; the second copy stays registered until
                                // a second remove.
                                if (((helper.m_ConnectedDelegate != null) 
                                            && helper.m_ConnectedDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // Example with a single helper: count is 1, so this test fails
                                    // and execution falls through to release the connection point
                                    // and drop the list.
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    // After this, m_aEventSinkHelpers is null, so a repeated
                                    // remove of the same handler returns at the null check.
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// ReceivedGetMDSetup subscription, kept in m_ReceivedGetMDSetupDelegate on a dedicated
        /// helper.
        /// </summary>
        public event _ISTWViewerEvents_ReceivedGetMDSetupEventHandler ReceivedGetMDSetup
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    // Each handler gets a separate connection to the source, so the number of
                    // Advise calls equals the number of successful adds across all events.
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Advise runs while the lock is held, so the COM call's duration blocks other
                    // subscription changes on this provider.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_ReceivedGetMDSetupDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // The null test guards the Equals call: helpers added through
                                // other events have no delegate in this field.
                                if (((helper.m_ReceivedGetMDSetupDelegate != null) 
                                            && helper.m_ReceivedGetMDSetupDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // The if below uses the count taken before RemoveAt; with 2
                                    // helpers count is 2, the test is true, and one helper stays
                                    // on the live connection point.
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// ReceivedSetMDSetup handlers use m_ReceivedSetMDSetupDelegate, otherwise the same path as
        /// the other events.
        /// </summary>
        public event _ISTWViewerEvents_ReceivedSetMDSetupEventHandler ReceivedSetMDSetup
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Passing the helper object to Advise hands the source a reference through
                    // which it calls back; the helper, not this provider, is the COM sink.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_ReceivedSetMDSetupDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // value may be null if a caller removes a null handler; the left
                                // test then still passes for set helpers, but Equals(null) is
                                // false, so nothing is removed.
                                if (((helper.m_ReceivedSetMDSetupDelegate != null) 
                                            && helper.m_ReceivedSetMDSetupDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    // Only the final helper's removal releases the connection
                                    // point; with several ReceivedSetMDSetup helpers, each earlier
                                    // remove simply unadvises and breaks.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// FocusOn: same structure, handler stored in m_FocusOnDelegate.
        /// </summary>
        public event _ISTWViewerEvents_FocusOnEventHandler FocusOn
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    // Init is reached only through this null test, so it never replaces a live
                    // connection point or a non-empty helper list.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // Storing the handler on a fresh helper means a FocusOn handler and, say, an
                    // LButtonDown handler never share a helper, even when they are the same
                    // delegate object.
                    helper.m_FocusOnDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    // Removing a FocusOn handler that was never added walks the whole list, finds
                    // no match, and leaves every registration in place.
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                if (((helper.m_FocusOnDelegate != null) 
                                            && helper.m_FocusOnDelegate.Equals(value)))
                                {
                                    // RemoveAt shifts the later helpers down by one; the loop
                                    // stops right after, so the shift never causes a helper to be
                                    // skipped or read twice.
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    // Release is paired with the connection point obtained in
                                    // Init; after this call the field is nulled at once, so the
                                    // released wrapper is never used again through this provider.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// LButtonDown handlers are kept in m_LButtonDownDelegate, one helper each.
        /// </summary>
        public event _ISTWViewerEvents_LButtonDownEventHandler LButtonDown
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    // The first subscription of the provider's life, whichever event it is for,
                    // pays for the FindConnectionPoint lookup.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_LButtonDownDelegate = value;
                    // The list order is add order; remove searches from the front, so the earliest
                    // equal subscription is always the one taken out first.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Example: helpers [LButtonDown h, LButtonDown h, LButtonUp h];
                                // removing h from LButtonDown matches index 0, and since count is
                                // 3, only that helper is unadvised.
                                if (((helper.m_LButtonDownDelegate != null) 
                                            && helper.m_LButtonDownDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    // With no handler left on any event, this releases the
                                    // connection point so the source holds no sink registrations
                                    // from this provider.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// LButtonUp is handled identically, with its handler in m_LButtonUpDelegate.
        /// </summary>
        public event _ISTWViewerEvents_LButtonUpEventHandler LButtonUp
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    // On success the cookie identifies the registration to the source; Unadvise
                    // later needs exactly this value.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_LButtonUpDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Equal handlers subscribed to LButtonDown are not affected here,
                                // since only the LButtonUp field of each helper is compared.
                                if (((helper.m_LButtonUpDelegate != null) 
                                            && helper.m_LButtonUpDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // The count check counts LButtonDown, LButtonUp and all other
                                    // helpers alike, since they share one list.
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// LButtonDblClk handlers are held in m_LButtonDblClkDelegate on separate helpers.
        /// </summary>
        public event _ISTWViewerEvents_LButtonDblClkEventHandler LButtonDblClk
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        // After a full unsubscribe of every event, this path makes the provider
                        // usable again without constructing a new one.
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // Assigning the delegate is the only event-specific step in this add; the
                    // lock, Advise, cookie and list handling are the same for every event.
                    helper.m_LButtonDblClkDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Only helpers whose LButtonDblClk field was set by an add can
                                // match, so double-click handlers cannot be removed through
                                // another event's remove.
                                if (((helper.m_LButtonDblClkDelegate != null) 
                                            && helper.m_LButtonDblClkDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    // Reached only when no other helper of any kind exists,
                                    // because count was 1 before RemoveAt.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// MouseMove handlers live in m_MouseMoveDelegate, one sink per handler.
        /// </summary>
        public event _ISTWViewerEvents_MouseMoveEventHandler MouseMove
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Subscribing the same MouseMove handler n times calls Advise n times and adds
                    // n helpers.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_MouseMoveDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Each remove takes out a single MouseMove registration; n equal
                                // subscriptions need n removes before the last one is gone.
                                if (((helper.m_MouseMoveDelegate != null) 
                                            && helper.m_MouseMoveDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    // The release happens only on the remove that empties the list
                                    // of every event's helpers.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// RButtonDown handlers are kept in m_RButtonDownDelegate.
        /// </summary>
        public event _ISTWViewerEvents_RButtonDownEventHandler RButtonDown
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    // m_ConnectionPoint, not the list, decides whether Init runs; both are set and
                    // cleared together on every path shown.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // A helper carries exactly one handler, so its cookie and that handler are
                    // removed together later.
                    helper.m_RButtonDownDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Matching on the delegate stored for this event, rather than on
                                // the helper object, lets callers remove using an equal delegate
                                // instead of the original instance.
                                if (((helper.m_RButtonDownDelegate != null) 
                                            && helper.m_RButtonDownDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // If the list held 2 helpers before this remove, count is 2
                                    // and the code breaks with 1 helper left on the live
                                    // connection point.
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// RButtonUp handlers are kept in m_RButtonUpDelegate, following the same per-handler sink
        /// pattern.
        /// </summary>
        public event _ISTWViewerEvents_RButtonUpEventHandler RButtonUp
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    // Adds on different threads are serialized by the lock, so at most one of them
                    // can find the field null and call Init.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Any COM error from Advise surfaces as an exception to the caller of the +=
                    // expression.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_RButtonUpDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Comparison uses only m_RButtonUpDelegate; other delegate fields
                                // of the same helper play no part in this remove.
                                if (((helper.m_RButtonUpDelegate != null) 
                                            && helper.m_RButtonUpDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    // Only the remove that leaves no helpers at all reaches this
                                    // point, so a release never cuts off registrations that other
                                    // handlers still depend on.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// RButtonDblClk handlers are kept in m_RButtonDblClkDelegate.
        /// </summary>
        public event _ISTWViewerEvents_RButtonDblClkEventHandler RButtonDblClk
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    // The helper is both the COM sink passed here and the record remove later
                    // looks up by delegate.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_RButtonDblClkDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Helpers are compared in list order starting at index 0; the
                                // first equal one wins.
                                if (((helper.m_RButtonDblClkDelegate != null) 
                                            && helper.m_RButtonDblClkDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    // After this release the next add of any event performs a
                                    // fresh FindConnectionPoint through Init.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// ReceiveSensorOn handlers are kept in m_ReceiveSensorOnDelegate.
        /// </summary>
        public event _ISTWViewerEvents_ReceiveSensorOnEventHandler ReceiveSensorOn
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    // If the connection point was dropped by an earlier remove, adding a
                    // ReceiveSensorOn handler rebuilds both the connection point and the empty
                    // list.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // Set after the cookie so the helper is complete before it becomes visible in
                    // the list to a later remove.
                    helper.m_ReceiveSensorOnDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // An equal ReceiveSensorOn handler subscribed twice sits in two
                                // helpers; this compares each in turn and takes the first.
                                if (((helper.m_ReceiveSensorOnDelegate != null) 
                                            && helper.m_ReceiveSensorOnDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    // Release is tied to the list becoming empty, not to the last
                                    // ReceiveSensorOn handler leaving; other events' helpers keep
                                    // it alive.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// ReceiveMDOn handlers are kept in m_ReceiveMDOnDelegate, using the same per-handler sink
        /// scheme.
        /// </summary>
        public event _ISTWViewerEvents_ReceiveMDOnEventHandler ReceiveMDOn
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    // The same connection point serves every ReceiveMDOn sink; each Advise adds
                    // one more sink to it.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_ReceiveMDOnDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // A remove for ReceiveMDOn with an empty list or no matching
                                // handler ends without touching the connection point.
                                if (((helper.m_ReceiveMDOnDelegate != null) 
                                            && helper.m_ReceiveMDOnDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    // Entered only when this ReceiveMDOn helper was the single
                                    // helper across all events.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// ReceiveVLoss handlers are kept in m_ReceiveVLossDelegate.
        /// </summary>
        public event _ISTWViewerEvents_ReceiveVLossEventHandler ReceiveVLoss
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    // Adds made while the connection point is alive reuse it; only the null state
                    // sends control through Init.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // Only the ReceiveVLoss field is written, so the helper answers to
                    // ReceiveVLoss removes alone.
                    helper.m_ReceiveVLossDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Short-circuit evaluation skips Equals for helpers whose
                                // ReceiveVLoss field is null.
                                if (((helper.m_ReceiveVLossDelegate != null) 
                                            && helper.m_ReceiveVLossDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // Example: 4 helpers before this remove gives count 4, so
                                    // after removing one, 3 stay registered and the method
                                    // returns.
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// RecvFrameData handlers are kept in m_RecvFrameDataDelegate.
        /// </summary>
        public event _ISTWViewerEvents_RecvFrameDataEventHandler RecvFrameData
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Each RecvFrameData handler gets its own Advise call, so every such handler
                    // is a separate registration on the source.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_RecvFrameDataDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // The scan runs under the lock, so no add can append a helper
                                // while indices are being compared.
                                if (((helper.m_RecvFrameDataDelegate != null) 
                                            && helper.m_RecvFrameDataDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    // Released only when no other helper, of this or any event, is
                                    // still in the list.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// ReceiveFirstFrame handlers are kept in m_ReceiveFirstFrameDelegate.
        /// </summary>
        public event _ISTWViewerEvents_ReceiveFirstFrameEventHandler ReceiveFirstFrame
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    // The first ReceiveFirstFrame add on a fresh provider performs the connection
                    // point lookup if no other event has done so yet.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // The handler is paired with this helper's cookie, so unsubscribing it later
                    // undoes exactly this registration.
                    helper.m_ReceiveFirstFrameDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // A ReceiveFirstFrame remove ignores helpers added for other
                                // events even when they hold an equal delegate in their own field.
                                if (((helper.m_ReceiveFirstFrameDelegate != null) 
                                            && helper.m_ReceiveFirstFrameDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    // Release followed by nulling keeps the provider from calling
                                    // into a wrapper that no longer owns a COM reference.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// ReceiveText handlers are kept in m_ReceiveTextDelegate.
        /// </summary>
        public event _ISTWViewerEvents_ReceiveTextEventHandler ReceiveText
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Advise can fail if the source rejects the sink; no helper is added in that
                    // case because Add comes after this call.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_ReceiveTextDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Only the first equal ReceiveText subscription is removed per
                                // call; later equal ones stay until further removes.
                                if (((helper.m_ReceiveTextDelegate != null) 
                                            && helper.m_ReceiveTextDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    // Entered only when the list held exactly one helper; the
                                    // count check above has already sent every larger list to
                                    // break.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// ReceiveRelayOn handlers are kept in m_ReceiveRelayOnDelegate.
        /// </summary>
        public event _ISTWViewerEvents_ReceiveRelayOnEventHandler ReceiveRelayOn
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    // Init runs here only if no helper of any event currently exists, since the
                    // connection point lives exactly as long as the list.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // The handler is attached only to this new helper; existing helpers and their
                    // cookies are left as they are.
                    helper.m_ReceiveRelayOnDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // The search stops at the first match, so removing one
                                // ReceiveRelayOn handler never unadvises two helpers in one call.
                                if (((helper.m_ReceiveRelayOnDelegate != null) 
                                            && helper.m_ReceiveRelayOnDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    // After the release, the provider keeps only the container
                                    // reference from the constructor.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// ReceiveSystemLog handlers are kept in m_ReceiveSystemLogDelegate.
        /// </summary>
        public event _ISTWViewerEvents_ReceiveSystemLogEventHandler ReceiveSystemLog
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    // Adding after a full unsubscribe works because the container reference is
                    // never cleared by remove.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // Written only after Advise returned, so a helper whose Advise threw never
                    // holds this handler and never enters the list.
                    helper.m_ReceiveSystemLogDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // A remove with a handler subscribed only to some other event
                                // finds no helper with this field set to it and does nothing.
                                if (((helper.m_ReceiveSystemLogDelegate != null) 
                                            && helper.m_ReceiveSystemLogDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // count covers every event's helpers, so a ReceiveSystemLog
                                    // remove keeps the connection point while handlers of other
                                    // events remain.
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// ReceiveRecordOn handlers are kept in m_ReceiveRecordOnDelegate.
        /// </summary>
        public event _ISTWViewerEvents_ReceiveRecordOnEventHandler ReceiveRecordOn
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    // The same null test guards every add, so all events share one lazily created
                    // connection point.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // Each ReceiveRecordOn subscription is its own helper, and so its own sink on
                    // the source.
                    helper.m_ReceiveRecordOnDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Equals here is delegate equality, so a handler made again from
                                // the same instance method still finds its helper.
                                if (((helper.m_ReceiveRecordOnDelegate != null) 
                                            && helper.m_ReceiveRecordOnDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    // Only the removal that empties the shared list releases the
                                    // connection point.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// ReceiveServerInfo handlers are kept in m_ReceiveServerInfoDelegate.
        /// </summary>
        public event _ISTWViewerEvents_ReceiveServerInfoEventHandler ReceiveServerInfo
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    // Like every add, this may be the call that creates the connection point and
                    // the helper list.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _ISTWViewerEvents_SinkHelper helper = new _ISTWViewerEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // Storing the handler in its own field keeps ReceiveServerInfo removes from
                    // matching helpers of other events.
                    helper.m_ReceiveServerInfoDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                _ISTWViewerEvents_SinkHelper helper = ((_ISTWViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Index order is add order, so the oldest equal ReceiveServerInfo
                                // subscription is removed first.
                                if (((helper.m_ReceiveServerInfoDelegate != null) 
                                            && helper.m_ReceiveServerInfoDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((1 < count))
                                    {
                                        break;
                                    }
                                    // After this the list and connection point are both null, and
                                    // the next add of any event starts again in Init.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i++;
                            }
                            while ((i < count));
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Performs no COM call; the connection point is looked up only when the first handler is
        /// added.
        /// </summary>
        public _ISTWViewerEvents_EventProvider(object container)
        {
            // The cast queries the object for IConnectionPointContainer and throws
            // InvalidCastException if it is not one. A null container passes the cast, and the
            // failure shows up only when Init calls FindConnectionPoint.
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        public void Dispose()
        {
            // Cleanup runs first; if it throws, the exception leaves Dispose before
            // SuppressFinalize is reached.
            this.Cleanup();
            // Keeps the finalizer from running again after Dispose has already run its cleanup.
            GC.SuppressFinalize(this);
        }
    }
}
