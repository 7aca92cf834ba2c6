/*
 * A one-line progress row with an icon, a title and a current count, with an optional "of total"
 * part. Begin marks the row active with a white background, SetCurrentCount and SetTotalCount
 * update the numbers, and Done hides all counts and shows the finished icon.
 */
using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Panels
{
	public partial class pProgress : UserControl
	{
		public pProgress(string title)
		{
			InitializeComponent();
			lblTitle.Text = title;
		}

		#region hide atmomic functions

		internal void SetCurrentCount(int cnt)
		{
			lblCurCount.Text = cnt.ToString();
		}

		internal void Begin()
		{
			pb.Image = Gartevex.Properties.Resources.iRight;
			BackColor = System.Drawing.Color.White;
		}

		internal void Done()
		{
			pb.Image = Gartevex.Properties.Resources.iDone;
			BackColor = System.Drawing.Color.Transparent;
			lblCurCount.Visible = false;
			lblTotalCount.Visible = false;
			lblOf.Visible = false;
		}

		internal void SetTotalCount(int cnt)
		{
			lblTotalCount.Text = cnt.ToString();
			lblTotalCount.Visible = true;
			lblOf.Visible = true;
		}

		#endregion
	}
}
