using System;
using System.Windows.Forms;

namespace ZCJS
{
    class GridViewOperate
    {
        /// <summary>
        /// Returns an empty string when no cell is selected or the clipboard cannot be accessed.
        /// Otherwise the clipboard ends up holding only the plain-text form of the selection.
        /// </summary>
        public static String CopyDataGridView(DataGridView DGView)
        {
            string sCopyBuffer = "";
            if (DGView.GetCellCount(DataGridViewElementStates.Selected) > 0)
            {
                try
                {
                    Clipboard.SetDataObject(DGView.GetClipboardContent());
                    Clipboard.SetText(DGView.GetClipboardContent().GetData(DataFormats.Text).ToString());
                    sCopyBuffer = Clipboard.GetText();
                }
                catch (System.Runtime.InteropServices.ExternalException)
                {
                    return "";
                }
            }
            return sCopyBuffer;
        }

        /// <summary>
        /// Pastes tab-separated, CRLF-ended text into the grid. A first pass counts rows and the
        /// widest row, a second pass fills a string table, and the table is then written to the
        /// grid.
        /// </summary>
        public static void AddDataGridView(DataGridView DGView, String s, Boolean Blank, Boolean All, out System.Int32 RowCount)
        {
            string strTmp = s;
            int num = 0;
            RowCount = 0;
            int num2 = 0;
            bool flag = true;
            string str2 = "";
            if (s.IndexOf("\r\n") != -1)
            {
                while (flag)
                {
                    str2 = "";
                    if (strTmp.IndexOf("\r\n") != -1)
                    {
                        str2 = strTmp.Substring(0, strTmp.IndexOf("\r\n") + 2);
                        strTmp = strTmp.Substring(strTmp.IndexOf("\r\n") + 2, (strTmp.Length - strTmp.IndexOf("\r\n")) - 2);
                        num = 1;
                        while (str2.IndexOf("\t") > -1)
                        {
                            str2 = str2.Substring(str2.IndexOf("\t") + 1, (str2.Length - str2.IndexOf("\t")) - 1);
                            num++;
                        }
                        if (num > num2)
                        {
                            num2 = num;
                        }
                    }
                    else
                    {
                        num = 1;
                        while (str2.IndexOf("\t") > -1)
                        {
                            str2 = str2.Substring(str2.IndexOf("\t") + 1, (str2.Length - str2.IndexOf("\t")) - 1);
                            num++;
                        }
                        if (num > num2)
                        {
                            num2 = num;
                        }
                        flag = false;
                    }
                    RowCount++;
                }
                // When any CRLF is present, only CRLF-ended lines are counted and a final
                // unterminated line is left out. For example, "a\tb\r\nc\r\n" gives 2 rows and 2
                // columns.
                RowCount--;
            }
            else
            {
                // With no CRLF the whole text is one row, with one more column than it has tabs.
                num = 1;
                str2 = s;
                while (str2.IndexOf("\t") > -1)
                {
                    str2 = str2.Substring(str2.IndexOf("\t") + 1, (str2.Length - str2.IndexOf("\t")) - 1);
                    num++;
                }
                if (num > num2)
                {
                    num2 = num;
                }
                RowCount++;
            }
            string[,] mString = new string[RowCount, num2];
            strTmp = s;
            num = 0;
            // In this pass num is the end of the current field: the next tab on its line, else the
            // line end.
            for (int n = 0; n < RowCount; n++)
            {
                for (int n1 = 0; n1 < num2; n1++)
                {
                    str2 = "";
                    if (strTmp.IndexOf("\r\n") != -1)
                    {
                        str2 = strTmp.Substring(0, strTmp.IndexOf("\r\n") + 2);
                        if (str2.IndexOf("\t") <= -1)
                        {
                            num = str2.IndexOf("\r");
                        }
                        else
                        {
                            num = str2.IndexOf("\t");
                        }
                    }
                    else
                    {
                        if (strTmp.IndexOf("\t") <= -1)
                        {
                            num = strTmp.Length;
                        }
                        else
                        {
                            num = strTmp.IndexOf("\t");
                        }
                        str2 = strTmp;
                    }
                    if (str2.Length > 0)
                    {
                        // A leading tab means the current field is empty.
                        if (str2.Substring(0, 1) == "\t")
                        {
                            mString[n, n1] = "";
                        }
                        else
                        {
                            mString[n, n1] = str2.Substring(0, num);
                        }
                    }
                    else
                    {
                        mString[n, n1] = "";
                    }
                    // Moves past the field and its tab, or past the whole line break. Fields beyond a
                    // short row's end are stored as empty strings.
                    if (str2.Length > num)
                    {
                        strTmp = str2.Substring(num + 1, str2.Length - num - 1).TrimStart('\n');
                    }
                }
                // Each row restarts at the next line of the original text, whatever the inner loop
                // consumed.
                if (s.IndexOf("\r\n") > -1)
                {
                    s = s.Substring(s.IndexOf("\r\n") + 2, (s.Length - s.IndexOf("\r\n")) - 2);
                    strTmp = s;
                }
            }
            // All clears the existing rows, so with no selection the pasted rows replace the grid
            // instead of being appended.
            if (All)
            {
                DGView.Rows.Clear();
            }
            // With nothing selected, the grid takes the pasted width and every pasted row is
            // added. Blank turns empty fields into "*".
            if (DGView.SelectedRows.Count == 0 && DGView.SelectedCells.Count == 0)
            {
                DGView.ColumnCount = num2;
                string[] row = new string[num2];
                for (int n = 0; n < RowCount; n++)
                {
                    for (int n1 = 0; n1 < num2; n1++)
                    {
                        if (mString[n, n1] == "")
                        {
                            if (Blank)
                            {
                                row[n1] = "*";
                            }
                            else
                            {
                                row[n1] = "";
                            }
                        }
                        else
                        {
                            row[n1] = mString[n, n1];
                        }
                    }
                    DGView.Rows.Add(row);
                }
                DGView.AutoResizeColumns();
                DGView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            }
            else
            {
                // With a selection, the paste fills the selection's bounding box from its top-left
                // corner, clipped to both the box and the pasted size. No rows are added.
                int rindex = 0;
                int cindex = 0;
                for (int n = 0; n < DGView.SelectedCells.Count; n++)
                {
                    if (DGView.SelectedCells[n].RowIndex > rindex)
                    {
                        rindex = DGView.SelectedCells[n].RowIndex;
                    }
                    if (DGView.SelectedCells[n].ColumnIndex > cindex)
                    {
                        cindex = DGView.SelectedCells[n].ColumnIndex;
                    }
                }
                // Despite their names, maxRindex and maxCindex end up holding the smallest
                // selected row and column, which is the paste origin.
                int maxRindex = rindex;
                int maxCindex = cindex;
                for (int n = 0; n < DGView.SelectedCells.Count; n++)
                {
                    if (DGView.SelectedCells[n].RowIndex < maxRindex)
                    {
                        maxRindex = DGView.SelectedCells[n].RowIndex;
                    }
                    if (DGView.SelectedCells[n].ColumnIndex < maxCindex)
                    {
                        maxCindex = DGView.SelectedCells[n].ColumnIndex;
                    }
                }
                for (int n = 0; n < (rindex - (maxRindex - 1)); n++)
                {
                    if (n >= RowCount)
                    {
                        break;
                    }
                    for (int n1 = 0; n1 < (cindex - (maxCindex - 1)); n1++)
                    {
                        if (n1 >= num2)
                        {
                            break;
                        }
                        // Without Blank, an empty field leaves the existing cell value unchanged.
                        if (mString[n, n1] == "")
                        {
                            if (Blank)
                            {
                                DGView.Rows[n + maxRindex].Cells[n1 + maxCindex].Value = "*";
                            }
                        }
                        else
                        {
                            DGView.Rows[n + maxRindex].Cells[n1 + maxCindex].Value = mString[n, n1];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Column 0 is a fixed, frozen, read-only 60-pixel column, and the grid must have at least
        /// one column. The other columns share the width minus 100: a 700-pixel grid with 4 columns
        /// gives each (700-100)/3 = 200.
        /// </summary>
        public static void initDataGridViewStyle(DataGridView ParamDataGridView)
        {
            ParamDataGridView.Columns[0].ReadOnly = true;
            ParamDataGridView.Columns[0].Width = 60;
            ParamDataGridView.Columns[0].Frozen = true;
            ParamDataGridView.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ParamDataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ParamDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            for (int Idx = 1; Idx < ParamDataGridView.Columns.Count; Idx++)
            {
                ParamDataGridView.Columns[Idx].SortMode = DataGridViewColumnSortMode.NotSortable;
                ParamDataGridView.Columns[Idx].Width = (ParamDataGridView.Width - 100) / (ParamDataGridView.Columns.Count - 1);
            }
        }
    }
}
