/*
 * Moves a DataTable to and from a CSV file that the user picks in a save or open dialog, using the
 * system default ANSI encoding both ways. Export quotes every header and cell through
 * ReplaceSpecialChars, which also puts a tab in front of each value. Import strips quotes, tabs
 * and spaces before splitting on commas, which removes that wrapping again. Both methods swallow
 * errors and report failure only through their return value.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace PortalDemo
{
    public class CSVHelper
    {
        #region 导出csv文件
        /// <summary>
        /// Returns true only when the user picked a file and every row was written; cancelling or
        /// any exception gives false, and an exception during writing can leave a partial file.
        /// </summary>
        public static bool ExportToCsv(DataTable dt)
        {
            bool ret = false;
            try
            {
                System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
                sfd.DefaultExt = "*.csv";
                sfd.AddExtension = true;
                sfd.Filter = "csv files|*.csv";
                sfd.OverwritePrompt = true; 
                sfd.CheckPathExists = true;
                sfd.FileName = "";
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK && sfd.FileName != null)
                {
                    using (StreamWriter stream = new StreamWriter(sfd.FileName, false, Encoding.Default))
                    {
                        StringBuilder strHeader = new StringBuilder();
                        foreach (DataColumn col in dt.Columns)
                        {
                            // Each field is followed by a comma, and every field starts with a
                            // quote, so Trim(',') drops only the final separator; columns a and
                            // b"c are written as "TABa","TABb""c", where TAB is the tab character.
                            strHeader.Append(ReplaceSpecialChars(col.ColumnName)).Append(",");
                        }
                        stream.WriteLine(strHeader.ToString().Trim(','));

                        foreach (DataRow row in dt.Rows)
                        {
                            strHeader = new StringBuilder();
                            foreach (DataColumn col in dt.Columns)
                            {
                                strHeader.Append(ReplaceSpecialChars(row[col].ToString())).Append(",");
                            }
                            stream.WriteLine(strHeader.ToString().Trim(','));
                        }

                        stream.Flush();
                        stream.Close();
                    }
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                ret = false;
            }

            return ret;
        }
        #endregion

        #region 导入csv文件
        /// <summary>
        /// Returns null when the dialog is cancelled; otherwise it returns a table whose string
        /// columns come from the first line. An error while building the header, such as a repeated
        /// column name, goes to the outer catch, which returns the table built so far with no rows.
        /// </summary>
        public static DataTable ImportFromCsv()
        {
            DataTable dt = null;
            try
            {
                System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
                ofd.DefaultExt = "*.csv";
                ofd.AddExtension = true;
                ofd.Filter = "csv files|*.csv";
                ofd.CheckPathExists = true;
                ofd.FileName = "";
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK && ofd.FileName != null)
                {
                    dt = new DataTable();
                    using (StreamReader stream = new StreamReader(ofd.FileName, Encoding.Default))
                    {
                        string strLine = stream.ReadLine();
                        if (strLine != null && strLine.Length > 0)
                        {
                            // Removing every quote, tab and space undoes the export wrapping, so
                            // "TABQty" gives the column Qty; spaces inside a name go too, so
                            // "TABPart No" becomes PartNo.
                            strLine = strLine.Replace("\"", "");
                            strLine = strLine.Replace('\t', ' ');
                            strLine = strLine.Replace(" ", "");
                            string[] aryLine = strLine.Split(new char[] { ',' });
                            if (aryLine.Length >= 1)
                            {
                                for (int sn = 0; sn < aryLine.Length; sn++)
                                {
                                    dt.Columns.Add(aryLine[sn]);
                                }
                            }
                        }

                        strLine = stream.ReadLine();
                        // Reading stops at the end of the file or at the first empty line, so rows
                        // after a blank line are ignored.
                        while (strLine != null && strLine.Length > 0) 
                        {
                            // A line that fails here is skipped, and reading moves on to the next
                            // one.
                            try
                            {
                            strLine = strLine.Replace("\"", "");
                            strLine = strLine.Replace('\t', ' ');
                            strLine = strLine.Replace(" ", "");
                            string[] aryLine = strLine.Split(new char[] { ',' });
                            DataRow dr = dt.NewRow();
                            // Fields beyond the header's column count are dropped, and a short
                            // line leaves its remaining cells DBNull.
                            for (int j = 0; j < aryLine.Length && j < dt.Columns.Count; j++)
                            {
                                dr[j] = aryLine[j];
                            }
                            dt.Rows.Add(dr);
                            }
                            catch (Exception ex)
                            {
                            }
                            strLine = stream.ReadLine();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return dt;
        }
        #endregion

        
        /// <summary>
        /// Returns "" for null; otherwise it doubles each quote, puts a tab in front and wraps the
        /// result in quotes, so x"y becomes "TABx""y".
        /// </summary>
        public static string ReplaceSpecialChars(string input)
        {
            if (input == null)
            {
                return "";
            }
            input = input.Replace("\"", "\"\"");
            input = '\t' + input;
            input = "\"" + input + "\"";
            return input;
        }
    }
}
