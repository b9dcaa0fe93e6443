/*
 * Builds servers with typed points through the main form, opens the Modbus mapping window and
 * checks how points are numbered, exported and edited. Rows are grouped by register type: coils,
 * input status, holding and input registers. Within each type they are numbered in server and
 * point order, and a wide type takes several registers. Confirming with the done button writes
 * ModbusMapping.csv under Gateway_Configuration and reports its path in a message box; a later
 * opening shows the edited address. Start address edits are refused with a message when they are
 * not an integer, already used, or inside a wide point's range.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IEC850_211_Utility.Tests
{
    public class MappingTests
    {
        /// <summary>
        /// Adds a server page on 'ip':102 through Form1; each point is "Object Unit out|in".
        /// </summary>
        static void AddServer(Form1 main, string ip, params string[] points)
        {
            UI.Click(main, "BTN_AddServer");
            var tabs = UI.Find<TabControl>(main, "tabControl1");
            // The new server page is the last tab; selecting it makes SelectedTab that page.
            tabs.SelectedIndex = tabs.TabPages.Count - 1;
            var page = tabs.SelectedTab.Controls.OfType<AddServer_Page>().Single();
            UI.Find<TextBox>(page, "TB_IPAddress").Text = ip;
            UI.Find<TextBox>(page, "TB_IPPort").Text = "102";
            var grid = UI.Find<DataGridView>(page, "dataGridView2");
            foreach (string point in points)
            {
                string[] p = point.Split(' ');
                // Each add click appends a grid row, which the lines below fill from the point's
                // three words.
                UI.Click(page, "BTN_Add");
                DataGridViewRow row = grid.Rows[grid.Rows.Count - 1];
                row.Cells["Object"].Value = p[0];
                row.Cells["FC"].Value = "ST";
                row.Cells["Unit"].Value = p[1];
                // The third word sets the Output check: "out" gives true, any other word false.
                row.Cells["Output"].Value = p[2] == "out";
            }
        }

        static string[] Shown(Form mapping)
        {
            return UI.Find<DataGridView>(mapping, "dataGridView1").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["Object"].Value + " " + r.Cells["Modbus"].Value + " " + r.Cells["StartAddress"].Value).ToArray();
        }

        /// <summary>
        /// Types value into the cell's editing control so the grid's own validation runs as it
        /// would for a user. When EndEdit refuses it, CancelEdit drops the typed text and the old
        /// value stays.
        /// </summary>
        static void EditStartAddress(Form mapping, int row, string value)
        {
            var grid = UI.Find<DataGridView>(mapping, "dataGridView1");
            grid.CurrentCell = grid.Rows[row].Cells["StartAddress"];
            grid.BeginEdit(true);
            grid.EditingControl.Text = value;
            if (!grid.EndEdit()) grid.CancelEdit();
        }

        [Fact]
        public void MappingNumbersThePointsWritesTheCsvAndKeepsAnEditedAddress()
        {
            using (var main = new Form1())
            {
                main.Show();
                // Int32 and Float points take two registers each and Int64 four, as the expected
                // addresses below show.
                AddServer(main, "127.0.0.1", "SPCSO1 bit out", "Ind1 bit in", "TotW Int32 in", "AnOut1 Float out", "TotWh Int64 in", "ISCSO1 Int16 out");
                AddServer(main, "127.0.0.2", "SPCSO2 bit out", "AnIn1 Float in");
                string[] first = null, second = null;
                var messages = UI.Drive(() => UI.Click(main, "BTN_Mapping"), mapping =>
                {
                    first = Shown(mapping);
                    // Row 4 is ISCSO1, the second holding register; its address moves from 2 to
                    // 10.
                    EditStartAddress(mapping, 4, "10");
                    UI.Click(mapping, "BTN_Done");
                });
                // Input registers start at 1 here: TotW (Int32) takes 1-2 and TotWh (Int64) 3-6,
                // so AnIn1 on the second server gets 7. Holding registers start at 0, with AnOut1
                // (Float) taking 0-1 before ISCSO1 at 2.
                Assert.Equal(new[] {
                    "SPCSO1 01 Coil Status(0x) 0", "SPCSO2 01 Coil Status(0x) 1",
                    "Ind1 02 Input Status(1x) 0",
                    "AnOut1 03 Holding Register(4x) 0", "ISCSO1 03 Holding Register(4x) 2",
                    "TotW 04 Input Register(3x) 1", "TotWh 04 Input Register(3x) 3", "AnIn1 04 Input Register(3x) 7" }, first);

                string csv = Path.Combine(Application.StartupPath, "Gateway_Configuration", "ModbusMapping.csv");
                Assert.Equal(new[] { "CSV Export:\n" + csv }, messages);
                string[] lines = File.ReadAllLines(csv);
                // A header plus one line per point in the grid's order, so lines[5] is ISCSO1 with
                // its edited address. Sort holds the register type number and Register Len the
                // width.
                Assert.Equal(9, lines.Length);
                Assert.Equal("Server IP:Port,Object,Modbus Register,Start Address,Register Len,Sort,FC,Unit,Format", lines[0]);
                Assert.Equal("127.0.0.1:102,ISCSO1,03 Holding Register(4x),10,16-bit,3,ST,Int16,", lines[5]);
                Assert.Equal("127.0.0.2:102,AnIn1,04 Input Register(3x),7,32-bit,4,ST,Float,", lines[8]);

                UI.Drive(() => UI.Click(main, "BTN_Mapping"), mapping =>
                {
                    second = Shown(mapping);
                    mapping.Close();
                });
                // Only the edited address differs from the first opening.
                first[4] = "ISCSO1 03 Holding Register(4x) 10";
                Assert.Equal(first, second);
            }
        }

        [Fact]
        public void StartAddressMustBeAnIntegerNotTakenNorCoveredByAWidePoint()
        {
            using (var main = new Form1())
            {
                main.Show();
                // Shown as: A coil 0, B coil 1, W input registers 1 to 4, C input register 5.
                AddServer(main, "127.0.0.1", "A bit out", "B bit out", "W Int64 in", "C Int16 in");
                string[] shown = null;
                var messages = UI.Drive(() => UI.Click(main, "BTN_Mapping"), mapping =>
                {
                    // Row 1 is B: the text is refused, and 0 is already A's coil address.
                    EditStartAddress(mapping, 1, "abc");
                    EditStartAddress(mapping, 1, "0");
                    // Row 3 is C: 3 falls inside W's registers 1 to 4, which also counts as
                    // repeated.
                    EditStartAddress(mapping, 3, "3");
                    shown = Shown(mapping);
                    mapping.Close();
                });
                Assert.Equal(new[] { "StartAddress must be an integer.", "StartAddress cannot be repeated.", "StartAddress cannot be repeated." }, messages);
                // Every refused edit leaves the shown addresses as they were.
                Assert.Equal(new[] { "A 01 Coil Status(0x) 0", "B 01 Coil Status(0x) 1", "W 04 Input Register(3x) 1", "C 04 Input Register(3x) 5" }, shown);
            }
        }
    }
}
