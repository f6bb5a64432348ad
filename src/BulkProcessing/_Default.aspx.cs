/*
 * A web page whose two buttons each fill a one-column decimal DataTable, copy it into a Syncfusion
 * CalcSheet and compute quartiles 0 through 4 over the column, writing the five results as HTML
 * into divMessage. GetCalcSheetForSumColumn must run first, because the quartile and mean helpers
 * read the sheet's row and column counts to build their range. Each helper call builds and
 * disposes its own CalcEngine on the sheet it is given.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Calculate;
using System.Data;


namespace Web_FQC
{
    public partial class _Default : System.Web.UI.Page
    {
       
        protected void Page_Load(object sender, EventArgs e)
        {
            

        }

        protected void btnMoreRows_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dataTable = new DataTable("Test");
                dataTable.Columns.Add("Sum", typeof(decimal));
                // Ten values, so the quartile range built later is "A1:A10".
                dataTable.Rows.Add(5);
                dataTable.Rows.Add(1);
                dataTable.Rows.Add(51);
                dataTable.Rows.Add(52);
                dataTable.Rows.Add(52);
                dataTable.Rows.Add(52);
                dataTable.Rows.Add(56);
                dataTable.Rows.Add(56);
                dataTable.Rows.Add(57);
                dataTable.Rows.Add(57);
                var mSheet = GetCalcSheetForSumColumn(dataTable);
                // Quartile index 0 through 4 gives five separate CalculateQuartile calls, and each
                // of them creates its own engine.
                divMessage.InnerHtml = "Formula =QUARTILE(A1:A4,0) <br/> Result :" + CalculateQuartile(mSheet, 0) + "<br/> Formula =QUARTILE(A1:A4,1) <br/> Result :" + CalculateQuartile(mSheet, 1) + "<br/> Formula =QUARTILE(A1:A4,2) <br/> Result :" + CalculateQuartile(mSheet,2) + "<br/>Formula =QUARTILE(A1:A4,3) <br/> Result :" + CalculateQuartile(mSheet,3) + "<br/> Formula =QUARTILE(A1:A4,4) <br/> Result :" + CalculateQuartile(mSheet,4);

            }
            catch (Exception)
            {
                throw;
            }
        }

        protected void btnSingle_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dataTable = new DataTable("Test");
                dataTable.Columns.Add("Sum", typeof(decimal));
                // A single row makes the range "A1:A1", so every quartile is computed over one
                // value.
                dataTable.Rows.Add(3.541);
               
                var mSheet = GetCalcSheetForSumColumn(dataTable);
                divMessage.InnerHtml = "Formula =QUARTILE(A1:A4,0) <br/> Result :" + CalculateQuartile(mSheet, 0) + "<br/> Formula =QUARTILE(A1:A4,1) <br/> Result :" + CalculateQuartile(mSheet, 1) + "<br/> Formula =QUARTILE(A1:A4,2) <br/> Result :" + CalculateQuartile(mSheet,2) + "<br/>Formula =QUARTILE(A1:A4,3) <br/> Result :" + CalculateQuartile(mSheet,3) + "<br/> Formula =QUARTILE(A1:A4,4) <br/> Result :" + CalculateQuartile(mSheet,4);
                
            }
            catch (Exception)
            {
                throw;
            }
        }
        #region Calc sheet
        /// <summary>
        /// Sizes the sheet to the table's row and column counts and copies each value in as its
        /// ToString text.
        /// </summary>
        private CalcSheet GetCalcSheetForSumColumn(DataTable dt)
        {
            CalcSheet cs = new CalcSheet(dt.Rows.Count, dt.Columns.Count);
            try
            {
                int i = 0;
                string cell = string.Empty;
                foreach (DataRow row in dt.Rows)
                {
                    // The counter is raised before the inner loop so rows land at 1, and Ordinal +
                    // 1 does the same for columns; the first value 5 goes to cs[1,1] as "5".
                    i++;
                    foreach (DataColumn column in dt.Columns)
                    {
                        cell = row[column].ToString();
                        cs[i, column.Ordinal + 1] = cell;
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
            return cs;
        }


        private string CalculateMean(CalcSheet oSheet)
        {
            try
            {
                string AvgValue = string.Empty;
                string range = string.Empty;
                // 64 plus the column count gives the last column's letter, so one column gives 'A'
                // and ten rows give "A1:A10"; this arithmetic only yields the letters A to Z for
                // up to 26 columns.
                range = "A1:" + (char)(64 + oSheet.ColCount) + oSheet.RowCount.ToString();
                CalcEngine.ResetSheetFamilyID();
                CalcEngine ce = new CalcEngine(oSheet);
                AvgValue = ce.ComputeAvg(range);
                ce.Dispose();
                return AvgValue;
            }
            catch (Exception)
            {
                throw;
            }
        }

        private string CalculateQuartile(CalcSheet oSheet,int QuartileSeq)
        {
            try
            {
                // Adds the quartile index after a comma as the second argument, so ten rows and
                // index 2 give "A1:A10,2".
                string range = "A1:" + (char)(64 + oSheet.ColCount) + oSheet.RowCount.ToString()+","+QuartileSeq;
                string Quartilevalue = "";
                //Function call for quartile
                CalcEngine.ResetSheetFamilyID();
                CalcEngine ce = new CalcEngine(oSheet);
                Quartilevalue = ce.ComputeQuartile(range);
                ce.Dispose();
                return Quartilevalue;

            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        
    }
}
