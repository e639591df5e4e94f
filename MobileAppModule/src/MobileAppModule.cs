using SDK.Module;

namespace MobileAppModule
{
    /// <summary>
    /// The SMS alert module the factory creates. It has no window: its core does the work.
    /// </summary>
    public class MobileAppModule : sdkIVisualAppModule
    {
        private MobileAppModuleCore m_Core;

        internal MobileAppModule(MobileAppModuleFactory factory, VisualAppModuleConfiguration cfg)
        {
            m_Core = new MobileAppModuleCore(this, factory, factory.FriendlyName, cfg);
        }

        public sdkVisualAppModuleCore Core
        {
            get { return m_Core; }
        }

        internal bool ConstructModule()
        {
            return true;
        }

        internal void DestroyModule()
        {
        }
    }
}
