/*
 * Lets the user adjust the entered tax amount of each TaxEntry in a grid. TaxEditData wraps the
 * caller's list (the same object, not a copy) and supplies the rows, and the grid shows every
 * amount as an absolute value. Edits to the fourth column come back through grid_aqSetData and set
 * result_TaxesEdited. The "t_use_comp_tax" button copies each computed amount over the entered
 * amount and closes the dialog. Changes are made on the caller's own entries.
 */
using System;
using System.Collections.Generic;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.VouEdit
{
	public partial class frmEditTaxes : af
	{
		List<TaxEntry> taxes;
		public bool result_TaxesEdited;
		TaxEditData data;
		bool negateAmounts;

		public frmEditTaxes(List<TaxEntry> taxes, bool negateAmounts)
		{
			this.taxes = taxes;
			this.negateAmounts = negateAmounts;
			this.data = new TaxEditData(taxes);

			result_TaxesEdited = false;

			InitializeComponent();
		}

		private bool grid_aqSetData(int row, int col, object val)
		{
			switch( col ) {
				case 3:
					if( data.taxes[row].enteredTaxAmt != (decimal)val ) {
						data.taxes[row].enteredTaxAmt = (decimal)val;
						// The grid shows absolute values, so with negateAmounts set a typed 50 is
						// stored as -50.
						if( negateAmounts )
							data.taxes[row].enteredTaxAmt = 0 - data.taxes[row].enteredTaxAmt;
						result_TaxesEdited = true;
					}
					break;
			}

			return true;
		}

		protected override bool CanCancel()
		{
			// Cancelling goes ahead only when the "y_cancel" message box returns 0.
			return MsgBox.Show( "y_cancel" ) == 0;
		}

		public override bool PrepareToReadDate()
		{
			// The grid's own check must pass before the base pre-accept step runs.
			if( !grid.CanAccept() )
				return false;
			return base.PreAcceptData();
		}

		private void frmEditTaxes_Load(object sender, EventArgs e)
		{
			// The grid is bound here because it only exists after InitializeComponent has run in
			// the constructor.
			grid.Init( data );
		}

		#region Button Processing

		public override void ProcessButton( string btn )
		{
			switch( btn ) {
				case "t_use_comp_tax":
					// This overwrites every row, including rows the user has already edited, and
					// then accepts the dialog at once.
					foreach( TaxEntry taxEntry in data.taxes )
						taxEntry.enteredTaxAmt = taxEntry.computedTaxAmt;
					result_TaxesEdited = true;
					AcceptDialog();
					break;
				default:
					base.ProcessButton( btn );
					break;
			}
		}

		#endregion
	}

	public class TaxEditData : IGridData
	{
		public List<TaxEntry> taxes;

		public
		void
		SetLlc( List<LccDef> lcc )
		{
		}

		public TaxEditData( List<TaxEntry> taxes )
		{
			this.taxes = taxes;
		}

		#region IGridData Members

		public int GetVisibleCount()
		{
			return taxes.Count;
		}

		public string GetRowError( int row )
		{
			return null;
		}

		public object[] GetRowErrorArgs( int row )
		{
			return null;
		}

		public string GetRowWarning( int row )
		{
			return null;
		}

		public object[] GetRowWarningArgs( int row )
		{
			return null;
		}

		/// <summary>
		/// Column indices 0 to 3 must match GetCellData and grid_aqSetData, and only column 3 can
		/// be edited.
		/// </summary>
		static List<GridColumn> cols = new List<GridColumn> {
		  new GridColumn { Title="t_tax_acc", type=ColumnType.CT_STRING, Width=140, StringLength=60 },
		  new GridColumn { Title="t_ases_val", type=ColumnType.CT_UAMT, Width=120, StringLength=60 },
		  new GridColumn { Title="t_tax_amt_comp", type=ColumnType.CT_UAMT, Width=120, StringLength=60 },
		  new GridColumn { Title="t_tax_amt", type=ColumnType.CT_UAMT, Width=120, StringLength=60, IsEditable=true },
		};
		public List<GridColumn> GetColumns()
		{
			return cols;
		}

		public object GetCellData( int row, int col )
		{
			switch( col ) {
				case 0:
					return taxes[row].accInfo.name;
				case 1:
					// A stored -12.50 is shown as 12.50.
					return taxes[row].asesAmt.abs();
				case 2:
					return taxes[row].computedTaxAmt.abs();
				case 3:
					return taxes[row].enteredTaxAmt.abs();
				default:
					return "";
			}
		}

		public object GetFooterData( int row, int col )
		{
			return null;
		}

		public int GetCellAttrib( int row, int col )
		{
			return 0;
		}

		public int Find( object id )
		{
			// The key is the row index, so an id that is not a boxed int throws
			// InvalidCastException.
			return ( int )id;
		}

		public object GetKey( int index )
		{
			return index;
		}

		/// <summary>
		/// Does nothing, so rows keep list order and their keys stay equal to their indices.
		/// </summary>
		public void Sort( int[] sortCol, bool[] isDescending )
		{
		}

		public void Sort( GARTEVEX.Core.Common.ComboSearchCondition sc, int[] sortCol, bool[] isDescending )
		{
			this.Sort( sortCol, isDescending );
		}

		#endregion
	}
}
