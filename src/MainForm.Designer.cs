using Gartevex.LorroVik.PanelControls;
using Gartevex.POS;
using Gartevex.LorroVik.Engine.Panels;
namespace Gartevex
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuCompOpen = new System.Windows.Forms.MenuStrip();
            this.mENUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolBarBase = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.panMainForm = new System.Windows.Forms.Panel();
            this.HeartBit = new System.Windows.Forms.Timer(this.components);
            this.pcFirstScreen = new Gartevex.LorroVik.PanelControls.pcFirstScreen();
            this.panComp = new Gartevex.LorroVik.Engine.Panels.pFlipPanel();
            this.panPOS = new Gartevex.POS.ucPOS();
            this.panDB = new Gartevex.LorroVik.PanelControls.pcCompPan();
            this.tabBrowsers = new Gartevex.LorroVik.PanelControls.pBrPanel();
            this.menuCompOpen.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolBarBase.BottomToolStripPanel.SuspendLayout();
            this.toolBarBase.ContentPanel.SuspendLayout();
            this.toolBarBase.SuspendLayout();
            this.panMainForm.SuspendLayout();
            this.panComp.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuCompOpen
            // 
            this.menuCompOpen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mENUToolStripMenuItem});
            this.menuCompOpen.Location = new System.Drawing.Point(0, 0);
            this.menuCompOpen.Name = "menuCompOpen";
            this.menuCompOpen.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuCompOpen.Size = new System.Drawing.Size(900, 24);
            this.menuCompOpen.TabIndex = 2;
            this.menuCompOpen.Text = "menuStrip1";
            // 
            // mENUToolStripMenuItem
            // 
            this.mENUToolStripMenuItem.Name = "mENUToolStripMenuItem";
            this.mENUToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.mENUToolStripMenuItem.Text = "MENU";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolBarBase);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 510);
            this.panel1.TabIndex = 4;
            // 
            // toolBarBase
            // 
            // 
            // toolBarBase.BottomToolStripPanel
            // 
            this.toolBarBase.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            this.toolBarBase.BottomToolStripPanelVisible = false;
            // 
            // toolBarBase.ContentPanel
            // 
            this.toolBarBase.ContentPanel.Controls.Add(this.panMainForm);
            this.toolBarBase.ContentPanel.Size = new System.Drawing.Size(900, 485);
            this.toolBarBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBarBase.LeftToolStripPanelVisible = false;
            this.toolBarBase.Location = new System.Drawing.Point(0, 0);
            this.toolBarBase.Name = "toolBarBase";
            this.toolBarBase.RightToolStripPanelVisible = false;
            this.toolBarBase.Size = new System.Drawing.Size(900, 510);
            this.toolBarBase.TabIndex = 3;
            this.toolBarBase.Text = "toolStripContainer1";
            // 
            // toolBarBase.TopToolStripPanel
            // 
            this.toolBarBase.TopToolStripPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip1.Size = new System.Drawing.Size(202, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Visible = false;
            // 
            // panMainForm
            // 
            this.panMainForm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panMainForm.Controls.Add(this.pcFirstScreen);
            this.panMainForm.Controls.Add(this.panComp);
            this.panMainForm.Location = new System.Drawing.Point(0, 0);
            this.panMainForm.Name = "panMainForm";
            this.panMainForm.Size = new System.Drawing.Size(900, 485);
            this.panMainForm.TabIndex = 8;
            // 
            // HeartBit
            // 
            this.HeartBit.Enabled = true;
            this.HeartBit.Interval = 60000;
            this.HeartBit.Tick += new System.EventHandler(this.HeartBit_Tick);
            // 
            // pcFirstScreen
            // 
            this.pcFirstScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pcFirstScreen.BackColor = System.Drawing.Color.White;
            this.pcFirstScreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pcFirstScreen.Location = new System.Drawing.Point(12, 14);
            this.pcFirstScreen.Name = "pcFirstScreen";
            this.pcFirstScreen.Size = new System.Drawing.Size(231, 448);
            this.pcFirstScreen.TabIndex = 10;
            this.pcFirstScreen.Visible = false;
            // 
            // panComp
            // 
            this.panComp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panComp.Controls.Add(this.panPOS);
            this.panComp.Controls.Add(this.panDB);
            this.panComp.Controls.Add(this.tabBrowsers);
            this.panComp.Location = new System.Drawing.Point(270, 51);
            this.panComp.Name = "panComp";
            this.panComp.Size = new System.Drawing.Size(618, 411);
            this.panComp.TabIndex = 5;
            this.panComp.Visible = false;
            // 
            // panPOS
            // 
            this.panPOS.Location = new System.Drawing.Point(28, 252);
            this.panPOS.Name = "panPOS";
            this.panPOS.Size = new System.Drawing.Size(132, 110);
            this.panPOS.TabIndex = 6;
            this.panPOS.Closed += new GARTEVEX.Core.Common.EngineStateChangeEvent(this.panPOS_Closed);
            // 
            // panDB
            // 
            this.panDB.Location = new System.Drawing.Point(3, 3);
            this.panDB.Name = "panDB";
            this.panDB.Size = new System.Drawing.Size(132, 166);
            this.panDB.TabIndex = 5;
            // 
            // tabBrowsers
            // 
            this.tabBrowsers.Location = new System.Drawing.Point(215, 108);
            this.tabBrowsers.Name = "tabBrowsers";
            this.tabBrowsers.Size = new System.Drawing.Size(344, 238);
            this.tabBrowsers.TabIndex = 4;
            this.tabBrowsers.LastTabClosed += new Gartevex.LorroVik.PanelControls.LastTabClosed(this.tabBrowsers_LastTabClosed);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 534);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuCompOpen);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuCompOpen;
            this.Name = "MainForm";
            this.Text = "GARTEVEX - Accounting and Inventory Software";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.menuCompOpen.ResumeLayout(false);
            this.menuCompOpen.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.toolBarBase.BottomToolStripPanel.ResumeLayout(false);
            this.toolBarBase.BottomToolStripPanel.PerformLayout();
            this.toolBarBase.ContentPanel.ResumeLayout(false);
            this.toolBarBase.ResumeLayout(false);
            this.toolBarBase.PerformLayout();
            this.panMainForm.ResumeLayout(false);
            this.panComp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private pBrPanel tabBrowsers;
        private System.Windows.Forms.MenuStrip menuCompOpen;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem mENUToolStripMenuItem;

        private pFlipPanel panComp;
        private pcCompPan panDB;
        private System.Windows.Forms.ToolStripContainer toolBarBase;
        private System.Windows.Forms.Panel panel1;
        private pcFirstScreen pcFirstScreen;
        private System.Windows.Forms.Panel panMainForm;
        private System.Windows.Forms.Timer HeartBit;
        private ucPOS panPOS;
    }
}
