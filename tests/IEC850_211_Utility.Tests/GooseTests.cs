/*
 * Drives the GOOSE publisher window from the main form and checks what it hands back. The first
 * test fills two publisher pages and confirms with the setting button. It then expects the main
 * form's private PublishSetting list to hold both publishers, field by field. On reopening the
 * window, both are shown as tabs again and are unchanged when confirmed a second time. The second
 * test keeps selecting the last tab until an eleventh publisher would be needed, and expects one
 * refusal message and ten stored publishers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IEC850_211_Utility.Tests
{
    public class GooseTests
    {
        /// <summary>
        /// Fills the single publisher page on tab with values numbered by n, so two pages differ
        /// only in GoCB, AppID, last MAC byte, data set and the two grid rows.
        /// </summary>
        static void Fill(TabPage tab, string n)
        {
            var page = tab.Controls.OfType<GOOSEPublish_Page>().Single();
            UI.Find<TextBox>(page, "TB_GoCB").Text = "IED1LD0/LLN0$GO$gcb" + n;
            UI.Find<TextBox>(page, "TB_AppID").Text = "000" + n;
            UI.Find<TextBox>(page, "TB_VlanID").Text = "0";
            UI.Find<TextBox>(page, "TB_Priority").Text = "4";
            // For n = "2" the stored address reads 01-0C-CD-01-00-02, as the expected strings
            // below show.
            string[] mac = { "01", "0C", "CD", "01", "00", "0" + n };
            for (int i = 0; i < 6; i++)
            {
                UI.Find<TextBox>(page, "TB_MAC" + (i + 1)).Text = mac[i];
            }
            UI.Find<TextBox>(page, "TB_TTL").Text = "4";
            UI.Find<TextBox>(page, "TB_ConfRev").Text = "1";
            UI.Find<TextBox>(page, "TB_DataSet").Text = "DS" + n;
            var grid = UI.Find<DataGridView>(page, "dataGridView1");
            grid.Rows.Add("ST", "IED1LD0/GGIO1.Ind" + n + ".stVal");
            grid.Rows.Add("MX", "IED1LD0/MMXU1.TotW" + n + ".mag.f");
        }

        /// <summary>
        /// Turns each publisher into one space-separated line, with MFC and Address joined by
        /// commas, so two lists compare as plain string arrays.
        /// </summary>
        static string[] Described(List<GOOSEPub> publishers)
        {
            return publishers.Select(p => string.Join(" ", p.GOCBRef, p.AppID, p.VlanID, p.VlanPriority, p.DstAddress, p.TTL, p.ConfRev, p.DataSet,
                string.Join(",", p.MFC), string.Join(",", p.Address))).ToArray();
        }

        [Fact]
        public void PublishersAreHandedBackAndShownAgain()
        {
            using (var main = new Form1())
            {
                main.Show();
                string[] opened = null, reopened = null;
                UI.Drive(() => UI.Click(main, "BTN_GOOSE"), publisher =>
                {
                    var tabs = UI.Find<TabControl>(publisher, "tabControl1");
                    opened = tabs.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();
                    Fill(tabs.TabPages[0], "1");
                    // Selecting the trailing New tab gives it a publisher page, which Fill then
                    // finds with Single.
                    tabs.SelectedIndex = 1;
                    Fill(tabs.TabPages[1], "2");
                    UI.Click(publisher, "BTN_Setting");
                });
                Assert.Equal(new[] { "Publish_1", "New" }, opened);
                // PublishSetting is private, so it is read by reflection.
                var first = (List<GOOSEPub>)UI.Field(main, "PublishSetting");
                Assert.Equal(new[] {
                    "IED1LD0/LLN0$GO$gcb1 0001 0 4 01-0C-CD-01-00-01 4 1 DS1 ST,MX IED1LD0/GGIO1.Ind1.stVal,IED1LD0/MMXU1.TotW1.mag.f",
                    "IED1LD0/LLN0$GO$gcb2 0002 0 4 01-0C-CD-01-00-02 4 1 DS2 ST,MX IED1LD0/GGIO1.Ind2.stVal,IED1LD0/MMXU1.TotW2.mag.f" }, Described(first));

                UI.Drive(() => UI.Click(main, "BTN_GOOSE"), publisher =>
                {
                    reopened = UI.Find<TabControl>(publisher, "tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();
                    UI.Click(publisher, "BTN_Setting");
                });
                Assert.Equal(new[] { "Publish_1", "Publish_2", "New" }, reopened);
                // Confirming again without edits leaves the stored publishers as they were.
                Assert.Equal(Described(first), Described((List<GOOSEPub>)UI.Field(main, "PublishSetting")));
            }
        }

        [Fact]
        public void AnEleventhPublisherIsRefused()
        {
            using (var main = new Form1())
            {
                main.Show();
                var messages = UI.Drive(() => UI.Click(main, "BTN_GOOSE"), publisher =>
                {
                    var tabs = UI.Find<TabControl>(publisher, "tabControl1");
                    for (int i = 0; i < 10; i++)
                    {
                        // A fresh window opens with one publisher and the New tab. Nine selections
                        // therefore reach ten publishers, and the tenth asks for an eleventh.
                        tabs.SelectedIndex = tabs.TabPages.Count - 1;
                    }
                    UI.Click(publisher, "BTN_Setting");
                });
                // Drive returns the text of each message box it closed, so exactly one refusal was
                // shown.
                Assert.Equal(new[] { "Max. number of GOOSE Publisher are 10!!" }, messages);
                Assert.Equal(10, ((List<GOOSEPub>)UI.Field(main, "PublishSetting")).Count);
            }
        }
    }
}
