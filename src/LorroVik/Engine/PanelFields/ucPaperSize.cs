/*
 * A paper-size picker: a combo box of Util.pagesizes entries, portrait and landscape radio
 * buttons, and width and height fields in inches, exchanging sizes with the caller in 1/300 inch.
 * Set fills the list and matches the given size against each entry in either orientation, falling
 * back to the last entry. It then runs the selection handler once with the guard cleared. That
 * handler enables the fields only for the last entry; otherwise it writes the entry's dimensions
 * into them, swapped for landscape. User-driven changes end by raising aqValueChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Runtime.CompilerServices;




using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Controls;


namespace Gartevex.LorroVik.Engine.PanelFields
{
public class ucPaperSize:UserControl
	{
	/// <summary>
	/// Backing delegate for aqValueChanged.
	/// </summary>
	private ValueChanged eh;

	public event ValueChanged aqValueChanged
		{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
			{
			eh += value;
			}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
			{
			eh -= value;
			}
		}

	#region private fields
	/// <summary>
	/// True while Set writes controls, so the handlers it triggers neither recompute the fields nor
	/// raise aqValueChanged.
	/// </summary>
	private bool isSettingControls;
	#endregion private fields

	private IContainer components;
	private ComboBox cmbPaperSize;
	private RadioButton radLandscape;
	private RadioButton radPortrait;
	private AqUAmt fldWidth;
	private AqUAmt fldHeight;
	private Label label1;
	private Label label2;
	private acGroupBox acGroupBox1;

	public ucPaperSize()
		{
		InitializeComponent();
		}

	internal void Set(int width, int height) // width, height are in 1/300 of an inch
		{
		isSettingControls = true;


		// first fill cmbPaperSize
		cmbPaperSize.Items.Clear();
		for (int i=0; i<Util.pagesizes.Length; i++)
			cmbPaperSize.Items.Add(Util.pagesizes[i].name);

		// now set cmbPaperSize & radPortrait/radLandscape
		for (int i=0; i<Util.pagesizes.Length; i++)
			{
			// An exact match selects portrait, and a swapped match selects landscape: an entry
			// stored as 2550 by 3300 matches Set(3300, 2550) as landscape.
			if (Util.pagesizes[i].width == width && Util.pagesizes[i].height == height)
				{
				cmbPaperSize.SelectedIndex = i;
				radPortrait.Checked = true;
				break;
				}
			else if (Util.pagesizes[i].width == height && Util.pagesizes[i].height == width)
				{
				cmbPaperSize.SelectedIndex = i;
				radLandscape.Checked = true;
				break;
				}
			}
		// set fldWidth & fldHeight
		this.fldWidth.Set(width / 300M);
		// Example: 3300 / 300M gives 11 inches.
		this.fldHeight.Set(height / 300M);

		// No entry matched in either orientation.
		if (cmbPaperSize.SelectedIndex == -1)
			cmbPaperSize.SelectedIndex = Util.pagesizes.Length - 1; // index of Custom

		isSettingControls = false;
		// Runs with the guard cleared so the radio enablement, the fields and aqValueChanged
		// reflect the final selection.
		cmbPaperSize_SelectedIndexChanged(null, null);
		}

	internal Size Get() // returns width, height in 1/300 of an inch
		{
		// The cast truncates: 8.504 inches gives 2551.2, stored as 2551.
		return new Size((int)(this.fldWidth.Get() * 300), (int)(this.fldHeight.Get() * 300));
		}

	private void cmbPaperSize_SelectedIndexChanged(object sender, EventArgs e)
		{
		if (isSettingControls) return;

		int index = this.cmbPaperSize.SelectedIndex;
		if (index == -1)
			index = 0;

		if (index == Util.pagesizes.Length-1) // if size is Custom
			{
			// For the last entry, orientation is cleared and disabled, and the user types width
			// and height directly.
			this.radPortrait.Checked = false;
			this.radLandscape.Checked = false;
			this.radPortrait.Enabled = false;
			this.radLandscape.Enabled = false;
			this.fldWidth.Enabled = true;
			this.fldHeight.Enabled = true;
			}
		else
			{
			this.radPortrait.Enabled = true;
			this.radLandscape.Enabled = true;
			this.fldWidth.Enabled = false;
			this.fldHeight.Enabled = false;
			// For landscape, the entry's height becomes the width and its width becomes the
			// height.
			fldWidth.Set((this.radLandscape.Checked ? Util.pagesizes[index].height : Util.pagesizes[index].width) / 300M);
			fldHeight.Set((this.radLandscape.Checked ? Util.pagesizes[index].width : Util.pagesizes[index].height) / 300M);
			}

		// call callback function
		if (this.eh != null) eh();
		}

	/// <summary>
	/// Both radios' CheckedChanged come here, so one click can run the handler twice, once as one
	/// radio unchecks and once as the other checks.
	/// </summary>
	private void OrientationChanged(object sender, EventArgs e)
		{
		cmbPaperSize_SelectedIndexChanged(null, null);
		}

	private void fldWidth_aqValueChangedByUser()
		{
		if (isSettingControls) return;
		if (this.eh != null) eh();
		}

	private void fldHeight_aqValueChangedByUser()
		{
		if (isSettingControls) return;
		if (this.eh != null) eh();
		}

	protected override void Dispose(bool disposing)
		{
		if (disposing && components != null)
			components.Dispose();
		base.Dispose(disposing);
		}

	private void InitializeComponent()
		{
		this.acGroupBox1 = new acGroupBox();
		this.cmbPaperSize = new ComboBox();
		this.radLandscape = new RadioButton();
		this.label2 = new Label();
		this.radPortrait = new RadioButton();
		this.label1 = new Label();
		this.fldHeight = new AqUAmt();
		this.fldWidth = new AqUAmt();
		this.acGroupBox1.SuspendLayout();
		this.SuspendLayout();
		//
		// acGroupBox1
		//
		this.acGroupBox1.aqStrID = "t_pap_size";
		this.acGroupBox1.BackColor = Color.Transparent;
		this.acGroupBox1.Controls.Add(this.cmbPaperSize);
		this.acGroupBox1.Controls.Add(this.radLandscape);
		this.acGroupBox1.Controls.Add(this.label2);
		this.acGroupBox1.Controls.Add(this.radPortrait);
		this.acGroupBox1.Controls.Add(this.label1);
		this.acGroupBox1.Controls.Add(this.fldHeight);
		this.acGroupBox1.Controls.Add(this.fldWidth);
		this.acGroupBox1.Location = new Point(0, 0);
		this.acGroupBox1.Name = "acGroupBox1";
		this.acGroupBox1.Size = new Size(339, 109);
		this.acGroupBox1.TabIndex = 8;
		this.acGroupBox1.Text = "Paper Size";
		//
		// cmbPaperSize
		//
		this.cmbPaperSize.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cmbPaperSize.FlatStyle = FlatStyle.Flat;
		this.cmbPaperSize.FormattingEnabled = true;
		this.cmbPaperSize.Location = new Point(9, 29);
		this.cmbPaperSize.Name = "cmbPaperSize";
		this.cmbPaperSize.Size = new Size(141, 23);
		this.cmbPaperSize.TabIndex = 3;
		this.cmbPaperSize.SelectedIndexChanged += new EventHandler(this.cmbPaperSize_SelectedIndexChanged);
		//
		// radLandscape
		//
		this.radLandscape.AutoSize = true;
		this.radLandscape.FlatStyle = FlatStyle.Flat;
		this.radLandscape.Location = new Point(233, 30);
		this.radLandscape.Name = "radLandscape";
		this.radLandscape.Size = new Size(85, 19);
		this.radLandscape.TabIndex = 4;
		this.radLandscape.TabStop = true;
		this.radLandscape.Text = "Landscape";
		this.radLandscape.UseVisualStyleBackColor = true;
		this.radLandscape.CheckedChanged += new EventHandler(this.OrientationChanged);
		//
		// label2
		//
		this.label2.AutoSize = true;
		this.label2.Location = new Point(253, 80);
		this.label2.Name = "label2";
		this.label2.Size = new Size(51, 15);
		this.label2.TabIndex = 7;
		this.label2.Text = "(Inches)";
		//
		// radPortrait
		//
		this.radPortrait.AutoSize = true;
		this.radPortrait.FlatStyle = FlatStyle.Flat;
		this.radPortrait.Location = new Point(164, 30);
		this.radPortrait.Name = "radPortrait";
		this.radPortrait.Size = new Size(63, 19);
		this.radPortrait.TabIndex = 5;
		this.radPortrait.TabStop = true;
		this.radPortrait.Text = "Portrait";
		this.radPortrait.UseVisualStyleBackColor = true;
		this.radPortrait.CheckedChanged += new EventHandler(this.OrientationChanged);
		//
		// label1
		//
		this.label1.AutoSize = true;
		this.label1.Location = new Point(95, 80);
		this.label1.Name = "label1";
		this.label1.Size = new Size(51, 15);
		this.label1.TabIndex = 7;
		this.label1.Text = "(Inches)";
		//
		// fldHeight
		//
		this.fldHeight.aqLabelPos = LabelPos.Top;
		this.fldHeight.aqStrID = "t_height";
		this.fldHeight.BackColor = Color.Transparent;
		this.fldHeight.Error = "";
		this.fldHeight.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.fldHeight.LableAlignID = null;
		this.fldHeight.Location = new Point(164, 55);
		this.fldHeight.Margin = new Padding(0);
		this.fldHeight.Name = "fldHeight";
		this.fldHeight.Size = new Size(86, 50);
		this.fldHeight.TabIndex = 6;
		this.fldHeight.aqValueChangedByUser += new ValueChanged(this.fldHeight_aqValueChangedByUser);
		//
		// fldWidth
		//
		this.fldWidth.aqLabelPos = LabelPos.Top;
		this.fldWidth.aqStrID = "t_width";
		this.fldWidth.BackColor = Color.Transparent;
		this.fldWidth.Error = "";
		this.fldWidth.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.fldWidth.LableAlignID = null;
		this.fldWidth.Location = new Point(6, 55);
		this.fldWidth.Margin = new Padding(0);
		this.fldWidth.Name = "fldWidth";
		this.fldWidth.Size = new Size(86, 50);
		this.fldWidth.TabIndex = 6;
		this.fldWidth.aqValueChangedByUser += new ValueChanged(this.fldWidth_aqValueChangedByUser);
		//
		// ucPaperSize
		//
		this.AutoScaleDimensions = new SizeF(7F, 15F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Controls.Add(this.acGroupBox1);
		this.Font = new Font("Microsoft Sans Serif", 9F);
		this.Name = "ucPaperSize";
		this.Size = new Size(341, 112);
		this.acGroupBox1.ResumeLayout(false);
		this.acGroupBox1.PerformLayout();
		this.ResumeLayout(false);
		}
	}
}
