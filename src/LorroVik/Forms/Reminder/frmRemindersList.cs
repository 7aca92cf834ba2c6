/*
 * Shows the reminders in an editable grid and lets the user add reminders, edit them and open
 * whatever object a reminder is attached to. The radio list and the future checkbox feed
 * `OLManager.Reminders.Enable`, and the grid is then refreshed from that filtered list through
 * `DataChanged`. Every add or edit ends with `ReloadReminders` followed by `UpdateList`, so the
 * grid reselects the affected reminder. Moving the grid selection rebuilds the attachment label
 * and button from the reminder's `atchtype` and `atchobj`. The show-reminders checkbox writes
 * straight into the user configuration.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Forms.ObjList;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;

namespace Gartevex.LorroVik.Forms.Reminder
{
    public class frmRemindersList : af 
	{
		private System.ComponentModel.Container components=null;
		private Gartevex.LorroVik.Engine.Fields.AqRadioList fldListOpt;
		private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldFuture;
		private Gartevex.LorroVik.Engine.Controls.acButton cmdShowAttached;
		private Label lblAttach;
		private acEditGrid Reminders;
		private Label label1;
		private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldShowReminders;

        public frmRemindersList()
		{
			InitializeComponent();
            _VidNames.Insert(0, "reminders");
            HelpTag = "bg_reminders";
		}

        /// <summary>
        /// Reapplies the current filter options before refreshing the grid, so every refresh
        /// reflects both fields. `selectId` is the row to reselect afterwards, or `Guid.Empty` to
        /// reselect nothing.
        /// </summary>
        private void UpdateList(Guid selectId)
        {
            OLManager.Reminders.Enable(fldListOpt.Get(), fldFuture.Get());

            Reminders.DataChanged(selectId);
        }

        /// <summary>
        /// Bound to `aqValueChanged` on both `fldListOpt` and `fldFuture`, so changing either
        /// option reloads the list with no selection kept.
        /// </summary>
        private void OptionsChanged()
        {
            UpdateList(Guid.Empty);
        }

        /// <summary>
        /// The filter is enabled before `Reminders.Init`, so the grid is bound to a list that is
        /// already filtered. `UpdateList` then applies the same filter and refreshes.
        /// </summary>
        protected override void SetValues()
        {
            fldListOpt.Set(3);


            OLManager.Reminders.Enable(fldListOpt.Get(), fldFuture.Get());
            Reminders.Init(OLManager.Reminders, null);
            UpdateList(Guid.Empty);



            // Only the by-user event writes this value back to the configuration, so setting it
            // from the configuration here does not echo.
            fldShowReminders.Set(UserConfigManager.config.ShowReminders);
        }

        /// <summary>
        /// Only `b_add` and `b_edit` are handled here.
        /// </summary>
        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "b_add":
                    {
                        // The reminder is stored only if the create dialog returns OK. Cancelling
                        // discards `info`.
                        ReminderInfo info = ReminderList.GetNewReminder();
                        frmReminderCreate frm = new frmReminderCreate(info,"");
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            OLManager.Reminders.AddNew(info);


                            // A first entry is added for the new reminder, keyed by its id and
                            // carrying the comments typed in the create dialog.
                            RemindrEntryInfo entryInfo = OLManager.RemindrEntrys.GetEntry(info.id,
                                5, Guid.Empty, frm.comments);
                            OLManager.RemindrEntrys.AddNew(entryInfo);


                            OLManager.Reminders.ReloadReminders();
                            UpdateList(info.id);
                        }
                    }
                    break;
                case "b_edit":
                    // `Guid.Empty` means no row is selected, so there is nothing to edit.
                    Guid id = Reminders.GetSelectedGuid();
                    if (id == Guid.Empty)
                        return;
                    ReminderInfo info2 = OLManager.Reminders.Get(id);
                    frmReminderEntry frm2 = new frmReminderEntry(info2);
                    // Reload and refresh happen only on OK, and the edited reminder stays
                    // selected.
                    if (frm2.ShowDialog() == DialogResult.OK)
                    {
                        OLManager.Reminders.ReloadReminders();
                        UpdateList(id);
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the attached object according to `atchtype`: 1 opens the account grid in show mode
        /// at `atchobj`, 3 opens the item grid, and 2 opens the voucher editor. Any other type does
        /// nothing. After each dialog the list is refreshed with the same reminder reselected.
        /// </summary>
        private void cmdShowAttached_Click(object sender, System.EventArgs e)
        {
            Guid id = Reminders.GetSelectedGuid();
            if (id == Guid.Empty)
                return;
            ReminderInfo info = OLManager.Reminders.Get(id);

            switch (info.atchtype)
            {
                case 1:
                    {
                        frmAccountGrid frm = new frmAccountGrid(ObjListMode.show, info.atchobj, new SelectionCriteria(scType.all));
                        frm.ShowDialog();
                        UpdateList(id);
                        break;
                    }
                case 3:
                    {
                        frmItemGrid frm = new frmItemGrid(ObjListMode.show, info.atchobj, new SelectionCriteria(scType.all));
                        frm.ShowDialog();
                        UpdateList(id);
                        break;
                    }
                case 2:
                    { 
                        VoucherList.EditVoucher(info.atchobj, false, false, false, out _, out _);
                        UpdateList(id);
                        break;
                    }
            }
        }
        
        /// <summary>
        /// Both controls are hidden first, so a missing selection or a reminder without an
        /// attachment leaves them hidden.
        /// </summary>
        private void Reminders_aqValueChangedByUser()
        {
            lblAttach.Visible = false;
            cmdShowAttached.Visible = false;

            Guid id = Reminders.GetSelectedGuid();
            if (id == Guid.Empty)
                return;
            ReminderInfo info = OLManager.Reminders.Get(id);

            // Both an attached id and a nonzero type are required. A nonzero type other than 1, 2
            // or 3 shows the label and button still holding the texts they last had.
            if (info.atchobj == Guid.Empty || info.atchtype == 0)
                return;
            lblAttach.Visible = true;
            switch (info.atchtype)
            {
                case 1:
                    lblAttach.Text = "An account is attached to this reminder.";
                    break;
                case 3:
                    lblAttach.Text = "An item is attached to this reminder.";
                    break;
                case 2:
                    lblAttach.Text = "A voucher is attached to this reminder.";
                    break;
            }
            cmdShowAttached.Visible = true;
            switch (info.atchtype)
            {
                case 1:
                    cmdShowAttached.Text = "Show Attached Account.";
                    break;
                case 3:
                    cmdShowAttached.Text = "Show Attached Item.";
                    break;
                case 2:
                    cmdShowAttached.Text = "Show Attached Voucher.";
                    break;
            }
        }

        /// <summary>
        /// The `id` argument is ignored; editing uses the grid's current selection, just as the
        /// `b_edit` button does.
        /// </summary>
        private void Reminders_aqDoubleClick(object id)
        {
            ProcessButton("b_edit");
        }

        /// <summary>
        /// The setting is stored as soon as the user toggles it, not when the form closes.
        /// </summary>
        private void fldShowReminders_aqValueChangedByUser()
        {
            UserConfigManager.config.ShowReminders = fldShowReminders.Get();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Form initialization code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
        {
            this.fldListOpt = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
            this.fldFuture = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.lblAttach = new System.Windows.Forms.Label();
            this.cmdShowAttached = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.Reminders = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.fldShowReminders = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(912, 452);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldShowReminders);
            this.panCtrls.Controls.Add(this.label1);
            this.panCtrls.Controls.Add(this.Reminders);
            this.panCtrls.Controls.Add(this.cmdShowAttached);
            this.panCtrls.Controls.Add(this.lblAttach);
            this.panCtrls.Controls.Add(this.fldFuture);
            this.panCtrls.Controls.Add(this.fldListOpt);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(817, 444);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(825, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 381);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(825, 389);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldListOpt
            // 
            this.fldListOpt.aqButtons = "f_rem_asn|f_rem_cr|f_rem_cr_asn|r_all";
            this.fldListOpt.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldListOpt.aqStrID = null;
            this.fldListOpt.BackColor = System.Drawing.Color.Transparent;
            this.fldListOpt.Error = "";
            this.fldListOpt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldListOpt.LableAlignID = null;
            this.fldListOpt.Location = new System.Drawing.Point(65, 3);
            this.fldListOpt.Margin = new System.Windows.Forms.Padding(1);
            this.fldListOpt.Name = "fldListOpt";
            this.fldListOpt.Size = new System.Drawing.Size(479, 28);
            this.fldListOpt.TabIndex = 0;
            this.fldListOpt.TabStop = false;
            this.fldListOpt.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.OptionsChanged);
            // 
            // fldFuture
            // 
            this.fldFuture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fldFuture.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldFuture.aqStrID = "f_rem_show_fut";
            this.fldFuture.BackColor = System.Drawing.Color.Transparent;
            this.fldFuture.Error = "";
            this.fldFuture.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldFuture.LableAlignID = null;
            this.fldFuture.Location = new System.Drawing.Point(624, 3);
            this.fldFuture.Margin = new System.Windows.Forms.Padding(1);
            this.fldFuture.Name = "fldFuture";
            this.fldFuture.Size = new System.Drawing.Size(186, 29);
            this.fldFuture.TabIndex = 1;
            this.fldFuture.TabStop = false;
            this.fldFuture.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.OptionsChanged);
            // 
            // lblAttach
            // 
            this.lblAttach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAttach.BackColor = System.Drawing.Color.Transparent;
            this.lblAttach.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblAttach.Location = new System.Drawing.Point(331, 416);
            this.lblAttach.Name = "lblAttach";
            this.lblAttach.Size = new System.Drawing.Size(306, 15);
            this.lblAttach.TabIndex = 3;
            this.lblAttach.Text = "A voucher is attached to this reminder.";
            this.lblAttach.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAttach.Visible = false;
            // 
            // cmdShowAttached
            // 
            this.cmdShowAttached.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdShowAttached.aqStrID = "t_open";
            this.cmdShowAttached.BackColor = System.Drawing.Color.Transparent;
            this.cmdShowAttached.FlatAppearance.BorderSize = 0;
            this.cmdShowAttached.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdShowAttached.Location = new System.Drawing.Point(643, 412);
            this.cmdShowAttached.Name = "cmdShowAttached";
            this.cmdShowAttached.Size = new System.Drawing.Size(167, 23);
            this.cmdShowAttached.TabIndex = 4;
            this.cmdShowAttached.Text = "Open";
            this.cmdShowAttached.UseVisualStyleBackColor = true;
            this.cmdShowAttached.Visible = false;
            this.cmdShowAttached.Click += new System.EventHandler(this.cmdShowAttached_Click);
            // 
            // Reminders
            // 
            this.Reminders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Reminders.aqCusPaintWidht = 0;
            this.Reminders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Reminders.Enabled = false;
            this.Reminders.Location = new System.Drawing.Point(9, 68);
            this.Reminders.Name = "Reminders";
            this.Reminders.Size = new System.Drawing.Size(801, 338);
            this.Reminders.TabIndex = 2;
            this.Reminders.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.Reminders_aqValueChangedByUser);
            this.Reminders.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.Reminders_aqDoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(8, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "Show :";
            // 
            // fldShowReminders
            // 
            this.fldShowReminders.aqStrID = "t_show_rmnd";
            this.fldShowReminders.BackColor = System.Drawing.Color.Transparent;
            this.fldShowReminders.Error = "";
            this.fldShowReminders.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldShowReminders.LableAlignID = null;
            this.fldShowReminders.Location = new System.Drawing.Point(11, 32);
            this.fldShowReminders.Margin = new System.Windows.Forms.Padding(0);
            this.fldShowReminders.Name = "fldShowReminders";
            this.fldShowReminders.Size = new System.Drawing.Size(298, 29);
            this.fldShowReminders.TabIndex = 6;
            this.fldShowReminders.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldShowReminders_aqValueChangedByUser);
            // 
            // frmRemindersList
            // 
            this.aqButtons = "b_close||b_add|b_edit";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(912, 491);
            this.ControlBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frmRemindersList";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
