/*
 * Dialog that edits up to three sort levels of a LoadedBrowser, with one ucSortColumn per level.
 * Each picker lists the selectable columns plus "<None>" as -1. A level can be set only when the
 * level above it is set. On accept the levels go back into br.sortOpt, and nCols counts the levels
 * that are set.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Browsers;
using Gartevex.LorroVik.Engine;

namespace Gartevex.LorroVik.Forms.Browser
{
    public partial class frmSortOpt : af
    {
        private LoadedBrowser br;

        public frmSortOpt(LoadedBrowser br)
        {
            InitializeComponent();
            this.br = br;
            var s = br.GetSelectableColumns();
            s.AddAtBegining("<None>", -1);
            col1.SetColumnList(s, br);
            col2.SetColumnList(s, br);
            col3.SetColumnList(s, br);
        }

        /// <summary>
        /// Stops EnaDis from running inside itself if SetCol raises valuechanged.
        /// </summary>
        bool isInEnaDis;

        /// <summary>
        /// Pushes "&lt;None&gt;" down the levels: an empty level 1 clears and disables level 2.
        /// Level 2 is checked after that, so the clear also reaches level 3 in the same pass.
        /// </summary>
        void EnaDis()
        {
            if (isInEnaDis)
                return;
            isInEnaDis = true;
            if (col1.GetCol() == -1) { col2.SetCol(-1); col2.Disable(); }
            else col2.Enable();
            if (col2.GetCol() == -1) { col3.SetCol(-1); col3.Disable(); }
            else col3.Enable();
            isInEnaDis = false;
        }

        private void frmSortOpt_Load(object sender, EventArgs e)
        {
            col1.Set(br.sortOpt.cols[0]);
            col2.Set(br.sortOpt.cols[1]);
            col3.Set(br.sortOpt.cols[2]);
            // Applies the cascade to the loaded values.
            EnaDis();
        }

        private void valuechanged(object sender, EventArgs e)
        {
            EnaDis();
        }

        public override bool ValidateValues()
        {
            // Rejects any column used on two levels, while several "<None>" levels are allowed;
            // for example 4,4,-1 fails and 4,-1,-1 passes.
            if ((col1.GetCol() == col2.GetCol() && col2.GetCol() != -1) ||
                (col1.GetCol() == col3.GetCol() && col3.GetCol() != -1) ||
                (col2.GetCol() == col3.GetCol() && col2.GetCol() != -1))
            {
                return false;
            }
            return true;
        }

        public override void ReadData()
        {
            // nCols is the number of levels set before the first "<None>", and every unused slot
            // is reset; for example 5,2,-1 gives nCols 2 and resets cols[2].
            if (col1.GetCol() == -1)
            {
                br.sortOpt.nCols = 0;
                br.sortOpt.cols[0].Reset();
                br.sortOpt.cols[1].Reset();
                br.sortOpt.cols[2].Reset();
                return;
            }
            if (col2.GetCol() == -1)
            {
                br.sortOpt.nCols = 1;
                col1.Get(br.sortOpt.cols[0]);
                br.sortOpt.cols[1].Reset();
                br.sortOpt.cols[2].Reset();
                return;
            }
            if (col3.GetCol() == -1)
            {
                br.sortOpt.nCols = 2;
                col1.Get(br.sortOpt.cols[0]);
                col2.Get(br.sortOpt.cols[1]);
                br.sortOpt.cols[2].Reset();
                return;
            }
            br.sortOpt.nCols = 3;
            col1.Get(br.sortOpt.cols[0]);
            col2.Get(br.sortOpt.cols[1]);
            col3.Get(br.sortOpt.cols[2]);
        }
    }
}
