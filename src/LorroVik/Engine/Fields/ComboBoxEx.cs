/*
 * ComboBox subclass with one private index field and an empty constructor.
 */
using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Fields
{
	public class ComboBoxEx : ComboBox
	{
        private int _windows7CorrectedSelectedIndex = -1;

        public ComboBoxEx()
		{
		}
	}
}
