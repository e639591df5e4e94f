/*
 * A settings panel that turns the user's channel choice into a MegaPixelVideoZoomConfiguration.
 * The Setting property can be used from any thread, because both directions run synchronously on
 * the control's dispatcher. Writing it selects channels from listChannel; reading it builds a new
 * configuration from the channel panel and the display-name list.
 */
using System.Windows.Controls;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

namespace Com.CybeNo.App.Module.SurveillizCam.MegaPixelVideoZoom
{
    public partial class MegaPixelVideoZoom_SettingControl : UserControl, SDK.Module.sdkIModuleSettingControl, Com.CybeNo.App.Common.IModuleSettingControl
    {
        /// <summary>
        /// The names are copied into an observable collection before InitializeComponent, so the
        /// collection exists when the XAML content is built.
        /// </summary>
        public MegaPixelVideoZoom_SettingControl(List<DisplayNameClass> lvDispplayName)
        {
            m_lvDispplayName = new ObservableCollection<DisplayNameClass>(lvDispplayName);

            InitializeComponent();
        }

        delegate void UpdateTheUI(object state);

        internal MegaPixelVideoZoomConfiguration Setting
        {
            get
            {
                MegaPixelVideoZoomConfiguration cfg = null;
                // Dispatcher.Invoke blocks until the lambda has run, so cfg is set before the
                // getter returns.
                this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new UpdateTheUI((state) =>
                {
                    cfg = BuildConfigFromUI();

                }), null);
                return cfg;
            }
            set
            {
                this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new UpdateTheUI((state) =>
                {
                    Update_UI(value);

                }), null);
            }
        }

        private void Update_UI(MegaPixelVideoZoomConfiguration value)
        {
            ChannelPanel.SetSelectedChannels(value.listChannel);
        }

        /// <summary>
        /// Builds one selection flag per display name, so the channel panel must report at least
        /// that many channels. Names and numbers are copied by index into the new configuration's
        /// own list, which must already hold that many entries.
        /// </summary>
        private MegaPixelVideoZoomConfiguration BuildConfigFromUI()
        {


            MegaPixelVideoZoomConfiguration cfg = new MegaPixelVideoZoomConfiguration();

            List<bool> selectedChannels = new List<bool>();
            for (int i = 0; i < m_lvDispplayName.Count; i++)
            {
                selectedChannels.Add(ChannelPanel.GetSelectedChannels()[i]);
            }
            cfg.listChannel = selectedChannels;

            for (int j = 0; j < m_lvDispplayName.Count; j++)
            {
                cfg.m_lvDispplayName[j].DisplayName = m_lvDispplayName[j].DisplayName;
                cfg.m_lvDispplayName[j].DisplayNum = m_lvDispplayName[j].DisplayNum;
            }

            return cfg;
        }

        public bool IsConfigurable
        {
            get
            {
                return true;
            }
        }

        public void OnBindStateChanged(bool IsBound)
        {
            // Unsupported.
        }

        public ObservableCollection<DisplayNameClass> lvDispplayName
        {
            get { return m_lvDispplayName; }
            set { m_lvDispplayName = value; }
        }

        private ObservableCollection<DisplayNameClass> m_lvDispplayName = new ObservableCollection<DisplayNameClass>();
    }
}
