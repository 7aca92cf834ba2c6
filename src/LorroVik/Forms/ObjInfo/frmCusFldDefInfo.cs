/*
 * Edits a CusFldDefInfo through ObjEditForm. The constructor loads listItems from info.vals only
 * for a list field. SetValues fills the fields, and EnaDis shows or enables the controls that fit
 * the chosen type. The list button edits listItems in place, while the clear-history button only
 * raises a flag. ReadData then settles vals, lstitems and history from the final type and that
 * flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Forms.CusFld;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    /// <summary>
    /// A custom field definition: name, description and type (fixed once the field exists); a
    /// string field may keep the history of its values, a list field has its list of values and
    /// may take values outside it. The values or the history are kept in info.vals.
    /// </summary>
    public class frmCusFldDefInfo : ObjEditForm
    {
        private readonly CusFldDefInfo info;
        private readonly CFContextInfo context;
        /// <summary>
        /// Edited in place by frmEditCFListItems; it reaches info only if the type is list when
        /// ReadData runs.
        /// </summary>
        private CFListItems listItems;
        /// <summary>
        /// Once set it stays set for the life of the form; it takes effect only in ReadData.
        /// </summary>
        private bool clearHistory;

        private AqString fldName;
        private AqString fldDescr;
        private AqQComboBox fldType;
        private AqCheckBox chkKeepHistory;
        private AqCheckBox chkAllowNonlist;

        /// <summary>
        /// The form object lists open for a CusFldDefInfo.
        /// </summary>
        public frmCusFldDefInfo(object info)
            : this((CusFldDefInfo)info, null)
        {
        }

        /// <summary>
        /// context is the place the field is being used in, or null.
        /// </summary>
        public frmCusFldDefInfo(CusFldDefInfo info, CFContextInfo context)
            : base(OLManager.CusFldDefs, info)
        {
            this.info = info;
            this.context = context;
            // A null vals on a list field counts as empty. Any other type starts with an empty
            // list, so switching to list begins blank.
            listItems = new CFListItems(info.type == ieCusFldType.list ? info.vals ?? "" : "");
            InitializeComponent();
            fldName.MaxLength = 60;
            fldDescr.MaxLength = 120;
        }

        private void InitializeComponent()
        {
            fldName = new AqString();
            fldDescr = new AqString();
            fldType = new AqQComboBox();
            chkKeepHistory = new AqCheckBox();
            chkAllowNonlist = new AqCheckBox();
            panExHelp.SuspendLayout();
            panCtrls.SuspendLayout();
            SuspendLayout();
            panExHelp.Size = new Size(540, 200);
            panCtrls.Size = new Size(430, 192);
            panButtons.Location = new Point(438, 4);
            panButtons.Size = new Size(98, 192);
            int y = 10;
            foreach (BaseField f in new BaseField[] { fldName, fldDescr, fldType, chkKeepHistory, chkAllowNonlist })
            {
                f.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                f.BackColor = Color.Transparent;
                f.LableAlignID = "1";
                f.Location = new Point(9, y);
                f.Margin = new Padding(1);
                f.Size = new Size(410, 31);
                panCtrls.Controls.Add(f);
                y += 32;
            }
            fldName.Name = "fldName";
            fldName.AqIsTrimed = true;
            fldName.aqStrID = "t_name";
            fldName.IsFieldRequired = true;
            fldDescr.aqStrID = "t_descr";
            fldType.aqStrID = "ct_type";
            fldType.IsFieldRequired = true;
            fldType.aqValueChanged += new ValueChanged(EnaDis);
            chkKeepHistory.aqStrID = "t_keep_history";
            chkAllowNonlist.aqStrID = "t_user_vals";
            aqButtons = "b_ok|b_cancel||frmEditCFListItems|t_clear_hist";
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(540, 239);
            Name = "frmCusFldDefInfo";
            panExHelp.ResumeLayout(false);
            panCtrls.ResumeLayout(false);
            ResumeLayout(false);
        }

        public static QList GetTypeQList()
        {
            QList q = new QList();
            // Adds every type value from str up to Count - 1 with its name.
            for (int t = ieCusFldType.str; t < ieCusFldType.Count; t++)
                q.Add(ieCusFldType.GetName(t), t);
            return q;
        }

        /// <summary>
        /// Runs on every change of type and after SetValues.
        /// </summary>
        private void EnaDis()
        {
            int type = fldType.GetInt();
            chkKeepHistory.Visible = type == ieCusFldType.str;
            chkAllowNonlist.Visible = type == ieCusFldType.list;
            Control c = FindControlByName(this, "frmEditCFListItems");
            if (c != null) c.Enabled = type == ieCusFldType.list;
            c = FindControlByName(this, "t_clear_hist");
            // Needs a saved string field whose stored setting already keeps history; the check box
            // state does not count here.
            if (c != null) c.Enabled = type == ieCusFldType.str && info.id != Guid.Empty && info.keepHistory;
        }

        protected override void SetValues()
        {
            fldName.Set(info.name);
            fldDescr.Set(info.descr);
            fldType.DataSource = GetTypeQList();
            fldType.FillList();
            // An unknown type, as a new field has, is shown as str.
            fldType.Set(info.type == ieCusFldType.unknown ? ieCusFldType.str : info.type);
            // The stored values of a field depend on its type, so it is fixed once saved.
            fldType.Enabled = info.id == Guid.Empty;
            chkKeepHistory.Set(info.keepHistory);
            chkAllowNonlist.Set(info.allowNonlist);
            EnaDis();
        }

        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "frmEditCFListItems":
                    new frmEditCFListItems(listItems).ShowDialog();
                    break;
                case "t_clear_hist":
                    clearHistory = true;
                    break;
                default:
                    base.ProcessButton(btn);
                    break;
            }
        }

        public override void ReadData()
        {
            info.name = fldName.Get();
            info.descr = fldDescr.Get();
            info.type = fldType.GetInt();
            // Both flags are forced false for any other type, even if a hidden check box is still
            // ticked.
            info.keepHistory = info.type == ieCusFldType.str && chkKeepHistory.Get();
            info.allowNonlist = info.type == ieCusFldType.list && chkAllowNonlist.Get();
            if (info.type == ieCusFldType.list)
            {
                info.vals = listItems.objtostr();
                info.lstitems = listItems;
                info.history = null;
            }
            else if (info.type == ieCusFldType.str && info.keepHistory && !clearHistory)
            {
                // A string field that keeps history and isn't being cleared keeps its vals, which
                // hold the history.
                info.lstitems = null;
            }
            else
            {
                // Every other case: for example, a str field with history and clearHistory set
                // gets empty vals, a new empty CFHistory and histClearedOn set to now; a str field
                // without history gets a null history.
                info.vals = "";
                info.lstitems = null;
                info.history = info.type == ieCusFldType.str && info.keepHistory ? new CFHistory("") : null;
                if (clearHistory)
                    info.histClearedOn = DateTime.Now;
            }
        }
    }
}
