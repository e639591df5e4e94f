/*
 * Adapts the viewer and factory to the SDK's visual module base class. Module construction and
 * destruction are forwarded to the viewer, and the friendly name and unique ID come from the
 * factory. The selector given to the constructor and the persistence storage set by the framework
 * are only stored and returned.
 */
using System;
using System.Windows;
using SDK.Module;
using SDK.Tools;
using SDK.Data;
using System.Windows.Controls;


namespace Com.CybeNo.App.Module.SurveillizCam.MegaPixelVideoZoom
{
    class MegaPixelVideoZoomCore : sdkVisualAppModuleCore
    {
        private MegaPixelVideoZoomViewer m_Host;
        private MegaPixelVideoZoomFactory m_Factory;
        private object m_Selector;
        private sdkIModulePersistenceStorage m_Persist;

        public override sdkIModulePersistenceStorage Persist
        {
            get
            {
                return m_Persist;
            }
            set
            {
                m_Persist = value;
            }
        }

        /// <summary>
        /// The viewer's ConstructModule result is passed straight back, so the module counts as
        /// constructed only when the viewer returns true.
        /// </summary>
        protected override bool ConstructCore()
        {
            return m_Host.ConstructModule();
        }

        protected override void DestroyCore()
        {
            m_Host.DestroyModule();
        }

        public override string ModuleFriendlyName
        {
            get 
            {
                return m_Factory.FriendlyName;
            }
        }

        public override object Selector
        {
            get 
            { 
                return m_Selector; 
            }
        }

        public override System.Guid UniqueID
        {
            get 
            {
                return m_Factory.UniqueID;
            }
        }

        public MegaPixelVideoZoomCore(MegaPixelVideoZoomViewer host, MegaPixelVideoZoomFactory factory, object selector)
        {
            m_Host = host;
            m_Factory = factory;
            m_Selector = selector;
        }
    }
}
