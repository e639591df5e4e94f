using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace SDK.Tools
{
	/// <summary>
	/// 64 channel check boxes in an 8 x 8 grid.
	/// </summary>
	public class Channel8x8CkBControl : UserControl
	{
		List<CheckBox> m_lsCheckBox = new List<CheckBox> ();

		public Channel8x8CkBControl ()
		{
			UniformGrid grid = new UniformGrid {Rows = 8, Columns = 8};
			for (int i = 0; i < 64; i++)
			{
				CheckBox ckb = new CheckBox {Content = (i + 1).ToString ()};
				m_lsCheckBox.Add (ckb);
				grid.Children.Add (ckb);
			}
			Content = grid;
		}

		//
		// Checks the first channels as given; the rest stay as they are
		//
		public void SetSelectedChannels (List<bool> lsSelected)
		{
			for (int i = 0; i < lsSelected.Count && i < m_lsCheckBox.Count; i++) {m_lsCheckBox[i].IsChecked = lsSelected[i];}
		}

		public List<bool> GetSelectedChannels ()
		{
			return m_lsCheckBox.ConvertAll (ckb => ckb.IsChecked == true);
		}
	}
}
