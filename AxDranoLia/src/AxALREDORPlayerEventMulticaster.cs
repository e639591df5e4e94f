/*
 * Turns each player event into one call on the wrapper: every handler builds an argument object
 * from its parameters, if it has any, and passes it to the wrapper's Raise method for that event,
 * with the wrapper as sender. The only state is the wrapper reference set at construction. No
 * handler keeps anything between calls or filters events.
 */
namespace AxDranoLia {
    
    
    /// <summary>
    /// Receives the control's events through the connection point and forwards each to the
    /// wrapper's matching Raise method, with the argument object its event expects.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxALREDORPlayerEventMulticaster : DranoLia._ISTWPlayerEvents {
        
        /// <summary>
        /// Every handler calls through this reference, so it has to be set before the control fires
        /// any event.
        /// </summary>
        private AxALREDORPlayer parent;
        
        public AxALREDORPlayerEventMulticaster(AxALREDORPlayer parent) {
            this.parent = parent;
        }
        
        public virtual void FocusOn() {
            // FocusOn carries no data, so a plain EventArgs is enough. Note that it goes to
            // RaiseOnFocusOnEvent.
            System.EventArgs focusonEvent = new System.EventArgs();
            this.parent.RaiseOnFocusOnEvent(this.parent, focusonEvent);
        }
        
        public virtual void LButtonDown(int wParam, int lParam) {
            // wParam and lParam go into the argument object unchanged. The other button handlers
            // below do the same, each with its own argument type.
            _ISTWPlayerEvents_LButtonDownEvent lbuttondownEvent = new _ISTWPlayerEvents_LButtonDownEvent(wParam, lParam);
            this.parent.RaiseOnLButtonDown(this.parent, lbuttondownEvent);
        }
        
        public virtual void LButtonUp(int wParam, int lParam) {
            _ISTWPlayerEvents_LButtonUpEvent lbuttonupEvent = new _ISTWPlayerEvents_LButtonUpEvent(wParam, lParam);
            this.parent.RaiseOnLButtonUp(this.parent, lbuttonupEvent);
        }
        
        public virtual void LButtonDblClk(int wParam, int lParam) {
            _ISTWPlayerEvents_LButtonDblClkEvent lbuttondblclkEvent = new _ISTWPlayerEvents_LButtonDblClkEvent(wParam, lParam);
            this.parent.RaiseOnLButtonDblClk(this.parent, lbuttondblclkEvent);
        }
        
        public virtual void RButtonDown(int wParam, int lParam) {
            _ISTWPlayerEvents_RButtonDownEvent rbuttondownEvent = new _ISTWPlayerEvents_RButtonDownEvent(wParam, lParam);
            this.parent.RaiseOnRButtonDown(this.parent, rbuttondownEvent);
        }
        
        public virtual void RButtonUp(int wParam, int lParam) {
            _ISTWPlayerEvents_RButtonUpEvent rbuttonupEvent = new _ISTWPlayerEvents_RButtonUpEvent(wParam, lParam);
            this.parent.RaiseOnRButtonUp(this.parent, rbuttonupEvent);
        }
        
        public virtual void RButtonDblClk(int wParam, int lParam) {
            _ISTWPlayerEvents_RButtonDblClkEvent rbuttondblclkEvent = new _ISTWPlayerEvents_RButtonDblClkEvent(wParam, lParam);
            this.parent.RaiseOnRButtonDblClk(this.parent, rbuttondblclkEvent);
        }
    }
}
