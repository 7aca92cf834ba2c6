using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Gartevex.LorroVik.Engine.Controls;
namespace Gartevex.LorroVik.Forms.User
{
  partial class frmFeatureAccess
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.MainPanel = new System.Windows.Forms.Panel();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.acLabel5 = new Gartevex.LorroVik.Engine.Controls.acLabel();
      this.acLabel4 = new Gartevex.LorroVik.Engine.Controls.acLabel();
      this.acLabel3 = new Gartevex.LorroVik.Engine.Controls.acLabel();
      this.acLabel2 = new Gartevex.LorroVik.Engine.Controls.acLabel();
      this.acLabel1 = new Gartevex.LorroVik.Engine.Controls.acLabel();
      this.uaGodownDel = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaItemDel = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaiGrpDel = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaGodownEdit = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaItemEdit = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaGrpDel = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaiGrpEdit = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaGodownAdd = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaItemAdd = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaGrpEdit = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaiGrpAdd = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaRegNoDel = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaGrpAdd = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaRegNoEdit = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaRegNoAdd = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaHdrFtr = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaVPrnFmt = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaScripts = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaCusVou = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaVNumSer = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaCusFld = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaApplyTaxCalc = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaTaxCalc = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaLockData = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaStockInHand = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaBrPrint = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaBrCSVExp = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaStockCheck = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.ucBcPrint = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.ucBcDef = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaImpStat = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaPriceList = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaCreateYear = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaChangeYear = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaModifyCompany = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.label5 = new System.Windows.Forms.Label();
      this.uaImpAcc = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.uaImpItem = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
      this.panExHelp.SuspendLayout();
      this.panCtrls.SuspendLayout();
      this.MainPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // panExHelp
      // 
      this.panExHelp.Location = new System.Drawing.Point(0, 39);
      this.panExHelp.Size = new System.Drawing.Size(691, 460);
      // 
      // panCtrls
      // 
      this.panCtrls.Controls.Add(this.MainPanel);
      this.panCtrls.Location = new System.Drawing.Point(4, 4);
      this.panCtrls.Size = new System.Drawing.Size(596, 452);
      // 
      // panButtons
      // 
      this.panButtons.Location = new System.Drawing.Point(604, 4);
      this.panButtons.Size = new System.Drawing.Size(83, 452);
      // 
      // MainPanel
      // 
      this.MainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.MainPanel.AutoScroll = true;
      this.MainPanel.BackColor = System.Drawing.Color.Transparent;
      this.MainPanel.Controls.Add(this.label4);
      this.MainPanel.Controls.Add(this.label5);
      this.MainPanel.Controls.Add(this.label3);
      this.MainPanel.Controls.Add(this.label2);
      this.MainPanel.Controls.Add(this.label1);
      this.MainPanel.Controls.Add(this.acLabel5);
      this.MainPanel.Controls.Add(this.acLabel4);
      this.MainPanel.Controls.Add(this.acLabel3);
      this.MainPanel.Controls.Add(this.acLabel2);
      this.MainPanel.Controls.Add(this.acLabel1);
      this.MainPanel.Controls.Add(this.uaGodownDel);
      this.MainPanel.Controls.Add(this.uaItemDel);
      this.MainPanel.Controls.Add(this.uaiGrpDel);
      this.MainPanel.Controls.Add(this.uaGodownEdit);
      this.MainPanel.Controls.Add(this.uaItemEdit);
      this.MainPanel.Controls.Add(this.uaGrpDel);
      this.MainPanel.Controls.Add(this.uaiGrpEdit);
      this.MainPanel.Controls.Add(this.uaGodownAdd);
      this.MainPanel.Controls.Add(this.uaItemAdd);
      this.MainPanel.Controls.Add(this.uaGrpEdit);
      this.MainPanel.Controls.Add(this.uaiGrpAdd);
      this.MainPanel.Controls.Add(this.uaRegNoDel);
      this.MainPanel.Controls.Add(this.uaGrpAdd);
      this.MainPanel.Controls.Add(this.uaRegNoEdit);
      this.MainPanel.Controls.Add(this.uaRegNoAdd);
      this.MainPanel.Controls.Add(this.uaImpItem);
      this.MainPanel.Controls.Add(this.uaImpAcc);
      this.MainPanel.Controls.Add(this.uaHdrFtr);
      this.MainPanel.Controls.Add(this.uaVPrnFmt);
      this.MainPanel.Controls.Add(this.uaScripts);
      this.MainPanel.Controls.Add(this.uaCusVou);
      this.MainPanel.Controls.Add(this.uaVNumSer);
      this.MainPanel.Controls.Add(this.uaCusFld);
      this.MainPanel.Controls.Add(this.uaApplyTaxCalc);
      this.MainPanel.Controls.Add(this.uaTaxCalc);
      this.MainPanel.Controls.Add(this.uaLockData);
      this.MainPanel.Controls.Add(this.uaStockInHand);
      this.MainPanel.Controls.Add(this.uaBrPrint);
      this.MainPanel.Controls.Add(this.uaBrCSVExp);
      this.MainPanel.Controls.Add(this.uaStockCheck);
      this.MainPanel.Controls.Add(this.ucBcPrint);
      this.MainPanel.Controls.Add(this.ucBcDef);
      this.MainPanel.Controls.Add(this.uaImpStat);
      this.MainPanel.Controls.Add(this.uaPriceList);
      this.MainPanel.Controls.Add(this.uaCreateYear);
      this.MainPanel.Controls.Add(this.uaChangeYear);
      this.MainPanel.Controls.Add(this.uaModifyCompany);
      this.MainPanel.Location = new System.Drawing.Point(0, 0);
      this.MainPanel.Name = "MainPanel";
      this.MainPanel.Size = new System.Drawing.Size(594, 452);
      this.MainPanel.TabIndex = 0;
      // 
      // label4
      // 
      this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.label4.BackColor = System.Drawing.Color.Silver;
      this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label4.Location = new System.Drawing.Point(3, 415);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(506, 23);
      this.label4.TabIndex = 108;
      this.label4.Text = "Other Features";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label3
      // 
      this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.label3.BackColor = System.Drawing.Color.Silver;
      this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label3.Location = new System.Drawing.Point(2, 317);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(506, 23);
      this.label3.TabIndex = 108;
      this.label3.Text = "Reports";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label2
      // 
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.label2.BackColor = System.Drawing.Color.Silver;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(2, 177);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(506, 23);
      this.label2.TabIndex = 108;
      this.label2.Text = "Masters";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.label1.BackColor = System.Drawing.Color.Silver;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(2, 10);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(506, 23);
      this.label1.TabIndex = 108;
      this.label1.Text = "Company";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // acLabel5
      // 
      this.acLabel5.aqStrID = "t_mng_reg_num";
      this.acLabel5.AutoSize = true;
      this.acLabel5.Location = new System.Drawing.Point(21, 70);
      this.acLabel5.Name = "acLabel5";
      this.acLabel5.Size = new System.Drawing.Size(150, 13);
      this.acLabel5.TabIndex = 2;
      this.acLabel5.Text = "Manage Registration Numbers";
      // 
      // acLabel4
      // 
      this.acLabel4.aqStrID = "t_mng_gdn";
      this.acLabel4.AutoSize = true;
      this.acLabel4.Location = new System.Drawing.Point(21, 272);
      this.acLabel4.Name = "acLabel4";
      this.acLabel4.Size = new System.Drawing.Size(89, 13);
      this.acLabel4.TabIndex = 2;
      this.acLabel4.Text = "Manage Godown";
      // 
      // acLabel3
      // 
      this.acLabel3.aqStrID = "t_mng_item";
      this.acLabel3.AutoSize = true;
      this.acLabel3.Location = new System.Drawing.Point(21, 253);
      this.acLabel3.Name = "acLabel3";
      this.acLabel3.Size = new System.Drawing.Size(74, 13);
      this.acLabel3.TabIndex = 2;
      this.acLabel3.Text = "Manage Items";
      // 
      // acLabel2
      // 
      this.acLabel2.aqStrID = "t_mng_item_grp";
      this.acLabel2.AutoSize = true;
      this.acLabel2.Location = new System.Drawing.Point(21, 234);
      this.acLabel2.Name = "acLabel2";
      this.acLabel2.Size = new System.Drawing.Size(106, 13);
      this.acLabel2.TabIndex = 2;
      this.acLabel2.Text = "Manage Item Groups";
      // 
      // acLabel1
      // 
      this.acLabel1.aqStrID = "t_mng_led_grp";
      this.acLabel1.AutoSize = true;
      this.acLabel1.Location = new System.Drawing.Point(21, 215);
      this.acLabel1.Name = "acLabel1";
      this.acLabel1.Size = new System.Drawing.Size(119, 13);
      this.acLabel1.TabIndex = 2;
      this.acLabel1.Text = "Manage Ledger Groups";
      // 
      // uaGodownDel
      // 
      this.uaGodownDel.aqStrID = "b_del";
      this.uaGodownDel.AutoSize = true;
      this.uaGodownDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaGodownDel.Location = new System.Drawing.Point(350, 270);
      this.uaGodownDel.Name = "uaGodownDel";
      this.uaGodownDel.Size = new System.Drawing.Size(54, 17);
      this.uaGodownDel.TabIndex = 0;
      this.uaGodownDel.Tag = "GodownDel";
      this.uaGodownDel.Text = "Delete";
      this.uaGodownDel.UseVisualStyleBackColor = true;
      // 
      // uaItemDel
      // 
      this.uaItemDel.aqStrID = "b_del";
      this.uaItemDel.AutoSize = true;
      this.uaItemDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaItemDel.Location = new System.Drawing.Point(350, 251);
      this.uaItemDel.Name = "uaItemDel";
      this.uaItemDel.Size = new System.Drawing.Size(54, 17);
      this.uaItemDel.TabIndex = 0;
      this.uaItemDel.Tag = "ItemDel";
      this.uaItemDel.Text = "Delete";
      this.uaItemDel.UseVisualStyleBackColor = true;
      // 
      // uaiGrpDel
      // 
      this.uaiGrpDel.aqStrID = "b_del";
      this.uaiGrpDel.AutoSize = true;
      this.uaiGrpDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaiGrpDel.Location = new System.Drawing.Point(350, 232);
      this.uaiGrpDel.Name = "uaiGrpDel";
      this.uaiGrpDel.Size = new System.Drawing.Size(54, 17);
      this.uaiGrpDel.TabIndex = 0;
      this.uaiGrpDel.Tag = "iGrpDel";
      this.uaiGrpDel.Text = "Delete";
      this.uaiGrpDel.UseVisualStyleBackColor = true;
      // 
      // uaGodownEdit
      // 
      this.uaGodownEdit.aqStrID = "b_edit";
      this.uaGodownEdit.AutoSize = true;
      this.uaGodownEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaGodownEdit.Location = new System.Drawing.Point(273, 270);
      this.uaGodownEdit.Name = "uaGodownEdit";
      this.uaGodownEdit.Size = new System.Drawing.Size(41, 17);
      this.uaGodownEdit.TabIndex = 0;
      this.uaGodownEdit.Tag = "GodownEdit";
      this.uaGodownEdit.Text = "Edit";
      this.uaGodownEdit.UseVisualStyleBackColor = true;
      // 
      // uaItemEdit
      // 
      this.uaItemEdit.aqStrID = "b_edit";
      this.uaItemEdit.AutoSize = true;
      this.uaItemEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaItemEdit.Location = new System.Drawing.Point(273, 251);
      this.uaItemEdit.Name = "uaItemEdit";
      this.uaItemEdit.Size = new System.Drawing.Size(41, 17);
      this.uaItemEdit.TabIndex = 0;
      this.uaItemEdit.Tag = "ItemEdit";
      this.uaItemEdit.Text = "Edit";
      this.uaItemEdit.UseVisualStyleBackColor = true;
      // 
      // uaGrpDel
      // 
      this.uaGrpDel.aqStrID = "b_del";
      this.uaGrpDel.AutoSize = true;
      this.uaGrpDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaGrpDel.Location = new System.Drawing.Point(350, 213);
      this.uaGrpDel.Name = "uaGrpDel";
      this.uaGrpDel.Size = new System.Drawing.Size(54, 17);
      this.uaGrpDel.TabIndex = 0;
      this.uaGrpDel.Tag = "GrpDel";
      this.uaGrpDel.Text = "Delete";
      this.uaGrpDel.UseVisualStyleBackColor = true;
      // 
      // uaiGrpEdit
      // 
      this.uaiGrpEdit.aqStrID = "b_edit";
      this.uaiGrpEdit.AutoSize = true;
      this.uaiGrpEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaiGrpEdit.Location = new System.Drawing.Point(273, 232);
      this.uaiGrpEdit.Name = "uaiGrpEdit";
      this.uaiGrpEdit.Size = new System.Drawing.Size(41, 17);
      this.uaiGrpEdit.TabIndex = 0;
      this.uaiGrpEdit.Tag = "iGrpEdit";
      this.uaiGrpEdit.Text = "Edit";
      this.uaiGrpEdit.UseVisualStyleBackColor = true;
      // 
      // uaGodownAdd
      // 
      this.uaGodownAdd.aqStrID = "b_add";
      this.uaGodownAdd.AutoSize = true;
      this.uaGodownAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaGodownAdd.Location = new System.Drawing.Point(200, 270);
      this.uaGodownAdd.Name = "uaGodownAdd";
      this.uaGodownAdd.Size = new System.Drawing.Size(42, 17);
      this.uaGodownAdd.TabIndex = 0;
      this.uaGodownAdd.Tag = "GodownAdd";
      this.uaGodownAdd.Text = "Add";
      this.uaGodownAdd.UseVisualStyleBackColor = true;
      // 
      // uaItemAdd
      // 
      this.uaItemAdd.aqStrID = "b_add";
      this.uaItemAdd.AutoSize = true;
      this.uaItemAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaItemAdd.Location = new System.Drawing.Point(200, 251);
      this.uaItemAdd.Name = "uaItemAdd";
      this.uaItemAdd.Size = new System.Drawing.Size(42, 17);
      this.uaItemAdd.TabIndex = 0;
      this.uaItemAdd.Tag = "ItemAdd";
      this.uaItemAdd.Text = "Add";
      this.uaItemAdd.UseVisualStyleBackColor = true;
      // 
      // uaGrpEdit
      // 
      this.uaGrpEdit.aqStrID = "b_edit";
      this.uaGrpEdit.AutoSize = true;
      this.uaGrpEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaGrpEdit.Location = new System.Drawing.Point(273, 213);
      this.uaGrpEdit.Name = "uaGrpEdit";
      this.uaGrpEdit.Size = new System.Drawing.Size(41, 17);
      this.uaGrpEdit.TabIndex = 0;
      this.uaGrpEdit.Tag = "GrpEdit";
      this.uaGrpEdit.Text = "Edit";
      this.uaGrpEdit.UseVisualStyleBackColor = true;
      // 
      // uaiGrpAdd
      // 
      this.uaiGrpAdd.aqStrID = "b_add";
      this.uaiGrpAdd.AutoSize = true;
      this.uaiGrpAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaiGrpAdd.Location = new System.Drawing.Point(200, 232);
      this.uaiGrpAdd.Name = "uaiGrpAdd";
      this.uaiGrpAdd.Size = new System.Drawing.Size(42, 17);
      this.uaiGrpAdd.TabIndex = 0;
      this.uaiGrpAdd.Tag = "iGrpAdd";
      this.uaiGrpAdd.Text = "Add";
      this.uaiGrpAdd.UseVisualStyleBackColor = true;
      // 
      // uaRegNoDel
      // 
      this.uaRegNoDel.aqStrID = "b_del";
      this.uaRegNoDel.AutoSize = true;
      this.uaRegNoDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaRegNoDel.Location = new System.Drawing.Point(350, 68);
      this.uaRegNoDel.Name = "uaRegNoDel";
      this.uaRegNoDel.Size = new System.Drawing.Size(54, 17);
      this.uaRegNoDel.TabIndex = 0;
      this.uaRegNoDel.Tag = "RegNoDel";
      this.uaRegNoDel.Text = "Delete";
      this.uaRegNoDel.UseVisualStyleBackColor = true;
      // 
      // uaGrpAdd
      // 
      this.uaGrpAdd.aqStrID = "b_add";
      this.uaGrpAdd.AutoSize = true;
      this.uaGrpAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaGrpAdd.Location = new System.Drawing.Point(200, 213);
      this.uaGrpAdd.Name = "uaGrpAdd";
      this.uaGrpAdd.Size = new System.Drawing.Size(42, 17);
      this.uaGrpAdd.TabIndex = 0;
      this.uaGrpAdd.Tag = "GrpAdd";
      this.uaGrpAdd.Text = "Add";
      this.uaGrpAdd.UseVisualStyleBackColor = true;
      // 
      // uaRegNoEdit
      // 
      this.uaRegNoEdit.aqStrID = "b_edit";
      this.uaRegNoEdit.AutoSize = true;
      this.uaRegNoEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaRegNoEdit.Location = new System.Drawing.Point(273, 68);
      this.uaRegNoEdit.Name = "uaRegNoEdit";
      this.uaRegNoEdit.Size = new System.Drawing.Size(41, 17);
      this.uaRegNoEdit.TabIndex = 0;
      this.uaRegNoEdit.Tag = "RegNoEdit";
      this.uaRegNoEdit.Text = "Edit";
      this.uaRegNoEdit.UseVisualStyleBackColor = true;
      // 
      // uaRegNoAdd
      // 
      this.uaRegNoAdd.aqStrID = "b_add";
      this.uaRegNoAdd.AutoSize = true;
      this.uaRegNoAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaRegNoAdd.Location = new System.Drawing.Point(200, 68);
      this.uaRegNoAdd.Name = "uaRegNoAdd";
      this.uaRegNoAdd.Size = new System.Drawing.Size(42, 17);
      this.uaRegNoAdd.TabIndex = 0;
      this.uaRegNoAdd.Tag = "RegNoAdd";
      this.uaRegNoAdd.Text = "Add";
      this.uaRegNoAdd.UseVisualStyleBackColor = true;
      // 
      // uaHdrFtr
      // 
      this.uaHdrFtr.aqStrID = "t_mng_hdr_ftr";
      this.uaHdrFtr.AutoSize = true;
      this.uaHdrFtr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaHdrFtr.Location = new System.Drawing.Point(24, 834);
      this.uaHdrFtr.Name = "uaHdrFtr";
      this.uaHdrFtr.Size = new System.Drawing.Size(237, 17);
      this.uaHdrFtr.TabIndex = 0;
      this.uaHdrFtr.Tag = "HdrFtr";
      this.uaHdrFtr.Text = "Manage Report Stationary (Header / Footers)";
      this.uaHdrFtr.UseVisualStyleBackColor = true;
      // 
      // uaVPrnFmt
      // 
      this.uaVPrnFmt.aqStrID = "t_mng_vouprn";
      this.uaVPrnFmt.AutoSize = true;
      this.uaVPrnFmt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaVPrnFmt.Location = new System.Drawing.Point(23, 811);
      this.uaVPrnFmt.Name = "uaVPrnFmt";
      this.uaVPrnFmt.Size = new System.Drawing.Size(183, 17);
      this.uaVPrnFmt.TabIndex = 0;
      this.uaVPrnFmt.Tag = "VPrnFmt";
      this.uaVPrnFmt.Text = "Manage Voucher Printing Formats";
      this.uaVPrnFmt.UseVisualStyleBackColor = true;
      // 
      // uaScripts
      // 
      this.uaScripts.aqStrID = "t_mng_scr";
      this.uaScripts.AutoSize = true;
      this.uaScripts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaScripts.Location = new System.Drawing.Point(23, 788);
      this.uaScripts.Name = "uaScripts";
      this.uaScripts.Size = new System.Drawing.Size(97, 17);
      this.uaScripts.TabIndex = 0;
      this.uaScripts.Tag = "Scripts";
      this.uaScripts.Text = "Manage Scripts";
      this.uaScripts.UseVisualStyleBackColor = true;
      // 
      // uaCusVou
      // 
      this.uaCusVou.aqStrID = "t_mng_cu_vou";
      this.uaCusVou.AutoSize = true;
      this.uaCusVou.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaCusVou.Location = new System.Drawing.Point(24, 765);
      this.uaCusVou.Name = "uaCusVou";
      this.uaCusVou.Size = new System.Drawing.Size(148, 17);
      this.uaCusVou.TabIndex = 0;
      this.uaCusVou.Tag = "CusVou";
      this.uaCusVou.Text = "Manage Custom Vouchers";
      this.uaCusVou.UseVisualStyleBackColor = true;
      // 
      // uaVNumSer
      // 
      this.uaVNumSer.aqStrID = "t_mng_vnum_ser";
      this.uaVNumSer.AutoSize = true;
      this.uaVNumSer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaVNumSer.Location = new System.Drawing.Point(24, 742);
      this.uaVNumSer.Name = "uaVNumSer";
      this.uaVNumSer.Size = new System.Drawing.Size(299, 17);
      this.uaVNumSer.TabIndex = 0;
      this.uaVNumSer.Tag = "VNumSer";
      this.uaVNumSer.Text = "Manage Voucher Numbering Series / Renumber Vouchers";
      this.uaVNumSer.UseVisualStyleBackColor = true;
      // 
      // uaCusFld
      // 
      this.uaCusFld.aqStrID = "mnu_cusfld";
      this.uaCusFld.AutoSize = true;
      this.uaCusFld.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaCusFld.Location = new System.Drawing.Point(24, 719);
      this.uaCusFld.Name = "uaCusFld";
      this.uaCusFld.Size = new System.Drawing.Size(130, 17);
      this.uaCusFld.TabIndex = 0;
      this.uaCusFld.Tag = "CusFld";
      this.uaCusFld.Text = "Manage Custom Fields";
      this.uaCusFld.UseVisualStyleBackColor = true;
      // 
      // uaApplyTaxCalc
      // 
      this.uaApplyTaxCalc.aqStrID = "t_apply_tax_calc";
      this.uaApplyTaxCalc.AutoSize = true;
      this.uaApplyTaxCalc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaApplyTaxCalc.Location = new System.Drawing.Point(23, 696);
      this.uaApplyTaxCalc.Name = "uaApplyTaxCalc";
      this.uaApplyTaxCalc.Size = new System.Drawing.Size(125, 17);
      this.uaApplyTaxCalc.TabIndex = 0;
      this.uaApplyTaxCalc.Tag = "ApplyTaxCalc";
      this.uaApplyTaxCalc.Text = "Apply Tax Calculation";
      this.uaApplyTaxCalc.UseVisualStyleBackColor = true;
      // 
      // uaTaxCalc
      // 
      this.uaTaxCalc.aqStrID = "t_mng_tax_calc";
      this.uaTaxCalc.AutoSize = true;
      this.uaTaxCalc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaTaxCalc.Location = new System.Drawing.Point(24, 673);
      this.uaTaxCalc.Name = "uaTaxCalc";
      this.uaTaxCalc.Size = new System.Drawing.Size(138, 17);
      this.uaTaxCalc.TabIndex = 0;
      this.uaTaxCalc.Tag = "TaxCalc";
      this.uaTaxCalc.Text = "Manage Tax Calculation";
      this.uaTaxCalc.UseVisualStyleBackColor = true;
      // 
      // uaLockData
      // 
      this.uaLockData.aqStrID = "t_lk_ulk_comp_data";
      this.uaLockData.AutoSize = true;
      this.uaLockData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaLockData.Location = new System.Drawing.Point(24, 134);
      this.uaLockData.Name = "uaLockData";
      this.uaLockData.Size = new System.Drawing.Size(165, 17);
      this.uaLockData.TabIndex = 0;
      this.uaLockData.Tag = "LockData";
      this.uaLockData.Text = "Lock / Unlock Company Data";
      this.uaLockData.UseVisualStyleBackColor = true;
      // 
      // uaStockInHand
      // 
      this.uaStockInHand.aqStrID = "mnu_dtStock";
      this.uaStockInHand.AutoSize = true;
      this.uaStockInHand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaStockInHand.Location = new System.Drawing.Point(23, 596);
      this.uaStockInHand.Name = "uaStockInHand";
      this.uaStockInHand.Size = new System.Drawing.Size(91, 17);
      this.uaStockInHand.TabIndex = 0;
      this.uaStockInHand.Tag = "StockInHand";
      this.uaStockInHand.Text = "Stock in Hand";
      this.uaStockInHand.UseVisualStyleBackColor = true;
      // 
      // uaBrPrint
      // 
      this.uaBrPrint.aqStrID = "t_prn";
      this.uaBrPrint.AutoSize = true;
      this.uaBrPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaBrPrint.Location = new System.Drawing.Point(23, 374);
      this.uaBrPrint.Name = "uaBrPrint";
      this.uaBrPrint.Size = new System.Drawing.Size(44, 17);
      this.uaBrPrint.TabIndex = 0;
      this.uaBrPrint.Tag = "BrPrint";
      this.uaBrPrint.Text = "Print";
      this.uaBrPrint.UseVisualStyleBackColor = true;
      // 
      // uaBrCSVExp
      // 
      this.uaBrCSVExp.aqStrID = "t_exp_csv";
      this.uaBrCSVExp.AutoSize = true;
      this.uaBrCSVExp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaBrCSVExp.Location = new System.Drawing.Point(23, 351);
      this.uaBrCSVExp.Name = "uaBrCSVExp";
      this.uaBrCSVExp.Size = new System.Drawing.Size(89, 17);
      this.uaBrCSVExp.TabIndex = 0;
      this.uaBrCSVExp.Tag = "BrCSVExp";
      this.uaBrCSVExp.Text = "Export to CSV";
      this.uaBrCSVExp.UseVisualStyleBackColor = true;
      // 
      // uaStockCheck
      // 
      this.uaStockCheck.aqStrID = "mnu_dtForceBal";
      this.uaStockCheck.AutoSize = true;
      this.uaStockCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaStockCheck.Location = new System.Drawing.Point(23, 575);
      this.uaStockCheck.Name = "uaStockCheck";
      this.uaStockCheck.Size = new System.Drawing.Size(85, 17);
      this.uaStockCheck.TabIndex = 0;
      this.uaStockCheck.Tag = "StockCheck";
      this.uaStockCheck.Text = "Stock Check";
      this.uaStockCheck.UseVisualStyleBackColor = true;
      // 
      // ucBcPrint
      // 
      this.ucBcPrint.aqStrID = "mnu_printbc";
      this.ucBcPrint.AutoSize = true;
      this.ucBcPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ucBcPrint.Location = new System.Drawing.Point(23, 501);
      this.ucBcPrint.Name = "ucBcPrint";
      this.ucBcPrint.Size = new System.Drawing.Size(128, 17);
      this.ucBcPrint.TabIndex = 0;
      this.ucBcPrint.Tag = "BcPrint";
      this.ucBcPrint.Text = "Print Barcode Stickers";
      this.ucBcPrint.UseVisualStyleBackColor = true;
      // 
      // ucBcDef
      // 
      this.ucBcDef.aqStrID = "mnu_bcdef";
      this.ucBcDef.AutoSize = true;
      this.ucBcDef.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ucBcDef.Location = new System.Drawing.Point(23, 478);
      this.ucBcDef.Name = "ucBcDef";
      this.ucBcDef.Size = new System.Drawing.Size(134, 17);
      this.ucBcDef.TabIndex = 0;
      this.ucBcDef.Tag = "BcDef";
      this.ucBcDef.Text = "Barcode Sticker Format";
      this.ucBcDef.UseVisualStyleBackColor = true;
      // 
      // uaImpStat
      // 
      this.uaImpStat.aqStrID = "mnu_impstat";
      this.uaImpStat.AutoSize = true;
      this.uaImpStat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaImpStat.Location = new System.Drawing.Point(23, 455);
      this.uaImpStat.Name = "uaImpStat";
      this.uaImpStat.Size = new System.Drawing.Size(136, 17);
      this.uaImpStat.TabIndex = 0;
      this.uaImpStat.Tag = "ImpStat";
      this.uaImpStat.Text = "Import Bank Statements";
      this.uaImpStat.UseVisualStyleBackColor = true;
      // 
      // uaPriceList
      // 
      this.uaPriceList.aqStrID = "t_mng_prlist";
      this.uaPriceList.AutoSize = true;
      this.uaPriceList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaPriceList.Location = new System.Drawing.Point(23, 619);
      this.uaPriceList.Name = "uaPriceList";
      this.uaPriceList.Size = new System.Drawing.Size(113, 17);
      this.uaPriceList.TabIndex = 0;
      this.uaPriceList.Tag = "PriceList";
      this.uaPriceList.Text = "Manage Price Lists";
      this.uaPriceList.UseVisualStyleBackColor = true;
      // 
      // uaCreateYear
      // 
      this.uaCreateYear.aqStrID = "t_crea_year";
      this.uaCreateYear.AutoSize = true;
      this.uaCreateYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaCreateYear.Location = new System.Drawing.Point(23, 111);
      this.uaCreateYear.Name = "uaCreateYear";
      this.uaCreateYear.Size = new System.Drawing.Size(136, 17);
      this.uaCreateYear.TabIndex = 0;
      this.uaCreateYear.Tag = "CreateYear";
      this.uaCreateYear.Text = "Create Accounting Year";
      this.uaCreateYear.UseVisualStyleBackColor = true;
      // 
      // uaChangeYear
      // 
      this.uaChangeYear.aqStrID = "t_chg_acc_yr";
      this.uaChangeYear.AutoSize = true;
      this.uaChangeYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaChangeYear.Location = new System.Drawing.Point(24, 89);
      this.uaChangeYear.Name = "uaChangeYear";
      this.uaChangeYear.Size = new System.Drawing.Size(142, 17);
      this.uaChangeYear.TabIndex = 0;
      this.uaChangeYear.Tag = "ChangeYear";
      this.uaChangeYear.Text = "Change Accounting Year";
      this.uaChangeYear.UseVisualStyleBackColor = true;
      // 
      // uaModifyCompany
      // 
      this.uaModifyCompany.aqStrID = "t_access_modify_comp";
      this.uaModifyCompany.AutoSize = true;
      this.uaModifyCompany.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaModifyCompany.Location = new System.Drawing.Point(24, 47);
      this.uaModifyCompany.Name = "uaModifyCompany";
      this.uaModifyCompany.Size = new System.Drawing.Size(286, 17);
      this.uaModifyCompany.TabIndex = 0;
      this.uaModifyCompany.Tag = "ModifyCompany";
      this.uaModifyCompany.Text = "Modify Company (Change company name, address etc.)";
      this.uaModifyCompany.UseVisualStyleBackColor = true;
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(550, 915);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(25, 38);
      this.label5.TabIndex = 109;
      // 
      // uaImpAcc
      // 
      this.uaImpAcc.aqStrID = "frmImpAcc";
      this.uaImpAcc.AutoSize = true;
      this.uaImpAcc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaImpAcc.Location = new System.Drawing.Point(23, 878);
      this.uaImpAcc.Name = "uaImpAcc";
      this.uaImpAcc.Size = new System.Drawing.Size(100, 17);
      this.uaImpAcc.TabIndex = 0;
      this.uaImpAcc.Tag = "impAcc";
      this.uaImpAcc.Text = "Import Accounts";
      this.uaImpAcc.UseVisualStyleBackColor = true;
      // 
      // uaImpItem
      // 
      this.uaImpItem.aqStrID = "frmImpItem";
      this.uaImpItem.AutoSize = true;
      this.uaImpItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.uaImpItem.Location = new System.Drawing.Point(24, 901);
      this.uaImpItem.Name = "uaImpItem";
      this.uaImpItem.Size = new System.Drawing.Size(80, 17);
      this.uaImpItem.TabIndex = 0;
      this.uaImpItem.Tag = "impItem";
      this.uaImpItem.Text = "Import Items";
      this.uaImpItem.UseVisualStyleBackColor = true;
      // 
      // frmFeatureAccess
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.aqButtons = "b_ok|b_cancel";
      this.ClientSize = new System.Drawing.Size(691, 499);
      this.ControlBox = false;
      this.Name = "frmFeatureAccess";
      this.panExHelp.ResumeLayout(false);
      this.panCtrls.ResumeLayout(false);
      this.MainPanel.ResumeLayout(false);
      this.MainPanel.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
    private GARTEVEX.Core.OLHelper.UserAccess ua;
    private Panel MainPanel;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaModifyCompany;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaRegNoDel;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaRegNoEdit;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaRegNoAdd;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaChangeYear;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaGrpDel;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaGrpEdit;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaGrpAdd;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaiGrpDel;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaiGrpEdit;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaiGrpAdd;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaGodownDel;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaItemDel;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaGodownEdit;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaItemEdit;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaGodownAdd;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaItemAdd;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaLockData;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaPriceList;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaTaxCalc;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaScripts;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaCusVou;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaVNumSer;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaCusFld;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaHdrFtr;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaVPrnFmt;
    private global::Gartevex.LorroVik.Engine.Controls.acLabel acLabel1;
    private global::Gartevex.LorroVik.Engine.Controls.acLabel acLabel5;
    private global::Gartevex.LorroVik.Engine.Controls.acLabel acLabel4;
    private global::Gartevex.LorroVik.Engine.Controls.acLabel acLabel3;
    private global::Gartevex.LorroVik.Engine.Controls.acLabel acLabel2;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaCreateYear;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaStockCheck;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaStockInHand;
    private Label label2;
    private Label label1;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaApplyTaxCalc;
    private Label label3;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaBrCSVExp;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaBrPrint;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaImpStat;
    private Label label4;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox ucBcPrint;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox ucBcDef;
    private Label label5;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaImpAcc;
    private global::Gartevex.LorroVik.Engine.Controls.acCheckBox uaImpItem;
  }
}
