/*
 * Builds a Modbus address map from the object grids of each server page, lets the user edit only
 * the start addresses, and hands the result back. On load, each row of each page's dataGridView2
 * becomes a row here. Its unit and row tag place it in one of four Modbus tables, it takes a start
 * address from a saved setting or from a running counter, and that address is recorded in the
 * table's list of occupied addresses. The rows are then re-ordered by table and address.
 * StartAddress edits are checked against those lists, and the Done button turns the grid into
 * GridRowData for OnCompleted and writes a CSV file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace IEC850_211_Utility
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Server pages passed in by the caller; Form2_Load reads their grids and text boxes and
        /// never changes them.
        /// </summary>
        private List<AddServer_Page> pages;

        /// <summary>
        /// Previously saved mapping rows, matched by IP and Object to restore start addresses on
        /// load and to copy Index lists on Done.
        /// </summary>
        private List<GridRowData> ServerSetting = new List<GridRowData>();

        /// <summary>
        /// Next coil address to hand out; starts at 0 and jumps to any saved address it meets, so
        /// later unsaved coils continue after it.
        /// </summary>
        private int DOSA;

        /// <summary>
        /// Next discrete-input address, advanced the same way as DOSA.
        /// </summary>
        private int DISA;

        /// <summary>
        /// Next holding-register address; advanced by 1, 2 or 4 depending on the row's register
        /// length.
        /// </summary>
        private int AOSA;

        /// <summary>
        /// Labels written into the Modbus column. The two-digit prefix matches the Sort value each
        /// table gets: 1 coil, 2 discrete input, 3 holding, 4 input register.
        /// </summary>
        private string MDO = "01 Coil Status(0x)";

        private string MDI = "02 Input Status(1x)";

        private string MAO = "03 Holding Register(4x)";

        private string MAI = "04 Input Register(3x)";

        /// <summary>
        /// Input-register addresses start at 1, unlike the other three counters, which start at 0.
        /// </summary>
        private int AISA = 1;

        /// <summary>
        /// Every coil address in use. Load adds one per coil row, and CellValidating keeps the list
        /// current so that duplicates can be refused.
        /// </summary>
        private List<int> DOAddress = new List<int>();

        private List<int> DIAddress = new List<int>();

        /// <summary>
        /// Every holding-register address in use, including each extra register covered by a 32-bit
        /// or 64-bit row, so that overlaps are found as well as exact repeats.
        /// </summary>
        private List<int> AOAddress = new List<int>();

        /// <summary>
        /// Every input-register address in use, kept the same way as AOAddress.
        /// </summary>
        private List<int> AIAddress = new List<int>();

        /// <summary>
        /// Raised once by BTN_Done_Click, with one GridRowData per grid row, before the CSV is
        /// written and the form closes.
        /// </summary>
        public event Action<List<GridRowData>> OnCompleted;

        public Form2(List<AddServer_Page> pages, List<GridRowData> ServerSetting)
        {
            InitializeComponent();
            this.pages = pages;
            this.ServerSetting = ServerSetting;
            // Address 0 is entered as occupied before any rows are loaded. Validation therefore
            // refuses an input-register start whose span would cover 0, and AISA begins at 1 to
            // stay clear of it.
            AIAddress.Add(0);
        }

        //=================================================================================
        private void Form2_Load(object sender, EventArgs e)
        {
            // Pages are read in list order, so the running counters carry over from one server to
            // the next. If the first server ends at coil 3, the next server's first unsaved coil
            // gets 4.
            foreach (var page in pages)
            {
                // Only the grid named dataGridView2 among the page's direct controls is read; a
                // page without one adds no rows.
                DataGridView targetDGV = page.Controls
                                    .OfType<DataGridView>()
                                    .FirstOrDefault(x => x.Name == "dataGridView2");

                if (targetDGV != null)
                {
                    // The IP column shows address and port joined by a colon; BTN_Done_Click later
                    // splits on that colon to recover the address alone.
                    string IPPort = page.GetTextBoxText("TB_IPAddress") + ":" + page.GetTextBoxText("TB_IPPort");
                    foreach (DataGridViewRow dgvr in targetDGV.Rows)
                    {
                        // The row is added empty first so that its index can be used to fill each
                        // cell below.
                        int row = dataGridView1.Rows.Add();
                        // Unit, Object, FC and Format are fetched from the same source row; Unit's
                        // Value and RowTag decide the table and length.
                        CellInfo cu = page.GetCellInfo("dataGridView2", dgvr.Index, "Unit");
                        CellInfo co = page.GetCellInfo("dataGridView2", dgvr.Index, "Object");
                        CellInfo cf = page.GetCellInfo("dataGridView2", dgvr.Index, "FC");
                        CellInfo cm = page.GetCellInfo("dataGridView2", dgvr.Index, "Format");
                        // A saved entry matches on IP without the port plus Object. A StartAddress
                        // of "X" in it means no saved address, so the counter is used unchanged.
                        GridRowData saved = ServerSetting.FirstOrDefault(x => x.IP == page.GetTextBoxText("TB_IPAddress") && x.Object == co.Value);
                        dataGridView1.Rows[row].Cells["IP"].Value = IPPort;
                        dataGridView1.Rows[row].Cells["Object"].Value = co.Value;
                        if (cu.Value == "bit")
                        {
                            // RowTag text "True" puts a bit into the coil table and anything else
                            // into discrete inputs. Example: with DOSA at 7 and no saved entry,
                            // the row gets 7, 7 is recorded as used and DOSA becomes 8.
                            if (cu.RowTag.ToString() == "True")
                            {
                                dataGridView1.Rows[row].Cells["Modbus"].Value = MDO;
                                if (saved != null && saved.StartAddress != "X")
                                {
                                    DOSA = Convert.ToInt32(saved.StartAddress);
                                }
                                dataGridView1.Rows[row].Cells["StartAddress"].Value = DOSA;
                                // The Sort value identifies the table, both for the ordering at
                                // the end of load and for CellValidating's choice of address list.
                                dataGridView1.Rows[row].Cells["Sort"].Value = 1;
                                DOAddress.Add(DOSA);
                                DOSA += 1;
                                dataGridView1.Rows[row].DefaultCellStyle.BackColor = Color.LavenderBlush;
                            }
                            else
                            {
                                dataGridView1.Rows[row].Cells["Modbus"].Value = MDI;
                                if (saved != null && saved.StartAddress != "X")
                                {
                                    DISA = Convert.ToInt32(saved.StartAddress);
                                }
                                dataGridView1.Rows[row].Cells["StartAddress"].Value = DISA;
                                dataGridView1.Rows[row].Cells["Sort"].Value = 2;
                                DIAddress.Add(DISA);
                                DISA += 1;
                                dataGridView1.Rows[row].DefaultCellStyle.BackColor = Color.Honeydew;
                            }
                            dataGridView1.Rows[row].Cells["Len"].Value = "1-bit";
                        }
                        else if (cu.Value == "Int32" || cu.Value == "Float" || cu.Value == "Time")
                        {
                            // Int32, Float and Time take two registers. Example: AOSA at 10 gives
                            // start 10, records 10 and 11 as used and moves AOSA to 12. The input
                            // side works the same with AISA.
                            if (cu.RowTag.ToString() == "True")
                            {
                                dataGridView1.Rows[row].Cells["Modbus"].Value = MAO;
                                if (saved != null && saved.StartAddress != "X")
                                {
                                    AOSA = Convert.ToInt32(saved.StartAddress);
                                }
                                dataGridView1.Rows[row].Cells["StartAddress"].Value = AOSA;
                                dataGridView1.Rows[row].Cells["Sort"].Value = 3;
                                AOAddress.Add(AOSA);
                                AOAddress.Add(AOSA + 1);
                                AOSA += 2;
                                dataGridView1.Rows[row].DefaultCellStyle.BackColor = Color.AliceBlue;
                            }
                            else
                            {
                                dataGridView1.Rows[row].Cells["Modbus"].Value = MAI;
                                if (saved != null && saved.StartAddress != "X")
                                {
                                    AISA = Convert.ToInt32(saved.StartAddress);
                                }
                                dataGridView1.Rows[row].Cells["StartAddress"].Value = AISA;
                                dataGridView1.Rows[row].Cells["Sort"].Value = 4;
                                AIAddress.Add(AISA);
                                AIAddress.Add(AISA + 1);
                                AISA += 2;
                                dataGridView1.Rows[row].DefaultCellStyle.BackColor = Color.LemonChiffon;
                            }
                            dataGridView1.Rows[row].Cells["Len"].Value = "32-bit";
                        }
                        else if (cu.Value == "Int64")
                        {
                            // Int64 takes four registers. Example: AISA at 5 gives start 5,
                            // records 5 through 8 and moves AISA to 9.
                            if (cu.RowTag.ToString() == "True")
                            {
                                dataGridView1.Rows[row].Cells["Modbus"].Value = MAO;
                                if (saved != null && saved.StartAddress != "X")
                                {
                                    AOSA = Convert.ToInt32(saved.StartAddress);
                                }
                                dataGridView1.Rows[row].Cells["StartAddress"].Value = AOSA;
                                dataGridView1.Rows[row].Cells["Sort"].Value = 3;
                                AOAddress.Add(AOSA);
                                AOAddress.Add(AOSA + 1);
                                AOAddress.Add(AOSA + 2);
                                AOAddress.Add(AOSA + 3);
                                AOSA += 4;
                                dataGridView1.Rows[row].DefaultCellStyle.BackColor = Color.AliceBlue;
                            }
                            else
                            {
                                dataGridView1.Rows[row].Cells["Modbus"].Value = MAI;
                                if (saved != null && saved.StartAddress != "X")
                                {
                                    AISA = Convert.ToInt32(saved.StartAddress);
                                }
                                dataGridView1.Rows[row].Cells["StartAddress"].Value = AISA;
                                dataGridView1.Rows[row].Cells["Sort"].Value = 4;
                                AIAddress.Add(AISA);
                                AIAddress.Add(AISA + 1);
                                AIAddress.Add(AISA + 2);
                                AIAddress.Add(AISA + 3);
                                AISA += 4;
                                dataGridView1.Rows[row].DefaultCellStyle.BackColor = Color.LemonChiffon;
                            }
                            dataGridView1.Rows[row].Cells["Len"].Value = "64-bit";
                        }
                        else
                        {
                            // Any unit not matched above, including an empty one, takes a single
                            // 16-bit register in the holding or input table.
                            if (cu.RowTag.ToString() == "True")
                            {
                                dataGridView1.Rows[row].Cells["Modbus"].Value = MAO;
                                if (saved != null && saved.StartAddress != "X")
                                {
                                    AOSA = Convert.ToInt32(saved.StartAddress);
                                }
                                dataGridView1.Rows[row].Cells["StartAddress"].Value = AOSA;
                                dataGridView1.Rows[row].Cells["Sort"].Value = 3;
                                AOAddress.Add(AOSA);
                                AOSA++;
                                dataGridView1.Rows[row].DefaultCellStyle.BackColor = Color.AliceBlue;
                            }
                            else
                            {
                                dataGridView1.Rows[row].Cells["Modbus"].Value = MAI;
                                if (saved != null && saved.StartAddress != "X")
                                {
                                    AISA = Convert.ToInt32(saved.StartAddress);
                                }
                                dataGridView1.Rows[row].Cells["StartAddress"].Value = AISA;
                                dataGridView1.Rows[row].Cells["Sort"].Value = 4;
                                AIAddress.Add(AISA);
                                AISA++;
                                dataGridView1.Rows[row].DefaultCellStyle.BackColor = Color.LemonChiffon;
                            }
                            dataGridView1.Rows[row].Cells["Len"].Value = "16-bit";
                        }
                        // FC, Unit and Format sit in hidden columns so that BTN_Done_Click and the
                        // CSV export can carry them along.
                        dataGridView1.Rows[row].Cells["FC"].Value = cf.Value;
                        dataGridView1.Rows[row].Cells["Unit"].Value = cu.Value;
                        dataGridView1.Rows[row].Cells["Format"].Value = cm.Value;

                    }
                }
            }

            // Orders rows by table (Sort 1 to 4) and then by start address. The cells still hold
            // ints at this point, so Convert.ToInt32 reads them directly.
            var sortedRows = dataGridView1.Rows
                .Cast<DataGridViewRow>()
                .Where(r => !r.IsNewRow)
                .OrderBy(r => Convert.ToInt32(r.Cells["Sort"].Value))
                .ThenBy(r => Convert.ToInt32(r.Cells["StartAddress"].Value))
                .ToList();
            // The grid is emptied and rebuilt from copies, because the sorted rows still belong to
            // it and cannot be added back as they are.
            dataGridView1.Rows.Clear();
            foreach (DataGridViewRow dgvr in sortedRows)
            {

                // The clone supplies the row's structure; the loop below sets each cell's value,
                // style and tag on it explicitly.
                DataGridViewRow copyRow = (DataGridViewRow)dgvr.Clone();
                for (int i = 0; i < dgvr.Cells.Count; i++)
                {
                    // Values are kept as text: a number in a cell makes Mono's grid reject text
                    // that isn't one before dataGridView1_CellValidating can tell the user.
                    copyRow.Cells[i].Value = dgvr.Cells[i].Value?.ToString();
                    copyRow.Cells[i].Style = dgvr.Cells[i].Style;
                    copyRow.Cells[i].Tag = dgvr.Cells[i].Tag;
                }
                // Row-level style carries the per-table background colour chosen during load.
                copyRow.DefaultCellStyle = dgvr.DefaultCellStyle;
                copyRow.Tag = dgvr.Tag;
                dataGridView1.Rows.Add(copyRow);
            }

            // Nothing starts highlighted. StartAddress is the only visible column not marked
            // read-only, so it is the only one the user can edit.
            dataGridView1.ClearSelection();
            dataGridView1.Columns["StartAddress"].ReadOnly = false;
        }

        //=================================================================================
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Every selection is cleared as soon as it happens, so cells never stay highlighted.
            dataGridView1.ClearSelection();
        }

        //=================================================================================
        private void BTN_Done_Click(object sender, EventArgs e)
        {
            // One GridRowData is built per grid row, in the grid's current sorted order.
            List<GridRowData> row_datas = new List<GridRowData>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (!row.IsNewRow)
                {
                    // Splitting "address:port" on the colon leaves the address in parts[0], which
                    // is the form that ServerSetting entries are matched on.
                    string[] parts = row.Cells["IP"].Value?.ToString().Split(':');
                    GridRowData saved = ServerSetting.FirstOrDefault(x => x.IP == parts[0] && x.Object == row.Cells["Object"].Value?.ToString());

                    // MFC takes the Sort value ("1" to "4"), and StartAddress takes the cell text
                    // as last accepted by validation. Index is copied into a new list rather than
                    // shared with the saved entry.
                    row_datas.Add(new GridRowData
                    {
                        IP = parts[0],
                        Object = row.Cells["Object"].Value?.ToString(),
                        FC = row.Cells["FC"].Value?.ToString(),
                        MFC = row.Cells["Sort"].Value?.ToString(),
                        Unit = row.Cells["Unit"].Value?.ToString(),
                        Format = row.Cells["Format"].Value?.ToString(),
                        StartAddress = row.Cells["StartAddress"].Value?.ToString(),
                        Index = new List<string>(saved.Index)
                    });
                }
            }
            // Subscribers get the data first; the CSV is then written and the form closed.
            OnCompleted?.Invoke(row_datas);
            ExportDataGridViewToCSV(dataGridView1);
            this.Close();
        }


        //=================================================================================
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only StartAddress edits are checked; every other column is accepted unchanged.
            if (dataGridView1.Columns[e.ColumnIndex].Name == "StartAddress")
            {
                // FormattedValue is the text about to be committed. It is trimmed, so " 12 " is
                // accepted as 12.
                string newValue = e.FormattedValue.ToString().Trim();

                // Cancelling keeps the edit open until the user enters an integer.
                if (!int.TryParse(newValue, out _))
                {
                    MessageBox.Show("StartAddress must be an integer.");
                    e.Cancel = true;
                    return;
                }

                DataGridViewRow currentRow = dataGridView1.Rows[e.RowIndex];

                // Sort picks which occupied-address list to check, and Len decides how many
                // consecutive addresses the row covers.
                string sortValue = currentRow.Cells["Sort"].Value?.ToString();
                string Len = currentRow.Cells["Len"].Value?.ToString();
                if (sortValue == "1")
                {
                    // The row's current address is removed first, so that leaving a cell unchanged
                    // does not count as a clash with itself. Example: a coil at 5 removes 5, finds
                    // no 5 left and adds 5 back.
                    DOAddress.Remove(Convert.ToInt32(currentRow.Cells["StartAddress"].Value));
                    foreach (int address in DOAddress)
                    {
                        if (address == Convert.ToInt32(newValue))
                        {
                            MessageBox.Show("StartAddress cannot be repeated.");
                            e.Cancel = true;
                            return;
                        }
                    }
                    DOAddress.Add(Convert.ToInt32(newValue));
                    // The list is kept in ascending order after each accepted edit.
                    DOAddress.Sort();
                }
                else if (sortValue == "2")
                {
                    DIAddress.Remove(Convert.ToInt32(currentRow.Cells["StartAddress"].Value));
                    foreach (int address in DIAddress)
                    {
                        if (address == Convert.ToInt32(newValue))
                        {
                            MessageBox.Show("StartAddress cannot be repeated.");
                            e.Cancel = true;
                            return;
                        }
                    }
                    DIAddress.Add(Convert.ToInt32(newValue));
                    DIAddress.Sort();
                }
                else if (sortValue == "3")
                {
                    // A 16-bit holding register needs only its own address free.
                    if (Len == "16-bit")
                    {
                        AOAddress.Remove(Convert.ToInt32(currentRow.Cells["StartAddress"].Value));
                        foreach (int address in AOAddress)
                        {
                            if (address == Convert.ToInt32(newValue))
                            {
                                MessageBox.Show("StartAddress cannot be repeated.");
                                e.Cancel = true;
                                return;
                            }
                        }
                        AOAddress.Add(Convert.ToInt32(newValue));
                    }
                    else if (Len == "32-bit")
                    {
                        // A 32-bit row frees both of its old registers and then needs the new
                        // address and the next one free. Example: moving to 10 is refused if 10 or
                        // 11 is held, which includes a 32-bit row starting at 9, since its 10 is
                        // in the list.
                        AOAddress.Remove(Convert.ToInt32(currentRow.Cells["StartAddress"].Value));
                        AOAddress.Remove(Convert.ToInt32(currentRow.Cells["StartAddress"].Value) + 1);
                        foreach (int address in AOAddress)
                        {
                            if (address == Convert.ToInt32(newValue))
                            {
                                MessageBox.Show("StartAddress cannot be repeated.");
                                e.Cancel = true;
                                return;
                            }
                            else if (address == Convert.ToInt32(newValue) + 1)
                            {
                                MessageBox.Show("StartAddress cannot be repeated.");
                                e.Cancel = true;
                                return;
                            }
                        }
                        AOAddress.Add(Convert.ToInt32(newValue));
                        AOAddress.Add(Convert.ToInt32(newValue) + 1);
                    }
                    else if (Len == "64-bit")
                    {
                        // A 64-bit row frees its four old registers and needs four free from the
                        // new start. Example: moving to 20 is refused if any of 20 to 23 is held.
                        AOAddress.Remove(Convert.ToInt32(currentRow.Cells["StartAddress"].Value));
                        AOAddress.Remove(Convert.ToInt32(currentRow.Cells["StartAddress"].Value) + 1);
                        AOAddress.Remove(Convert.ToInt32(currentRow.Cells["StartAddress"].Value) + 2);
                        AOAddress.Remove(Convert.ToInt32(currentRow.Cells["StartAddress"].Value) + 3);
                        foreach (int address in AOAddress)
                        {
                            if (address == Convert.ToInt32(newValue))
                            {
                                MessageBox.Show("StartAddress cannot be repeated.");
                                e.Cancel = true;
                                return;
                            }
                            else if (address == Convert.ToInt32(newValue) + 1)
                            {
                                MessageBox.Show("StartAddress cannot be repeated.");
                                e.Cancel = true;
                                return;
                            }
                            else if (address == Convert.ToInt32(newValue) + 2)
                            {
                                MessageBox.Show("StartAddress cannot be repeated.");
                                e.Cancel = true;
                                return;
                            }
                            else if (address == Convert.ToInt32(newValue) + 3)
                            {
                                MessageBox.Show("StartAddress cannot be repeated.");
                                e.Cancel = true;
                                return;
                            }
                        }
                        AOAddress.Add(Convert.ToInt32(newValue));
                        AOAddress.Add(Convert.ToInt32(newValue) + 1);
                        AOAddress.Add(Convert.ToInt32(newValue) + 2);
                        AOAddress.Add(Convert.ToInt32(newValue) + 3);
                    }
                    // Sorting happens once after whichever length branch ran.
                    AOAddress.Sort();
                }
                else if (sortValue == "4")
                {
                    // Input registers follow the same three length rules as holding registers,
                    // using AIAddress.
                    if (Len == "16-bit")
                    {
                        AIAddress.Remove(Convert.ToInt32(currentRow.Cells["StartAddress"].Value));
                        foreach (int address in AIAddress)
                        {
                            if (address == Convert.ToInt32(newValue))
                            {
                                MessageBox.Show("StartAddress cannot be repeated.");
                                e.Cancel = true;
                                return;
                            }
                        }
                        AIAddress.Add(Convert.ToInt32(newValue));
                    }
                    else if (Len == "32-bit")
                    {
                        // As with holding registers, both old addresses are freed before the new
                        // pair is checked.
                        AIAddress.Remove(Convert.ToInt32(currentRow.Cells["StartAddress"].Value));
                        AIAddress.Remove(Convert.ToInt32(currentRow.Cells["StartAddress"].Value) + 1);
                        foreach (int address in AIAddress)
                        {
                            if (address == Convert.ToInt32(newValue))
                            {
                                MessageBox.Show("StartAddress cannot be repeated.");
                                e.Cancel = true;
                                return;
                            }
                            else if (address == Convert.ToInt32(newValue) + 1)
                            {
                                MessageBox.Show("StartAddress cannot be repeated.");
                                e.Cancel = true;
                                return;
                            }
                        }
                        AIAddress.Add(Convert.ToInt32(newValue));
                        AIAddress.Add(Convert.ToInt32(newValue) + 1);
                    }
                    else if (Len == "64-bit")
                    {
                        // The four old addresses are freed, then the new start and the three after
                        // it must all be free.
                        AIAddress.Remove(Convert.ToInt32(currentRow.Cells["StartAddress"].Value));
                        AIAddress.Remove(Convert.ToInt32(currentRow.Cells["StartAddress"].Value) + 1);
                        AIAddress.Remove(Convert.ToInt32(currentRow.Cells["StartAddress"].Value) + 2);
                        AIAddress.Remove(Convert.ToInt32(currentRow.Cells["StartAddress"].Value) + 3);
                        foreach (int address in AIAddress)
                        {
                            if (address == Convert.ToInt32(newValue))
                            {
                                MessageBox.Show("StartAddress cannot be repeated.");
                                e.Cancel = true;
                                return;
                            }
                            else if (address == Convert.ToInt32(newValue) + 1)
                            {
                                MessageBox.Show("StartAddress cannot be repeated.");
                                e.Cancel = true;
                                return;
                            }
                            else if (address == Convert.ToInt32(newValue) + 2)
                            {
                                MessageBox.Show("StartAddress cannot be repeated.");
                                e.Cancel = true;
                                return;
                            }
                            else if (address == Convert.ToInt32(newValue) + 3)
                            {
                                MessageBox.Show("StartAddress cannot be repeated.");
                                e.Cancel = true;
                                return;
                            }
                        }
                        AIAddress.Add(Convert.ToInt32(newValue));
                        AIAddress.Add(Convert.ToInt32(newValue) + 1);
                        AIAddress.Add(Convert.ToInt32(newValue) + 2);
                        AIAddress.Add(Convert.ToInt32(newValue) + 3);
                    }
                    AIAddress.Sort();
                }
            }
        }

        //=================================================================================
        private void ExportDataGridViewToCSV(DataGridView dgv)
        {
            // The output folder sits beside the executable and is created on first export.
            string folderPath = Path.Combine(Application.StartupPath, "Gateway_Configuration");
            if (!Directory.Exists(folderPath))
                Directory.CreateDirectory(folderPath);
            // The file name is fixed, so each export replaces the previous file.
            string filePath = Path.Combine(folderPath, "ModbusMapping.csv");

            StringBuilder sb = new StringBuilder();
            // The header line lists every column, hidden ones included, so the file has nine
            // fields per line in grid column order.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                sb.Append(dgv.Columns[i].HeaderText);
                if (i < dgv.Columns.Count - 1)
                {
                    sb.Append(",");
                }
            }
            sb.AppendLine();

            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (!row.IsNewRow)
                {
                    for (int i = 0; i < dgv.Columns.Count; i++)
                    {
                        // Empty cells are written as empty fields.
                        string value = row.Cells[i].Value?.ToString() ?? "";
                        // Fields containing a comma or a quote are wrapped in quotes, with inner
                        // quotes doubled. Example: a"b becomes "a""b".
                        if (value.Contains(",") || value.Contains("\""))
                        {
                            value = value.Replace("\"", "\"\"");
                            value = $"\"{value}\"";
                        }
                        sb.Append(value);
                        if (i < dgv.Columns.Count - 1)
                        {
                            sb.Append(",");
                        }
                    }
                    sb.AppendLine();
                }
            }

            // The whole text is built in memory and written in one call.
            File.WriteAllText(filePath, sb.ToString(), Encoding.UTF8);
            // The full path is shown, so the user can find the file.
            MessageBox.Show("CSV Export:\n" + filePath);
        }
    }
}
