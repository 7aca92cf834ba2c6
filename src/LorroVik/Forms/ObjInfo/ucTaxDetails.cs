/*
 * Shows up to three dated tax rows in three stacked panels, each with a start-date label and a
 * rate label. ShowDetails accepts either a list of gstRatesInfo or a list of TaxCalcListEntry. It
 * reads the first three entries into two parallel string arrays, then shows one panel per entry
 * and hides the rest.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public partial class ucTaxDetails : UserControl
    {
        public ucTaxDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The argument is untyped. Null, an empty list, or any type other than the two handled
        /// lists leaves numRates at 0, which hides all three panels. Entries past the third are
        /// counted but never shown; for example, five rates show only panels 0 to 2.
        /// </summary>
        public void ShowDetails(object taxDetails)
        {
            int numRates = 0;
            // Slot i of fromDate and rateString feeds panel i. Both arrays start empty so unused
            // slots carry no text.
            string[] fromDate = new string[3] { "", "", "" };
            string[] rateString = new string[3] { "", "", "" };
           
            if (taxDetails == null)
            {
                numRates = 0;
            }
            else if (taxDetails is List<gstRatesInfo>)
            {
                List<gstRatesInfo> rateList = taxDetails as List<gstRatesInfo>;
                numRates = rateList.Count;

                if (numRates > 0)
                {
                    fromDate[0] = Util.DateToStringDisp(rateList[0].fromDate);
                    // For gstRatesInfo, the rate label shows whatever that type's ToString
                    // produces.
                    rateString[0] = rateList[0].ToString();
                    
                }

                if (numRates > 1)
                {
                    fromDate[1] = Util.DateToStringDisp(rateList[1].fromDate);
                    rateString[1] = rateList[1].ToString();
                }

                if (numRates > 2)
                {
                    fromDate[2] = Util.DateToStringDisp(rateList[2].fromDate);
                    rateString[2] = rateList[2].ToString();
                }

            }
            else if (taxDetails is List<TaxCalcListEntry>)
            {
                List<TaxCalcListEntry> rateList = taxDetails as List<TaxCalcListEntry>;
                numRates = rateList.Count;

                if (numRates > 0)
                {
                    fromDate[0] = Util.DateToStringDisp(rateList[0].startdate);
                    // For tax calculation entries, the label shows the tax group's name rather
                    // than a numeric rate.
                    rateString[0] = rateList[0].taxgrp.name;
                }

                if (numRates > 1)
                {
                    fromDate[1] = Util.DateToStringDisp(rateList[1].startdate);
                    rateString[1] = rateList[1].taxgrp.name;
                }

                if (numRates > 2)
                {
                    fromDate[2] = Util.DateToStringDisp(rateList[2].startdate);
                    rateString[2] = rateList[2].taxgrp.name;
                }
            }

            // Returning early only changes visibility, so the labels keep whatever text they had
            // before.
            if (numRates == 0)
            {
                panRate0.Visible = false;
                panRate1.Visible = false;
                panRate2.Visible = false;
                return;
                
            }

            // Panel i is shown only when at least i+1 entries exist. For example, numRates 2 shows
            // panels 0 and 1 and hides panel 2.
            if (numRates > 0)
            {
                panRate0.Visible = true;
                lblGstDate0.Text = fromDate[0];
                lblGstRate0.Text = rateString[0];
                
            }
            else
            {
                panRate0.Visible = false;
            }

            if (numRates > 1)
            {
                panRate1.Visible = true;
                lblGstDate1.Text = fromDate[1];
                lblGstRate1.Text = rateString[1];
            }
            else
            {
                panRate1.Visible = false;
            }

            if (numRates > 2)
            {
                panRate2.Visible = true;
                lblGstDate2.Text = fromDate[2];
                lblGstRate2.Text = rateString[2];
            }
            else
                panRate2.Visible = false;
        }
    }
}
