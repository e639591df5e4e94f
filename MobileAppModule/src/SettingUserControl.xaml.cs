/*
 * Edits a private working copy, m_Cfg, which the host reads and writes through Configuration; its
 * getter and setter run on the control's dispatcher thread via Dispatcher.Invoke. m_iSetting
 * records which cmbAdvance entry the setting fields currently show. StoreSetting writes those
 * fields back into that entry before the getter, a selection change, a new setting or OK moves on.
 * The getter returns a Duplicate and the setter keeps one, so the host and the control never hold
 * the same configuration object.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.Serialization.Formatters.Binary;
using Com.CybeNo.App.Common;
using SDK.Data;
using SDK.Module;
using SDK.Tools;

namespace MobileAppModule
{
    /// <summary>
    /// The module's setting control: the modem and message options, the contacts (added through
    /// ContactInfo) and the alert settings, one shown at a time. OK keeps the shown setting's
    /// edits, Cancel shows it again as it was kept.
    /// </summary>
    public partial class SettingUserControl : UserControl, sdkIModuleSettingControl, IModuleSettingControl
    {
        private VisualAppModuleConfiguration m_Cfg = new VisualAppModuleConfiguration();
        private ReadOnlyCollection<sdkEventMetaData> m_lsEvents;
        private int m_iSetting = -1;

        public SettingUserControl(ReadOnlyCollection<sdkEventMetaData> lsEvents)
        {
            InitializeComponent();

            // A null event list becomes an empty one. LiB_Events is filled in the same order as
            // m_lsEvents, so the list box index and the event index match in ShowSetting and
            // StoreSetting.
            m_lsEvents = lsEvents ?? new ReadOnlyCollection<sdkEventMetaData>(new List<sdkEventMetaData>());
            foreach (sdkEventMetaData evt in m_lsEvents)
                LiB_Events.Items.Add(evt.EventFriendlyName);
        }

        public bool IsConfigurable
        {
            get { return true; }
        }

        public void OnBindStateChanged(bool IsBound)
        {
        }

        internal VisualAppModuleConfiguration Configuration
        {
            get
            {
                VisualAppModuleConfiguration cfg = null;
                // Invoke blocks until the delegate has run, so cfg is set when it is returned.
                Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new SimpleDelgJob(() => { cfg = BuildConfigFromUI(); return null; }));
                return cfg;
            }
            set
            {
                Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new SimpleDelgJob(() => { Update_UI(value); return null; }));
            }
        }

        /// <summary>
        /// Convert.ToInt32 throws on text that is not a number, so the getter throws then.
        /// </summary>
        private VisualAppModuleConfiguration BuildConfigFromUI()
        {
            StoreSetting();
            mobileBasic b = m_Cfg.cmbBasic;
            b.SMSfunction = ChB_SMS.IsChecked == true;
            b.iPort = Convert.ToInt32(TxB_Port.Text);
            b.iRate = Convert.ToInt32(TxB_Rate.Text);
            b.iTimeout = Convert.ToInt32(TxB_Timeout.Text);
            b.sSendContext = TxB_Context.Text;
            b.bSMSC = ChB_SMSC.IsChecked == true;
            b.sSMSC = TxB_SMSC.Text;
            b.bMtimes = ChB_Mtimes.IsChecked == true;
            b.sMtimes = TxB_Mtimes.Text;
            b.bImDisplay = ChB_ImDisplay.IsChecked == true;
            b.bUnicode = ChB_Unicode.IsChecked == true;
            return m_Cfg.Duplicate();
        }

        private void Update_UI(VisualAppModuleConfiguration cfg)
        {
            m_Cfg = cfg.Duplicate();
            mobileBasic b = m_Cfg.cmbBasic;
            ChB_SMS.IsChecked = b.SMSfunction;
            TxB_Port.Text = Convert.ToString(b.iPort);
            TxB_Rate.Text = Convert.ToString(b.iRate);
            TxB_Timeout.Text = Convert.ToString(b.iTimeout);
            TxB_Context.Text = b.sSendContext;
            ChB_SMSC.IsChecked = b.bSMSC;
            TxB_SMSC.Text = b.sSMSC;
            ChB_Mtimes.IsChecked = b.bMtimes;
            TxB_Mtimes.Text = b.sMtimes;
            ChB_ImDisplay.IsChecked = b.bImDisplay;
            ChB_Unicode.IsChecked = b.bUnicode;
            ShowContacts();
            // Cleared before the names are reloaded, so the selection change that ShowSettingNames
            // causes does not write the old fields into the newly loaded configuration.
            m_iSetting = -1;
            ShowSettingNames(0);
        }

        private void ShowContacts()
        {
            LiB_Contacts.Items.Clear();
            foreach (PhoneInfo p in m_Cfg.cmbBasic.phoneList)
                LiB_Contacts.Items.Add(p.phoneName + " " + p.phoneNumber);
        }

        private void ShowSettingNames(int iSelect)
        {
            CoB_Setting.Items.Clear();
            foreach (mobileSetting s in m_Cfg.cmbAdvance)
                CoB_Setting.Items.Add(s.SettingName);
            // Clamps the choice to the last setting. Asking for 5 with three settings selects 2,
            // and an empty list gives -1, which selects nothing.
            CoB_Setting.SelectedIndex = Math.Min(iSelect, m_Cfg.cmbAdvance.Count - 1);
        }

        private void ShowSetting(int i)
        {
            // Set even for -1, so StoreSetting has nothing to write while no setting is shown.
            m_iSetting = i;
            if (i < 0)
                return;

            mobileSetting s = m_Cfg.cmbAdvance[i];
            tbName.Text = s.SettingName;
            TxB_Interval.Text = Convert.ToString(s.msSaveInterval);
            ChannelPanel.SetSelectedChannels(s.ChannelNum);
            LiB_Events.SelectedItems.Clear();
            foreach (sdkEventOfInterest e in s.EOICfg.EventsOfInterestColl)
            {
                // Event UIDs that are not in the host's event list are left unselected.
                int idx = m_lsEvents.ToList().FindIndex(m => m.EventUID == e.EventUID);
                if (idx >= 0)
                    LiB_Events.SelectedItems.Add(LiB_Events.Items[idx]);
            }
            // Shows the tags of the first event that has a tag list, since StoreSetting gives
            // every chosen event the same tags.
            List<sdkTagsOfInterest> lsTags = s.EOICfg.EventsOfInterestColl.Select(e => e.lsTagOfInterest).FirstOrDefault(t => t != null) ?? new List<sdkTagsOfInterest>();
            TxB_Tags.Text = string.Join(", ", lsTags.Select(t => t.Tag));
            // The regex box is ticked when any tag uses a regex.
            ChB_Regex.IsChecked = lsTags.Any(t => t.IsUseRegxOnTag);
        }

        /// <summary>
        /// Keeps the shown setting's edits in new lists, since duplicates of a configuration share
        /// them. Every chosen event watches the same tags.
        /// </summary>
        private void StoreSetting()
        {
            // Skips storing when no valid setting is shown.
            if (m_iSetting < 0 || m_iSetting >= m_Cfg.cmbAdvance.Count)
                return;

            mobileSetting s = m_Cfg.cmbAdvance[m_iSetting];
            s.SettingName = tbName.Text;
            // Convert.ToInt32 throws on non-numeric text, so a bad interval makes every caller of
            // StoreSetting throw.
            s.msSaveInterval = Convert.ToInt32(TxB_Interval.Text);
            s.ChannelNum = ChannelPanel.GetSelectedChannels();
            // Splits on commas and drops blanks, so "A, ,b" gives ["A", "b"].
            List<string> lsTags = TxB_Tags.Text.Split(',').Select(t => t.Trim()).Where(t => t != "").ToList();
            s.EOICfg = new EventOfInterestConfiguration(true);
            for (int i = 0; i < LiB_Events.Items.Count; i++)
            {
                // The tag filter is marked effective only when at least one tag was entered.
                if (LiB_Events.SelectedItems.Contains(LiB_Events.Items[i]))
                    s.EOICfg.EventsOfInterestColl.Add(new sdkEventOfInterest(m_lsEvents[i].EventUID, lsTags.Count > 0,
                        lsTags.Select(t => new sdkTagsOfInterest(t, "", ChB_Regex.IsChecked == true)).ToList()));
            }
        }

        private void CoB_Setting_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            StoreSetting();
            ShowSetting(CoB_Setting.SelectedIndex);
        }

        private void btnNewSetting_Click(object sender, RoutedEventArgs e)
        {
            StoreSetting();
            // Cleared so the selection changes that ShowSettingNames causes store nothing more and
            // only show the chosen setting.
            m_iSetting = -1;
            // Named from the new count: with two settings, the new one is "Setting3".
            m_Cfg.cmbAdvance.Add(new mobileSetting() { SettingName = "Setting" + (m_Cfg.cmbAdvance.Count + 1) });
            ShowSettingNames(m_Cfg.cmbAdvance.Count - 1);
        }

        private void btnSure_Click(object sender, RoutedEventArgs e)
        {
            StoreSetting();
            int i = m_iSetting;
            m_iSetting = -1;
            // Reloads the names, since the stored name may have changed, and selects the same
            // setting again.
            ShowSettingNames(i);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Shows the stored values again, dropping any unsaved edits in the setting fields.
            ShowSetting(m_iSetting);
        }

        private void btnAddContact_Click(object sender, RoutedEventArgs e)
        {
            ContactInfo dlg = new ContactInfo();
            // The contact is added to the working copy only if the dialog raises Triggered, which
            // needs both fields filled.
            dlg.Triggered += (s, args) =>
            {
                m_Cfg.cmbBasic.phoneList.Add(new PhoneInfo(args.Name, args.Number));
                ShowContacts();
            };
            dlg.ShowDialog();
        }

        private void btnRemoveContact_Click(object sender, RoutedEventArgs e)
        {
            if (LiB_Contacts.SelectedIndex >= 0)
            {
                // The list box is filled in phoneList order, so its index removes the matching
                // contact.
                m_Cfg.cmbBasic.phoneList.RemoveAt(LiB_Contacts.SelectedIndex);
                ShowContacts();
            }
        }
    }
}
