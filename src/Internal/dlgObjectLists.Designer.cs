using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Gartevex.Internal
{
    partial class dlgObjectLists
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
            this.list = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // list
            // 
            this.list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.list.FullRowSelect = true;
            this.list.Location = new System.Drawing.Point(12, 12);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(648, 389);
            this.list.TabIndex = 0;
            this.list.UseCompatibleStateImageBehavior = false;
            this.list.View = System.Windows.Forms.View.Details;
            this.list.DoubleClick += new System.EventHandler(this.list_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 192;
            // 
            // dlgObjectLists
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(663, 413);
            this.Controls.Add(this.list);
            this.Name = "dlgObjectLists";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Object Lists";
            this.Load += new System.EventHandler(this.dlgObjectLists_Load);
            this.ResumeLayout(false);

        }

        #endregion



    }

    #region Skin

    public class SkinLine
    {
        public bool CanEdit;

        public string name, type;

        public eiColor codef;

        public SkinLine(string l)
        {
            string[] vars;
            string s = l.Trim();
            CanEdit = false;
            try
            {
                if (s != "" && s[0] != ';')
                {
                    type = s.Substring(0, s.IndexOf(' '));
                    s = s.Substring(s.IndexOf(' ') + 1).Trim();
                    name = s.Substring(0, s.IndexOf(' '));
                    s = s.Substring(s.IndexOf(' ') + 1).Trim();
                    vars = s.Split('|');
                    switch (type)
                    {
                        case "c":
                            if (Gartevex.UI.other.UIUtils.aqcols.colors.ContainsKey(name))
                            {
                                codef = new eiColor(vars[0]);
                                if (!codef.hasError)
                                    CanEdit = true;
                            }
                            break;
                    }
                }
            }
            catch
            {
            }

        }

        internal void CreateControls(Gartevex.LorroVik.Engine.Panels.pVertStack editStack,
            Gartevex.Engine.GARTEVEXEvent onchange)
        {
            editStack.Controls.Clear();
            switch (type)
            {
                case "c":
                    if (codef.isConstColor)
                    {
                        ucSkinConstCol u = new ucSkinConstCol(codef, onchange);
                        editStack.Controls.Add(u);
                    }
                    else
                    {
                        ucSkinColOpr u = new ucSkinColOpr(codef, onchange);
                        editStack.Controls.Add(u);
                    }
                    break;

            }
        }

        public string GetText()
        {
            switch (type)
            {
                case "c":
                    return "c " + name + " " + codef.GetText();
            }
            return "";
        }
    }

    public class eiColor
    {
        public bool hasError = false;

        public bool isConstColor;
        public string colName;

        public int ccR, ccG, ccB;

        public bool oprR, oprG, oprB, oprH, oprS, oprL;
        public int oprRVal, oprGVal, oprBVal, oprHVal, oprSVal, oprLVal;

        public eiColor(string arg)
        {
            try
            {
                int i;
                if (arg[0] == '[')
                {
                    arg = arg.Substring(1, arg.Length - 2);
                    string[] args = arg.Split ('.');
                    ccR  = int.Parse (args[0]);
                    ccG = int.Parse(args[1]);
                    ccB = int.Parse(args[2]);
                    isConstColor = true;
                }
                else
                {
                    string[] args = arg.Split(';');
                    colName = args[0];
                    for (i = 1; i < args.Length; i++)
                    {
                        switch (args[i].ToUpper()[0])
                        {
                            case 'R':
                            case 'G':
                            case 'B':
                            case 'H':
                            case 'S':
                            case 'L':
                                if (args[i][1] != '%')
                                {
                                    hasError = true;
                                    break;
                                }
                                switch (args[i].ToUpper()[0])
                                {
                                    case 'R': oprR = true; oprRVal = int.Parse(args[i].Substring(2).Trim()); break;
                                    case 'G': oprG = true; oprGVal = int.Parse(args[i].Substring(2).Trim()); break;
                                    case 'B': oprB = true; oprBVal = int.Parse(args[i].Substring(2).Trim()); break;
                                    case 'H': oprH = true; oprHVal = int.Parse(args[i].Substring(2).Trim()); break;
                                    case 'S': oprS = true; oprSVal = int.Parse(args[i].Substring(2).Trim()); break;
                                    case 'L': oprL = true; oprLVal = int.Parse(args[i].Substring(2).Trim()); break;
                                }
                                break;
                            default:
                                hasError = true;
                                break;
                        }
                        if (hasError)
                            break;
                    }
                    isConstColor = false;
                }
            }
            catch
            {
                hasError = true;
            }
        }

        public string GetText()
        {
            if (isConstColor)
                return "[" + ccR + "." + ccG + "." + ccB + "]";
            else
            {
                string s = colName;
                if (oprR) s += ";r%" + oprRVal;
                if (oprG) s += ";g%" + oprGVal;
                if (oprB) s += ";b%" + oprBVal;
                if (oprH) s += ";h%" + oprHVal;
                if (oprS) s += ";s%" + oprSVal;
                if (oprL) s += ";l%" + oprLVal;
                return s;
            }
        }

    }
    #endregion

}
