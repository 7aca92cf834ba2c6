/*
 * Holds a trading firm's books as two fixed data strings: a chart of accounts and one year of
 * vouchers that post between those accounts. Both strings use the same packing. Records are
 * separated by ';' and fields by ','. The last record has no trailing ';', so a split on ';'
 * yields no empty final entry. Voucher records refer to accounts by the exact name text used in
 * the account list, so renaming an account in one string needs the same change in the other.
 */
using System.Windows.Forms;

using GARTEVEX.Core.Common;

namespace Gartevex.Internal
{
    /// <summary>
    /// Static holder with no instance state. Both data fields are private, so their content can
    /// only be reached through code inside this class.
    /// </summary>
    static class DNPaperCreater
    {
        public static void Create()
        {
        }

        /// <summary>
        /// Chart of accounts, one record per account in the form name,opening balance,group. It has
        /// 20 records: four creditors, four debtors, two capital accounts, two sales accounts, two
        /// cost centres and single records for the bank, purchases and each expense. Every record
        /// opens at 0.0, so any balance comes only from the vouchers. Group text such as 'Expenses
        /// (Indirect)' holds spaces and parentheses but no comma, so each record splits into
        /// exactly three fields. No voucher refers to the two cost-centre records. The account
        /// 'Cash' appears in vouchers but has no record here.
        /// </summary>
        static string accList =
            "State Bank of India,0.0,Bank Accounts;" +
            "Mehta Capital,0.0,Capital Account;" +
            "Sale,0.0,Sales Account;" +
            "Purchase,0.0,Purchase Account;" +
            "Tea,0.0,Expenses (Indirect);" +
            "Rent,0.0,Expenses (Indirect);" +
            "Electricity,0.0,Expenses (Direct);" +
            "Transport,0.0,Expenses (Direct);" +
            "SK notebooks,0.0,Sundry Creditors;" +
            "Ganga Papers,0.0,Sundry Creditors;" +
            "White Paper,0.0,Sundry Creditors;" +
            "Lotus Stationers,0.0,Sundry Creditors;" +
            "Vidya Niketan School,0.0,Sundry Debtors;" +
            "ABC limited,0.0,Sundry Debtors;" +
            "Future Advertisers,0.0,Sundry Debtors;" +
            "Sunrise Publishers,0.0,Sundry Debtors;" +
            "Cash Sale,0.0,Sales Account;" +
            "Desai Capital,0.0,Capital Account;" +
            "Cost Center 1,0.0,Cost Center;" +
            "Cost Center 2,0.0,Cost Center";

       /// <summary>
       /// Voucher records in the form type,day,month,amount,first account,second account,narration,
       /// where type is one of Rcpt, Purc, Pymt, Sale or Ctra. Day and month carry no year. Months
       /// run 4 to 12 and then 1 to 3, so the data covers one April-to-March year; for example,
       /// 'Sale,28,2,3010.00' is the February cash sale. Amounts are written with two decimals and
       /// '.' as the decimal point. Each Ctra deposit narration contains a comma ('Cash deposited
       /// in bank,collected during April'), so those records split into eight fields, not seven.
       /// The two capital receipts add 2 × 150000.00 = 300000.00.
       /// </summary>
       static string vouList =
            "Rcpt,1,4,150000.00,Mehta Capital,State Bank of India,Capital brought in by Mr. Mehta;" +
            "Rcpt,1,4,150000.00,Desai Capital,State Bank of India,Capital brought in by Mr. Desai;" +
            "Purc,7,4,12000.00,Ganga Papers,Purchase,Material Purchased;" +
            "Purc,9,4,37000.00,SK notebooks,Purchase,Material Purchased;" +
            "Purc,10,4,24600.00,Lotus Stationers,Purchase,Material Purchased;" +
            "Purc,25,4,18000.00,White Paper,Purchase,Material Purchased;" +
            "Purc,11,5,4000.00,Ganga Papers,Purchase,Material Purchased;" +
            "Purc,18,5,13000.00,Ganga Papers,Purchase,Material Purchased;" +
            "Purc,27,5,17000.00,SK notebooks,Purchase,Material Purchased;" +
            "Purc,30,5,11600.00,SK notebooks,Purchase,Material Purchased;" +
            "Purc,9,6,48850.00,Lotus Stationers,Purchase,Material Purchased;" +
            "Purc,11,6,9000.00,Lotus Stationers,Purchase,Material Purchased;" +
            "Purc,16,6,2500.00,White Paper,Purchase,Material Purchased;" +
            "Purc,19,6,800.00,Lotus Stationers,Purchase,Material Purchased;" +
            "Purc,22,6,12700.00,Lotus Stationers,Purchase,Material Purchased;" +
            "Purc,28,6,6500.00,Ganga Papers,Purchase,Material Purchased;" +
            "Purc,6,7,7000.00,Ganga Papers,Purchase,Material Purchased;" +
            "Purc,14,7,12400.00,Lotus Stationers,Purchase,Material Purchased;" +
            "Purc,17,7,17000.00,SK notebooks,Purchase,Material Purchased;" +
            "Purc,22,7,9500.00,SK notebooks,Purchase,Material Purchased;" +
            "Purc,1,8,6300.00,SK notebooks,Purchase,Material Purchased;" +
            "Purc,17,8,4200.00,Ganga Papers,Purchase,Material Purchased;" +
            "Purc,21,8,960.00,Ganga Papers,Purchase,Material Purchased;" +
            "Purc,2,9,8000.00,White Paper,Purchase,Material Purchased;" +
            "Purc,25,9,6700.00,White Paper,Purchase,Material Purchased;" +
            "Purc,18,10,3700.00,Lotus Stationers,Purchase,Material Purchased;" +
            "Purc,29,10,5200.00,SK notebooks,Purchase,Material Purchased;" +
            "Purc,22,11,6200.00,White Paper,Purchase,Material Purchased;" +
            "Purc,27,11,9400.00,Ganga Papers,Purchase,Material Purchased;" +
            "Purc,2,1,11100.00,Ganga Papers,Purchase,Material Purchased;" +
            "Purc,26,1,4000.00,SK notebooks,Purchase,Material Purchased;" +
            "Purc,8,2,7400.00,SK notebooks,Purchase,Material Purchased;" +
            "Purc,17,2,12200.00,Lotus Stationers,Purchase,Material Purchased;" +
            "Purc,15,3,4500.00,Lotus Stationers,Purchase,Material Purchased;" +
            "Pymt,2,5,30000.00,State Bank of India,SK notebooks,Payment against purchase;" +
            "Pymt,3,5,10000.00,State Bank of India,Ganga Papers,Payment against purchase;" +
            "Pymt,5,5,15000.00,State Bank of India,White Paper,Payment against purchase;" +
            "Pymt,6,5,22000.00,State Bank of India,Lotus Stationers,Payment against purchase;" +
            "Pymt,9,6,30000.00,State Bank of India,SK notebooks,Payment against purchase;" +
            "Pymt,2,6,18000.00,State Bank of India,Ganga Papers,Payment against purchase;" +
            "Pymt,4,6,3000.00,State Bank of India,White Paper,Payment against purchase;" +
            "Pymt,7,6,2600.00,State Bank of India,Lotus Stationers,Payment against purchase;" +
            "Pymt,10,7,5000.00,State Bank of India,SK notebooks,Payment against purchase;" +
            "Pymt,2,7,7000.00,State Bank of India,Ganga Papers,Payment against purchase;" +
            "Pymt,7,7,2000.00,State Bank of India,White Paper,Payment against purchase;" +
            "Pymt,1,7,70000.00,State Bank of India,Lotus Stationers,Payment against purchase;" +
            "Pymt,5,8,25000.00,State Bank of India,SK notebooks,Payment against purchase;" +
            "Pymt,8,8,7000.00,State Bank of India,Ganga Papers,Payment against purchase;" +
            "Pymt,4,8,500.00,State Bank of India,White Paper,Payment against purchase;" +
            "Pymt,9,8,13000.00,State Bank of India,Lotus Stationers,Payment against purchase;" +
            "Pymt,10,9,8000.00,State Bank of India,SK notebooks,Payment against purchase;" +
            "Pymt,8,9,5000.00,State Bank of India,Ganga Papers,Payment against purchase;" +
            "Pymt,2,9,700.00,State Bank of India,Lotus Stationers,Payment against purchase;" +
            "Pymt,1,10,400.00,State Bank of India,SK notebooks,Payment against purchase;" +
            "Pymt,1,10,600.00,State Bank of India,Ganga Papers,Payment against purchase;" +
            "Pymt,9,10,14000.00,State Bank of India,White Paper,Payment against purchase;" +
            "Pymt,8,11,5000.00,State Bank of India,SK notebooks,Payment against purchase;" +
            "Pymt,2,11,700.00,State Bank of India,White Paper,Payment against purchase;" +
            "Pymt,6,11,3000.00,State Bank of India,Lotus Stationers,Payment against purchase;" +
            "Pymt,1,12,200.00,State Bank of India,SK notebooks,Payment against purchase;" +
            "Pymt,3,12,9000.00,State Bank of India,Ganga Papers,Payment against purchase;" +
            "Pymt,2,12,6000.00,State Bank of India,White Paper,Payment against purchase;" +
            "Pymt,1,12,750.00,State Bank of India,Lotus Stationers,Payment against purchase;" +
            "Pymt,4,2,4000.00,State Bank of India,SK notebooks,Payment against purchase;" +
            "Pymt,11,2,10000.00,State Bank of India,Ganga Papers,Payment against purchase;" +
            "Pymt,7,2,200.00,State Bank of India,White Paper,Payment against purchase;" +
            "Pymt,3,3,7000.00,State Bank of India,SK notebooks,Payment against purchase;" +
            "Pymt,3,3,1000.00,State Bank of India,Ganga Papers,Payment against purchase;" +
            "Pymt,3,3,12000.00,State Bank of India,Lotus Stationers,Payment against purchase;" +
            "Pymt,18,3,4000.00,State Bank of India,Lotus Stationers,Payment against purchase;" +
            "Sale,30,4,2150.00,Cash Sale,Cash,Cash Sale for April;" +
            "Sale,31,5,4990.00,Cash Sale,Cash,Cash Sale for May;" +
            "Sale,30,6,12580.00,Cash Sale,Cash,Cash Sale for June;" +
            "Sale,31,7,15420.00,Cash Sale,Cash,Cash Sale for July;" +
            "Sale,31,8,8700.00,Cash Sale,Cash,Cash Sale for August;" +
            "Sale,30,9,6200.00,Cash Sale,Cash,Cash Sale for September;" +
            "Sale,31,10,4880.00,Cash Sale,Cash,Cash Sale for October;" +
            "Sale,30,11,4310.00,Cash Sale,Cash,Cash Sale for November;" +
            "Sale,31,12,1930.00,Cash Sale,Cash,Cash Sale for December;" +
            "Sale,31,1,2800.00,Cash Sale,Cash,Cash Sale for January;" +
            "Sale,28,2,3010.00,Cash Sale,Cash,Cash Sale for February;" +
            "Sale,31,3,2300.00,Cash Sale,Cash,Cash Sale for March;" +
            "Sale,12,4,3000.00,Sale,Vidya Niketan School,Sale to V. N. S. for April;" +
            "Sale,12,5,3000.00,Sale,Vidya Niketan School,Sale to V. N. S. for May;" +
            "Sale,12,6,6200.00,Sale,Vidya Niketan School,Sale to V. N. S. for June;" +
            "Sale,12,7,9800.00,Sale,Vidya Niketan School,Sale to V. N. S. for July;" +
            "Sale,12,8,6300.00,Sale,Vidya Niketan School,Sale to V. N. S. for August;" +
            "Sale,12,9,3000.00,Sale,Vidya Niketan School,Sale to V. N. S. for September;" +
            "Sale,12,10,3000.00,Sale,Vidya Niketan School,Sale to V. N. S. for October;" +
            "Sale,12,11,3000.00,Sale,Vidya Niketan School,Sale to V. N. S. for November;" +
            "Sale,12,12,3000.00,Sale,Vidya Niketan School,Sale to V. N. S. for December;" +
            "Sale,12,1,3000.00,Sale,Vidya Niketan School,Sale to V. N. S. for January;" +
            "Sale,12,2,3000.00,Sale,Vidya Niketan School,Sale to V. N. S. for February;" +
            "Sale,12,3,3000.00,Sale,Vidya Niketan School,Sale to V. N. S. for March;" +
            "Rcpt,22,4,3000.00,Vidya Niketan School,State Bank of India,Received from V. N. S. for April;" +
            "Rcpt,22,5,3000.00,Vidya Niketan School,State Bank of India,Received from V. N. S. for May;" +
            "Rcpt,22,6,6200.00,Vidya Niketan School,State Bank of India,Received from V. N. S. for June;" +
            "Rcpt,24,7,9800.00,Vidya Niketan School,State Bank of India,Received from V. N. S. for July;" +
            "Rcpt,22,8,6300.00,Vidya Niketan School,State Bank of India,Received from V. N. S. for August;" +
            "Rcpt,23,9,3000.00,Vidya Niketan School,State Bank of India,Received from V. N. S. for September;" +
            "Rcpt,22,10,3000.00,Vidya Niketan School,State Bank of India,Received from V. N. S. for October;" +
            "Rcpt,22,11,3000.00,Vidya Niketan School,State Bank of India,Received from V. N. S. for November;" +
            "Rcpt,29,12,3000.00,Vidya Niketan School,State Bank of India,Received from V. N. S. for December;" +
            "Rcpt,22,1,3000.00,Vidya Niketan School,State Bank of India,Received from V. N. S. for January;" +
            "Rcpt,22,2,3000.00,Vidya Niketan School,State Bank of India,Received from V. N. S. for February;" +
            "Rcpt,23,3,3000.00,Vidya Niketan School,State Bank of India,Received from V. N. S. for March;" +
            "Sale,18,4,41800.00,Sale,Sunrise Publishers,Sale to Sunrise Publishers for April;" +
            "Sale,20,5,18900.00,Sale,Sunrise Publishers,Sale to Sunrise Publishers for May;" +
            "Sale,24,6,42000.00,Sale,Sunrise Publishers,Sale to Sunrise Publishers for June;" +
            "Sale,20,7,9800.00,Sale,Sunrise Publishers,Sale to Sunrise Publishers for July;" +
            "Sale,25,9,8700.00,Sale,Sunrise Publishers,Sale to Sunrise Publishers for September;" +
            "Sale,24,11,5890.00,Sale,Sunrise Publishers,Sale to Sunrise Publishers for November;" +
            "Sale,22,1,11800.00,Sale,Sunrise Publishers,Sale to Sunrise Publishers for January;" +
            "Sale,23,2,13200.00,Sale,Sunrise Publishers,Sale to Sunrise Publishers for February;" +
            "Rcpt,10,5,41800.00,Sunrise Publishers,State Bank of India,Received from Sunrise Publishers for April;" +
            "Rcpt,16,6,18900.00,Sunrise Publishers,State Bank of India,Received from Sunrise Publishers for May;" +
            "Rcpt,14,7,42000.00,Sunrise Publishers,State Bank of India,Received from Sunrise Publishers for June;" +
            "Rcpt,12,8,9800.00,Sunrise Publishers,State Bank of India,Received from Sunrise Publishers for July;" +
            "Rcpt,20,10,8700.00,Sunrise Publishers,State Bank of India,Received from Sunrise Publishers for September;" +
            "Rcpt,26,12,5890.00,Sunrise Publishers,State Bank of India,Received from Sunrise Publishers for November;" +
            "Rcpt,12,2,11800.00,Sunrise Publishers,State Bank of India,Received from Sunrise Publishers for January;" +
            "Rcpt,3,3,13200.00,Sunrise Publishers,State Bank of India,Received from Sunrise Publishers for February;" +
            "Sale,11,4,24800.00,Sale,ABC limited,Sale to ABC Ltd. for April;" +
            "Sale,20,5,12000.00,Sale,ABC limited,Sale to ABC Ltd. for May;" +
            "Sale,12,6,21200.00,Sale,ABC limited,Sale to ABC Ltd. for June;" +
            "Sale,29,7,11800.00,Sale,ABC limited,Sale to ABC Ltd. for July;" +
            "Sale,11,11,2890.00,Sale,ABC limited,Sale to ABC Ltd. for November;" +
            "Rcpt,10,5,24800.00,ABC limited,State Bank of India,Received from ABC Ltd. for April;" +
            "Rcpt,10,6,12000.00,ABC limited,State Bank of India,Received from ABC Ltd. for May;" +
            "Rcpt,9,7,21200.00,ABC limited,State Bank of India,Received from ABC Ltd. for June;" +
            "Rcpt,19,8,11800.00,ABC limited,State Bank of India,Received from ABC Ltd. for July;" +
            "Rcpt,3,1,2890.00,ABC limited,State Bank of India,Received from ABC Ltd. for November;" +
            "Sale,18,4,28930.00,Sale,Future Advertisers,Sale to Future advt. for April;" +
            "Sale,19,5,11500.00,Sale,Future Advertisers,Sale to Future advt. for May;" +
            "Sale,22,6,12200.00,Sale,Future Advertisers,Sale to Future advt. for June;" +
            "Sale,16,7,4800.00,Sale,Future Advertisers,Sale to Future advt. for July;" +
            "Sale,22,10,2010.00,Sale,Future Advertisers,Sale to Future advt. for October;" +
            "Sale,19,2,4800.00,Sale,Future Advertisers,Sale to Future advt. for February;" +
            "Sale,17,3,1300.00,Sale,Future Advertisers,Sale to Future advt. for March;" +
            "Rcpt,18,4,28930.00,Future Advertisers,State Bank of India,Received from Future advt. for April;" +
            "Rcpt,19,5,11500.00,Future Advertisers,State Bank of India,Received from Future advt. for May;" +
            "Rcpt,22,6,12200.00,Future Advertisers,State Bank of India,Received from Future advt. for June;" +
            "Rcpt,16,7,4800.00,Future Advertisers,State Bank of India,Received from Future advt. for July;" +
            "Rcpt,22,10,2010.00,Future Advertisers,State Bank of India,Received from Future advt. for October;" +
            "Rcpt,19,2,4800.00,Future Advertisers,State Bank of India,Received from Future advt. for February;" +
            "Pymt,30,4,210.00,Cash,Transport,Transport charges for Apr;" +
            "Pymt,31,5,520.00,Cash,Transport,Transport charges for May;" +
            "Pymt,30,6,900.00,Cash,Transport,Transport charges for Jun;" +
            "Pymt,31,7,1250.00,Cash,Transport,Transport charges for Jul;" +
            "Pymt,31,8,780.00,Cash,Transport,Transport charges for Aug;" +
            "Pymt,30,9,540.00,Cash,Transport,Transport charges for Sep;" +
            "Pymt,31,10,425.00,Cash,Transport,Transport charges for Oct;" +
            "Pymt,30,11,380.00,Cash,Transport,Transport charges for Nov;" +
            "Pymt,31,12,150.00,Cash,Transport,Transport charges for Dec;" +
            "Pymt,31,1,210.00,Cash,Transport,Transport charges for Jan;" +
            "Pymt,28,2,215.00,Cash,Transport,Transport charges for Feb;" +
            "Pymt,31,3,150.00,Cash,Transport,Transport charges for Mar;" +
            "Pymt,10,5,70.00,State Bank of India,Electricity,Electricity charges for Apr;" +
            "Pymt,10,6,72.00,State Bank of India,Electricity,Electricity charges for May;" +
            "Pymt,11,7,80.00,State Bank of India,Electricity,Electricity charges for Jun;" +
            "Pymt,12,8,82.00,State Bank of India,Electricity,Electricity charges for Jul;" +
            "Pymt,12,9,71.00,State Bank of India,Electricity,Electricity charges for Aug;" +
            "Pymt,11,10,65.00,State Bank of India,Electricity,Electricity charges for Sep;" +
            "Pymt,10,11,70.00,State Bank of India,Electricity,Electricity charges for Oct;" +
            "Pymt,12,12,80.00,State Bank of India,Electricity,Electricity charges for Nov;" +
            "Pymt,11,1,66.00,State Bank of India,Electricity,Electricity charges for Dec;" +
            "Pymt,12,2,79.00,State Bank of India,Electricity,Electricity charges for Jan;" +
            "Pymt,12,3,70.00,State Bank of India,Electricity,Electricity charges for Feb;" +
            "Ctra,1,4,1000.00,State Bank of India,Cash,Cash withdrawn for initial expenses;" +
            "Ctra,30,4,2000.00,Cash,State Bank of India,Cash deposited in bank,collected during April;" +
            "Ctra,31,5,4000.00,Cash,State Bank of India,Cash deposited in bank,collected during May;" +
            "Ctra,30,6,11000.00,Cash,State Bank of India,Cash deposited in bank,collected during June;" +
            "Ctra,31,7,14000.00,Cash,State Bank of India,Cash deposited in bank,collected during July;" +
            "Ctra,31,8,7000.00,Cash,State Bank of India,Cash deposited in bank,collected during August;" +
            "Ctra,30,9,5000.00,Cash,State Bank of India,Cash deposited in bank,collected during September;" +
            "Ctra,31,10,4000.00,Cash,State Bank of India,Cash deposited in bank,collected during October;" +
            "Ctra,30,11,3000.00,Cash,State Bank of India,Cash deposited in bank,collected during November;" +
            "Ctra,31,12,1000.00,Cash,State Bank of India,Cash deposited in bank,collected during December;" +
            "Ctra,31,1,2000.00,Cash,State Bank of India,Cash deposited in bank,collected during January;" +
            "Ctra,28,2,2000.00,Cash,State Bank of India,Cash deposited in bank,collected during February;" +
            "Ctra,31,3,2000.00,Cash,State Bank of India,Cash deposited in bank,collected during March;" +
            "Pymt,3,4,2000.00,State Bank of India,Rent,Rent paid for Apr;" +
            "Pymt,3,5,2000.00,State Bank of India,Rent,Rent paid for May;" +
            "Pymt,2,6,2000.00,State Bank of India,Rent,Rent paid for Jun;" +
            "Pymt,2,7,2000.00,State Bank of India,Rent,Rent paid for Jul;" +
            "Pymt,4,8,2000.00,State Bank of India,Rent,Rent paid for Aug;" +
            "Pymt,2,9,2000.00,State Bank of India,Rent,Rent paid for Sep;" +
            "Pymt,1,10,2000.00,State Bank of India,Rent,Rent paid for Oct;" +
            "Pymt,1,11,2000.00,State Bank of India,Rent,Rent paid for Nov;" +
            "Pymt,2,12,2000.00,State Bank of India,Rent,Rent paid for Dec;" +
            "Pymt,3,1,2000.00,State Bank of India,Rent,Rent paid for Jan;" +
            "Pymt,4,2,2000.00,State Bank of India,Rent,Rent paid for Feb;" +
            "Pymt,4,3,2000.00,State Bank of India,Rent,Rent paid for Mar;" +
            "Pymt,2,5,88.00,Cash,Tea,Tea Bill paid for May;" +
            "Pymt,6,6,90.00,Cash,Tea,Tea Bill paid for Jun;" +
            "Pymt,6,7,104.00,Cash,Tea,Tea Bill paid for Jul;" +
            "Pymt,3,8,156.00,Cash,Tea,Tea Bill paid for Aug;" +
            "Pymt,5,9,124.00,Cash,Tea,Tea Bill paid for Sep;" +
            "Pymt,1,10,120.00,Cash,Tea,Tea Bill paid for Oct;" +
            "Pymt,5,11,140.00,Cash,Tea,Tea Bill paid for Nov;" +
            "Pymt,5,12,110.00,Cash,Tea,Tea Bill paid for Dec;" +
            "Pymt,7,1,86.00,Cash,Tea,Tea Bill paid for Jan;" +
            "Pymt,8,2,112.00,Cash,Tea,Tea Bill paid for Feb;" +
            "Pymt,7,3,124.00,Cash,Tea,Tea Bill paid for Mar";

    }
}
