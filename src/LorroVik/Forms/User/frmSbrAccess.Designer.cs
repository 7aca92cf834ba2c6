namespace Gartevex.LorroVik.Forms.User
{
  partial class frmSbrAccess
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSbrAccess));
      this.pfSML = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
      this.list = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
      this.panExHelp.SuspendLayout();
      this.panCtrls.SuspendLayout();
      this.SuspendLayout();
      // 
      // panExHelp
      // 
      this.panExHelp.Location = new System.Drawing.Point(0, 39);
      this.panExHelp.Size = new System.Drawing.Size(710, 485);
      // 
      // panCtrls
      // 
      this.panCtrls.Controls.Add(this.list);
      this.panCtrls.Controls.Add(this.pfSML);
      this.panCtrls.Location = new System.Drawing.Point(4, 4);
      this.panCtrls.Size = new System.Drawing.Size(615, 477);
      // 
      // panButtons
      // 
      this.panButtons.Location = new System.Drawing.Point(623, 4);
      this.panButtons.Size = new System.Drawing.Size(83, 477);
      // 
      // pfSML
      // 
      this.pfSML.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pfSML.aqStrID = "sml_ua_sbr";
      this.pfSML.BackColor = System.Drawing.Color.Transparent;
      this.pfSML.Location = new System.Drawing.Point(8, 365);
      this.pfSML.Name = "pfSML";
      this.pfSML.Size = new System.Drawing.Size(599, 104);
      this.pfSML.SMLText = resources.GetString("pfSML.SMLText");
      this.pfSML.TabIndex = 1;
      // 
      // list
      // 
      this.list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.list.aqEGType = Gartevex.LorroVik.Engine.Controls.acEditGrid.EGridType.edit;
      this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.list.Location = new System.Drawing.Point(8, 8);
      this.list.Name = "list";
      this.list.Size = new System.Drawing.Size(599, 351);
      this.list.TabIndex = 4;
      this.list.aqSetData += new Gartevex.LorroVik.Engine.Fields.CanSetEDData(this.list_aqSetData);
      // 
      // frmSbrAccess
      // 
      this.aqButtons = "b_ok|b_cancel";
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(710, 524);
      this.ControlBox = false;
      this.Name = "frmSbrAccess";
      this.Load += new System.EventHandler(this.frmSbrAccess_Load);
      this.panExHelp.ResumeLayout(false);
      this.panCtrls.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private Gartevex.LorroVik.Engine.PanelFields.pfSML pfSML;
    protected Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid list;
  }
}
