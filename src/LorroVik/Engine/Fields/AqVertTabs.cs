/*
 * Draws a vertical strip of clickable labels from a pipe-separated string and stores the index of
 * the selected tab as an int value, with -1 meaning none. The labels are rebuilt whenever aqTabs
 * is set, and again on Load outside the designer. Each label's Tag holds its index, so a click can
 * store it. ShowDisplayValue repaints every label and marks the one whose index equals the value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Fields
{
    public partial class AqVertTabs : BaseField
    {
        public AqVertTabs()
        {
            InitializeComponent();
        }

        #region variables

        private const int gap = 3;
        private const int topGap = 10;
        private const int tabHeight = 28;
        private string tabs = null; //pipe separated strings to be tabTexts
        private Label[] tabLabels;

        private Color SelTabColor = Color.White, SelTabTextColor = Color.Black;
        /// <summary>
        /// Never assigned, so it stays Color.Empty, which lets unselected labels take the navy
        /// background of panTabs.
        /// </summary>
        private Color unSelTabColor;
        private Color unSelTabTextColor = Color.Gray;

        #endregion variables

        #region props

        public string aqTabs
        {
            get { return (tabs); }
            set
            {
                tabs = value;
                CreateTabs();
                // Colors are applied only once the control exists; before that, Load repaints.
                if (this.Created)
                    this.ShowDisplayValue();
            }
        }

        /// <summary>
        /// Label i sits at top 10 + i * 31, so three tabs sit at 10, 41 and 72. Its width is the
        /// panel width less the left gap, and it is anchored to follow resizes. Empty segments, as
        /// in "a||b", still become tabs.
        /// </summary>
        private void CreateTabs()
        {
            this.panTabs.Controls.Clear(); //remove old tabs

            if (string.IsNullOrEmpty(tabs))
                return;

            string[] tabTexts = tabs.Split('|');
            if (tabTexts.Length == 1 && tabTexts[0] == "")
            {
                tabLabels = new Label[0];
                return;
            }

            tabLabels = new Label[tabTexts.Length];

            int currentTop = topGap;
            // add tabs
            for (int i = 0; i < tabLabels.Length; i++)
            {
                tabLabels[i] = new Label();
                tabLabels[i].Text = tabTexts[i];

                tabLabels[i].Top = currentTop;
                tabLabels[i].Left = gap;
                tabLabels[i].Width = panTabs.ClientSize.Width - gap;
                tabLabels[i].Height = tabHeight;

                tabLabels[i].BackColor = unSelTabColor;
                tabLabels[i].Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                tabLabels[i].TextAlign = ContentAlignment.MiddleRight;
                // Boxed index, read back by the click handler and compared by ShowDisplayValue.
                tabLabels[i].Tag = i;

                tabLabels[i].Click += new EventHandler(this.fVertTab_Click);

                this.panTabs.Controls.Add(tabLabels[i]);
                currentTop += (tabHeight + gap);
            }
        }

        #endregion props

        private void fVertTab_Click(object sender, EventArgs e)
        {
            // Stores the clicked label's index as the value and reports the change.
            this.SetValue(((Control) sender).Tag);
            this.ValueChanged();
        }

        private void AqVertTabs_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.CreateTabs();
                this.ShowDisplayValue();
            }
        }

        #region abstract implentations

        protected override void FldSetDefaultValue()
        {
            this.SetValue(-1);
        }

        protected override void ShowDisplayValue()
        {
            if (tabLabels == null) //may have been destroyed
                return;

            // Values outside 0 to Length - 1, such as -1, leave every tab unselected.
            for (int i = 0; i < tabLabels.Length; i++)
            {
                tabLabels[i].BackColor = ((int) GetValue() == i) ? SelTabColor : unSelTabColor;
                tabLabels[i].ForeColor = ((int) GetValue() == i) ? SelTabTextColor : unSelTabTextColor;
            }
        }

        protected override void ShowEditValue()
        {
            ShowDisplayValue();
        }

        #region ValidateAndSet

        protected override void FldValidateAndReadValue()
        {
            //value cannot be invalid becuase we can select it only from the panel. So no need
            //to validate value properly
        }

        #endregion ValidateAndSet

        #region does Nothing

        /// <summary>
        /// -1, the default, means no tab is chosen.
        /// </summary>
        public override bool FldIsBlank()
        {
            return ((int) GetValue() == -1);
        }

        #endregion does Nothing

        #region public access

        public void Set(int val)
        {
            this.SetValue(val);
        }

        /// <summary>
        /// Validation reads nothing from the UI, so this returns the stored index.
        /// </summary>
        public int Get()
        {
            this.ValidateAndReadValue();
            return (int) GetValue();
        }

        #endregion public access
    }

    #endregion abstract implentations
}
