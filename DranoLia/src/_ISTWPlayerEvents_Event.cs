/*
 * Declares the player control's COM coclass interface and its event interface, plus the event
 * provider's side that maps each .NET event onto the provider's add_ and remove_ methods.
 * Subscribing to a player event goes, through ComEventInterface, to
 * _ISTWPlayerEvents_EventProvider, which ties handlers to the control's connection point through
 * sink helpers identified by cookies. Cleanup, run by the finalizer, takes a lock on the provider,
 * unadvises those sinks, releases the connection point and swallows any failure.
 */
namespace DranoLia
{

  /// <summary>
  /// The coclass interface: what a program creating the player sees, the control's methods and
  /// its events. CoClass names the class that is created for it.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImport()]
  [global::System.Runtime.InteropServices.Guid("E9539607-8904-45D7-BF51-A6BD58517ED8")]
  [global::System.Runtime.InteropServices.CoClass(typeof(global::DranoLia.ALREDORPlayerClass))]
  public interface ALREDORPlayer : global::DranoLia.ISTWPlayer, global::DranoLia._ISTWPlayerEvents_Event
  {
  }

  /// <summary>
  /// The player's events as .NET events (FocusOn_Event, since FocusOn is also a property);
  /// ComEventInterface routes a subscription to the event provider, which advises a sink on the
  /// control's connection point.
  /// </summary>
  [global::System.Runtime.InteropServices.ComEventInterface(typeof(global::DranoLia._ISTWPlayerEvents), typeof(global::DranoLia._ISTWPlayerEvents_EventProvider))]
  [global::System.Runtime.InteropServices.TypeLibType(((short)16))]
  [global::System.Runtime.InteropServices.ComVisible(false)]
  public interface _ISTWPlayerEvents_Event
  {
    event global::DranoLia._ISTWPlayerEvents_FocusOnEventHandler FocusOn_Event;
    event global::DranoLia._ISTWPlayerEvents_LButtonDownEventHandler LButtonDown;
    event global::DranoLia._ISTWPlayerEvents_LButtonUpEventHandler LButtonUp;
    event global::DranoLia._ISTWPlayerEvents_LButtonDblClkEventHandler LButtonDblClk;
    event global::DranoLia._ISTWPlayerEvents_RButtonDownEventHandler RButtonDown;
    event global::DranoLia._ISTWPlayerEvents_RButtonUpEventHandler RButtonUp;
    event global::DranoLia._ISTWPlayerEvents_RButtonDblClkEventHandler RButtonDblClk;
  }

  internal sealed partial class _ISTWPlayerEvents_EventProvider
  {
        /// <summary>
        /// Each event is implemented explicitly, so it is reached only through an
        /// _ISTWPlayerEvents_Event reference. Each one forwards add and remove to the provider's
        /// matching method; FocusOn_Event, for example, goes to add_FocusOn and remove_FocusOn.
        /// </summary>
        event global::DranoLia._ISTWPlayerEvents_FocusOnEventHandler global::DranoLia._ISTWPlayerEvents_Event.FocusOn_Event
        {
            add { add_FocusOn(value); }
            remove { remove_FocusOn(value); }
        }

        event global::DranoLia._ISTWPlayerEvents_LButtonDownEventHandler global::DranoLia._ISTWPlayerEvents_Event.LButtonDown
        {
            add { add_LButtonDown(value); }
            remove { remove_LButtonDown(value); }
        }

        event global::DranoLia._ISTWPlayerEvents_LButtonUpEventHandler global::DranoLia._ISTWPlayerEvents_Event.LButtonUp
        {
            add { add_LButtonUp(value); }
            remove { remove_LButtonUp(value); }
        }

        event global::DranoLia._ISTWPlayerEvents_LButtonDblClkEventHandler global::DranoLia._ISTWPlayerEvents_Event.LButtonDblClk
        {
            add { add_LButtonDblClk(value); }
            remove { remove_LButtonDblClk(value); }
        }

        event global::DranoLia._ISTWPlayerEvents_RButtonDownEventHandler global::DranoLia._ISTWPlayerEvents_Event.RButtonDown
        {
            add { add_RButtonDown(value); }
            remove { remove_RButtonDown(value); }
        }

        event global::DranoLia._ISTWPlayerEvents_RButtonUpEventHandler global::DranoLia._ISTWPlayerEvents_Event.RButtonUp
        {
            add { add_RButtonUp(value); }
            remove { remove_RButtonUp(value); }
        }

        event global::DranoLia._ISTWPlayerEvents_RButtonDblClkEventHandler global::DranoLia._ISTWPlayerEvents_Event.RButtonDblClk
        {
            add { add_RButtonDblClk(value); }
            remove { remove_RButtonDblClk(value); }
        }

        /// <summary>
        /// Runs Cleanup when the provider is collected, so sinks still advised get unadvised even
        /// if nothing disposed the provider.
        /// </summary>
        ~_ISTWPlayerEvents_EventProvider()
        {
            Cleanup();
        }

        /// <summary>
        /// Unadvises every sink and releases the connection point; called by Dispose and the
        /// finalizer.
        /// </summary>
        private void Cleanup()
        {
            // Locks the provider itself, so this walk of m_aEventSinkHelpers does not overlap
            // other code that holds the same monitor, such as another Cleanup.
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // With no connection point there is nothing to unadvise or release, and the sink
                // list is left as it is.
                if (m_ConnectionPoint != null)
                {
                    // Each sink's cookie identifies its advise on the connection point.
                    foreach (global::DranoLia._ISTWPlayerEvents_SinkHelper sink in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    // Once every sink is unadvised, the list is emptied so it holds no entries
                    // whose cookies are no longer advised.
                    m_aEventSinkHelpers.Clear();
                    // Drops the runtime callable wrapper's reference to the connection point.
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (global::System.Exception)
            {
            }
            finally
            {
                // The monitor is released in finally, so a failed Unadvise or release, whose
                // exception the empty catch drops, still leaves the provider unlocked.
                global::System.Threading.Monitor.Exit(this);
            }
        }
  }
}
