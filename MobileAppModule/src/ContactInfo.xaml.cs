/*
 * A small dialog that asks for a contact's name and number. OK passes both, trimmed, to any
 * Triggered subscribers in an m_EventArgs and then closes. Cancel closes without raising the
 * event.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace MobileAppModule
{
    /// <summary>
    /// ContactInfo.xaml 的交互逻辑
    /// </summary>
    public partial class ContactInfo : Window
    {
        public event EventHandler<m_EventArgs> Triggered;
        public ContactInfo()
        {
            InitializeComponent();
        }
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // OK does nothing while either box is empty or holds only spaces, so the dialog stays
            // open and Triggered is not raised.
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                return;
            }
            if (string.IsNullOrEmpty(txtNumber.Text.Trim()))
            {
                return;
            }

            if (Triggered != null)
            {
                Triggered(this, new m_EventArgs(txtName.Text.Trim(), txtNumber.Text.Trim()));
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
    public class m_EventArgs : EventArgs
    {
        public string Name;
        public string Number;
        public m_EventArgs(string name, string number)
        {
            this.Name = name;
            this.Number = number;
        }
    }
}
