using System.Windows;
using System.Windows.Controls;
using System.Runtime.Serialization.Formatters.Binary;

namespace MobileAppModule
{
    /// <summary>
    /// SettingUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class SettingUserControl : UserControl
    {
        /// <summary>
        /// Only loads the XAML layout; this class keeps no state.
        /// </summary>
        public SettingUserControl()
        {
            InitializeComponent();
        }
    }
}
