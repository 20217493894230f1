/*
 * Copies selected DataGridView cells to the clipboard as text and pastes text with tab-separated
 * fields and CRLF-ended lines back into a grid; also applies a fixed column style. AddDataGridView
 * first counts the rows and the widest row's fields. It then splits the text into a
 * rows-by-columns string table. Finally it either appends the table as new rows when nothing is
 * selected, or writes it over the current selection from its top-left cell.
 */
using System;
using System.Windows.Forms;

namespace ZCJS
{
    class GridViewOperate
    {
        /// <summary>
        /// Returns "" when no cell is selected or the clipboard throws ExternalException. Otherwise
        /// it puts the selection on the clipboard, replaces it with its plain-text form and returns
        /// that text as read back.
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
        /// RowCount returns how many rows were parsed from s. All clears the grid's rows first, and
        /// Blank writes "*" for empty fields.
        /// </summary>
        public static void AddDataGridView(DataGridView DGView, String s, Boolean Blank, Boolean All, out System.Int32 RowCount)
        {
            string rest = s;
            int fieldCount = 0;
            RowCount = 0;
            int columnCount = 0;
            bool moreLines = true;
            string line = "";
            // First pass: each line is cut off together with its CRLF, and its fields are counted
            // by stripping text up to each tab in turn; the widest line sets columnCount.
            if (s.IndexOf("\r\n") != -1)
            {
                while (moreLines)
                {
                    line = "";
                    if (rest.IndexOf("\r\n") != -1)
                    {
                        line = rest.Substring(0, rest.IndexOf("\r\n") + 2);
                        rest = rest.Substring(rest.IndexOf("\r\n") + 2, (rest.Length - rest.IndexOf("\r\n")) - 2);
                        fieldCount = 1;
                        while (line.IndexOf("\t") > -1)
                        {
                            line = line.Substring(line.IndexOf("\t") + 1, (line.Length - line.IndexOf("\t")) - 1);
                            fieldCount++;
                        }
                        if (fieldCount > columnCount)
                        {
                            columnCount = fieldCount;
                        }
                    }
                    else
                    {
                        // Reached once no CRLF is left. line is still empty here, so this counts
                        // one field and cannot widen columnCount.
                        fieldCount = 1;
                        while (line.IndexOf("\t") > -1)
                        {
                            line = line.Substring(line.IndexOf("\t") + 1, (line.Length - line.IndexOf("\t")) - 1);
                            fieldCount++;
                        }
                        if (fieldCount > columnCount)
                        {
                            columnCount = fieldCount;
                        }
                        moreLines = false;
                    }
                    RowCount++;
                }
                // The loop also counted the piece after the last CRLF, which this removes:
                // "a\tb\r\nc\r\n" gives RowCount 2, and "d" in "a\r\nd" is not counted as a row.
                RowCount--;
            }
            else
            {
                // Text with no CRLF is one row whose field count is its tab count plus one, so
                // "a\tb\tc" gives one row of three columns.
                fieldCount = 1;
                line = s;
                while (line.IndexOf("\t") > -1)
                {
                    line = line.Substring(line.IndexOf("\t") + 1, (line.Length - line.IndexOf("\t")) - 1);
                    fieldCount++;
                }
                if (fieldCount > columnCount)
                {
                    columnCount = fieldCount;
                }
                RowCount++;
            }
            // Second pass: rest holds the unread part of the current line, and s is advanced one
            // line per row, so each row starts at its own line whatever fields it had.
            string[,] mString = new string[RowCount, columnCount];
            rest = s;
            int fieldEnd = 0;
            // fieldEnd is the end of the current field: the next tab on its line, else the line end.
            for (int n = 0; n < RowCount; n++)
            {
                for (int n1 = 0; n1 < columnCount; n1++)
                {
                    line = "";
                    if (rest.IndexOf("\r\n") != -1)
                    {
                        line = rest.Substring(0, rest.IndexOf("\r\n") + 2);
                        if (line.IndexOf("\t") <= -1)
                        {
                            fieldEnd = line.IndexOf("\r");
                        }
                        else
                        {
                            fieldEnd = line.IndexOf("\t");
                        }
                    }
                    else
                    {
                        if (rest.IndexOf("\t") <= -1)
                        {
                            fieldEnd = rest.Length;
                        }
                        else
                        {
                            fieldEnd = rest.IndexOf("\t");
                        }
                        line = rest;
                    }
                    if (line.Length > 0)
                    {
                        // A field that begins at a tab is empty, like the middle field of
                        // "a\t\tb".
                        if (line.Substring(0, 1) == "\t")
                        {
                            mString[n, n1] = "";
                        }
                        else
                        {
                            mString[n, n1] = line.Substring(0, fieldEnd);
                        }
                    }
                    else
                    {
                        mString[n, n1] = "";
                    }
                    // Moves past the field and its tab, or past the whole line break. Fields beyond a
                    // short row's end are stored as empty strings.
                    if (line.Length > fieldEnd)
                    {
                        rest = line.Substring(fieldEnd + 1, line.Length - fieldEnd - 1).TrimStart('\n');
                    }
                }
                if (s.IndexOf("\r\n") > -1)
                {
                    s = s.Substring(s.IndexOf("\r\n") + 2, (s.Length - s.IndexOf("\r\n")) - 2);
                    rest = s;
                }
            }
            if (All)
            {
                DGView.Rows.Clear();
            }
            // With nothing selected, the grid is set to exactly columnCount columns and every
            // table row is added as a new row.
            if (DGView.SelectedRows.Count == 0 && DGView.SelectedCells.Count == 0)
            {
                DGView.ColumnCount = columnCount;
                string[] row = new string[columnCount];
                for (int n = 0; n < RowCount; n++)
                {
                    for (int n1 = 0; n1 < columnCount; n1++)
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
                // Later copies through CopyDataGridView then omit header text, so copied text can
                // be pasted back without a header row.
                DGView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            }
            else
            {
                // Otherwise the table is clipped to both the selection's bounding box and its own
                // size. With cells from row 2, column 1 to row 3, column 2 selected and a 3-by-3
                // table, only the table's first 2 rows and 2 columns are written.
                int lastRow = 0;
                int lastColumn = 0;
                for (int n = 0; n < DGView.SelectedCells.Count; n++)
                {
                    if (DGView.SelectedCells[n].RowIndex > lastRow)
                    {
                        lastRow = DGView.SelectedCells[n].RowIndex;
                    }
                    if (DGView.SelectedCells[n].ColumnIndex > lastColumn)
                    {
                        lastColumn = DGView.SelectedCells[n].ColumnIndex;
                    }
                }
                // firstRow and firstColumn end up holding the smallest selected row and column, which
                // is the paste origin.
                int firstRow = lastRow;
                int firstColumn = lastColumn;
                for (int n = 0; n < DGView.SelectedCells.Count; n++)
                {
                    if (DGView.SelectedCells[n].RowIndex < firstRow)
                    {
                        firstRow = DGView.SelectedCells[n].RowIndex;
                    }
                    if (DGView.SelectedCells[n].ColumnIndex < firstColumn)
                    {
                        firstColumn = DGView.SelectedCells[n].ColumnIndex;
                    }
                }
                for (int n = 0; n < (lastRow - (firstRow - 1)); n++)
                {
                    if (n >= RowCount)
                    {
                        break;
                    }
                    for (int n1 = 0; n1 < (lastColumn - (firstColumn - 1)); n1++)
                    {
                        if (n1 >= columnCount)
                        {
                            break;
                        }
                        // Here an empty field leaves the existing cell value untouched unless
                        // Blank is set, whereas the new-row path writes "".
                        if (mString[n, n1] == "")
                        {
                            if (Blank)
                            {
                                DGView.Rows[n + firstRow].Cells[n1 + firstColumn].Value = "*";
                            }
                        }
                        else
                        {
                            DGView.Rows[n + firstRow].Cells[n1 + firstColumn].Value = mString[n, n1];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Column 0 becomes a frozen, read-only, 60-pixel column, so at least one column must
        /// exist. Each other column is made unsortable and given an equal share of the grid width
        /// less 100: a 700-pixel grid with 4 columns gives (700 - 100) / 3 = 200 pixels each.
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
