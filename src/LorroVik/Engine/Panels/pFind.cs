/*
 * A search bar control: typing in the box normalizes the text, builds a search condition and
 * raises SearchTextChanged, the arrow buttons raise FindNext and FindPrev, and Filter and Show All
 * switch filter mode and raise FilterModeChanged. EnaDis recomputes which controls are visible
 * after each change, so searchText and isFilterMode must be set before it is called.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Panels
{
    public partial class pFind : UserControl
    {
        #region Events
        /// <summary>
        /// All four events are raised with a null sender and null arguments, so handlers read
        /// searchText, sc or isFilterMode from this control instead.
        /// </summary>
        public event EventHandler SearchTextChanged;
        public event EventHandler FilterModeChanged;
        public event EventHandler FindNext;
        public event EventHandler FindPrev;
        #endregion

        #region Propeties
        /// <summary>
        /// Holds the trimmed, upper-cased box text; it is set to empty on load and updated on every
        /// text change.
        /// </summary>
        public string searchText;
        public bool isFilterMode;

        /// <summary>
        /// When true, the Filter button stays hidden even when there is search text.
        /// </summary>
        [System.ComponentModel.DefaultValue (false)]
        public bool aqCannotFilter {get;set;}
        #endregion

        #region Events.Methods
        public pFind()
        {
            InitializeComponent();
        }

        private void ucFind_Load(object sender, EventArgs e)
        {
            searchText = "";
            EnaDis();
        }
        #endregion
        #region Methods
        void EnaDis()
        {
            // The arrows are visible only with non-empty search text outside filter mode.
            cmdNext.Visible = searchText != "" && isFilterMode == false;
            cmdPrev.Visible = searchText != "" && isFilterMode == false;

            cmdFilter.Visible = searchText != "" && isFilterMode == false && aqCannotFilter == false;

            txtFind.Visible = isFilterMode == false;
            cmdShowAll.Visible = isFilterMode == true;
            lblFilterMsg.Visible = isFilterMode == true;


            lblFind.Visible = isFilterMode == false;
            txtFind.Visible = isFilterMode == false;
            txtFind.Enabled = isFilterMode == false;
            // The message uses the raw box text, not the normalized searchText.
            lblFilterMsg.Text = "Filtered on '" + txtFind.Text + "'";

        }
        #endregion

        /// <summary>
        /// Appending to the box fires txtFind_TextChanged, so characters added here go through the
        /// same search path as typed ones.
        /// </summary>
        internal void AddChar(char chr)
        {
            txtFind.Text += chr;
        }

        internal void RemoveChar()
        {
            // The guard keeps Substring from getting a negative length when the box is empty.
            if (txtFind.Text.Length > 0)
            {
                txtFind.Text = txtFind.Text.Substring(0, txtFind.Text.Length - 1);
            }
        }




        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            // Example: "  abc " becomes "ABC".
            searchText = txtFind.Text.Trim().ToUpper();

            // Whitespace-only input leaves sc null, which means there is no active search.
            if (searchText.Trim() == "")
            {
                sc = null;
            }
            else
            {
                sc = new GARTEVEX.Core.Common.ComboSearchCondition(searchText);
            }

            EnaDis();
            if (this.SearchTextChanged != null)
            {
                this.SearchTextChanged(null, null);
            }
        }



        public GARTEVEX.Core.Common.ComboSearchCondition sc;
        private void cmdNext_Click(object sender, EventArgs e)
        {
            if (this.FindNext != null)
            {
                this.FindNext(null, null);
            }
        }

        private void cmdPrev_Click(object sender, System.EventArgs e)
        {
            if (this.FindPrev != null)
            {
                this.FindPrev(null, null);
            }
        }

        private void cmdFilter_Click(object sender, EventArgs e)
        {
            // Filter mode hides the box, its label and the arrows, and shows Show All with the
            // filter message.
            this.isFilterMode = true;
            EnaDis();
            if (this.FilterModeChanged != null)
            {
                this.FilterModeChanged(null, null);
            }
        }



        private void cmdShowAll_Click(object sender, EventArgs e)
        {
            this.isFilterMode = false;
            EnaDis();
            if (this.FilterModeChanged != null)
            {
                this.FilterModeChanged(null, null);
            }
        }

  
    }
}
