/*
 * Drives the real screen and picker on one shared UI thread and checks them against the database
 * named in SK0504.ini and the SK0504.xml in the program's folder. Every test runs its body on that
 * thread through Ui.Run. Home simulates the Home key and, from a timer, answers the picker while
 * it is open. Expected names and codes come from the fixture data in that database, and because
 * all tests share one form, each test sets the box texts it relies on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Npgsql;
using Xunit;

namespace SK0504.Tests
{
    // The one screen of the process, opened as Main opens it (ini, then the form), on its own UI thread:
    // Load fills static tables, so a process opens it once.
    static class Ui
    {
        public static readonly mFrmSK0504 Frm;

        static Ui()
        {
            // The form is created and shown on the thread that will pump its messages, and the
            // event holds the static constructor until the form exists.
            var ready = new ManualResetEvent(false);
            mFrmSK0504 frm = null;
            var thread = new Thread(() =>
            {
                ModSK0504_Main.subIni_Read();
                frm = new mFrmSK0504();
                frm.Show();
                ready.Set();
                // Run with no form keeps the message loop going regardless of any form closing.
                Application.Run();
            });
            // Windows Forms controls need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the process alive.
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            Frm = frm;
            // At exit the loop is stopped from its own thread, and then the thread is joined.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { Frm.Invoke((Action)Application.ExitThread); thread.Join(); };
        }

        public static void Run(Action<mFrmSK0504> act)
        {
            // Invoke blocks until the action has run on the UI thread, and an exception thrown
            // there, such as a failed assertion, is rethrown to the test.
            Frm.Invoke(act, Frm);
        }

        public static void Raise(object ctl, string strOn, EventArgs e)
        {
            // Reflection reaches the protected On method, which raises the event as the control
            // itself would.
            ctl.GetType().GetMethod(strOn, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ctl, new object[] { e });
        }

        // Home in the box through the form's key handling. While the picker is open, records its rows
        // ("CD NM"), selects row intRow and presses key. Returns null when no picker opened.
        public static List<string> Home(mFrmSK0504 frm, Control box, Keys key = Keys.Enter, int intRow = 0)
        {
            // Raising Home runs synchronously on the UI thread, so this Forms timer can tick only
            // while something inside that call pumps messages, as an open picker window does.
            List<string> lst = null;
            var picker = ModSK0504_Main.gFrmMs_Get;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Ticks before the picker appears do nothing, and stopping first makes the answer
                // run once.
                if (!picker.Visible) return;
                timer.Stop();
                var lvw = picker.Controls.OfType<ListView>().Single();
                lst = lvw.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToList();
                // Throws if the list has no row at intRow.
                lvw.Items[intRow].Selected = true;
                // Enter stores the selected row and closes the picker; Escape closes it without a
                // choice.
                Raise(picker, "OnKeyDown", new KeyEventArgs(key));
            };
            timer.Start();
            frm.ActiveControl = box;
            Raise(frm, "OnKeyDown", new KeyEventArgs(Keys.Home));
            // If no picker opened, the timer never acted and lst stays null.
            timer.Stop();
            return lst;
        }
    }

    public class SK0504Tests
    {
        [Fact]
        public void Load_ReadsTheCompanysNamesAndLaysOutItemsAsTheScreenDefinitionSays()
        {
            var tables = new Dictionary<string, DataTable>
            {
                ["tenpo"] = ModSK0504_Main.gdtbTenpo, ["tanto"] = ModSK0504_Main.gdtbTanto, ["dbnri"] = ModSK0504_Main.gdtbDbnri,
                ["bunri"] = ModSK0504_Main.gdtbBunri, ["bumon"] = ModSK0504_Main.gdtbBumon, ["siire"] = ModSK0504_Main.gdtbSiire,
                ["maker"] = ModSK0504_Main.gdtbMaker, ["class"] = ModSK0504_Main.gdtbClass, ["regmf"] = ModSK0504_Main.gdtbRegmf,
                ["sname"] = ModSK0504_Main.gdtbSname,
            };
            Ui.Run(frm =>
            {
                using (var con = new NpgsqlConnection(cls共通処理.cls共通処理.gstrConnect))
                {
                    con.Open();
                    foreach (var t in tables)
                    {
                        var cmd = new NpgsqlCommand("SELECT string_agg(nm, ',' ORDER BY nm) FROM " + t.Key + " WHERE kaisya = @k", con);
                        cmd.Parameters.AddWithValue("k", ModSK0504_Main.gintIni会社);
                        // Compares the database's sorted name list for the company with the names
                        // loaded into each table, so missing or extra rows fail.
                        Assert.Equal(cmd.ExecuteScalar(), string.Join(",", t.Value.Rows.Cast<DataRow>().Select(r => (string)r["NM"]).OrderBy(n => n, StringComparer.Ordinal)));
                    }
                }

                var ctls = frm.Controls.Cast<Control>().Where(c => c.Tag != null).ToList();
                // For every item tag above 0, at least two From-side controls and one To-side
                // control must exist, each shown exactly as Flag and ToTxtFlag say.
                foreach (var xel in XDocument.Load(ModSK0504_Main.fncPath("SK0504.xml")).Root.Elements().Where(x => (int)x.Attribute("Tag") > 0))
                {
                    int intTag = (int)xel.Attribute("Tag");
                    var from = ctls.Where(c => Convert.ToInt32(c.Tag) == intTag).ToList();
                    var to = ctls.Where(c => Convert.ToInt32(c.Tag) == intTag + 1).ToList();
                    Assert.True(from.Count >= 2 && to.Count >= 1, "item " + intTag);
                    Assert.All(from, c => Assert.Equal((int)xel.Attribute("Flag") == 1, c.Visible));
                    Assert.All(to, c => Assert.Equal((int)xel.Attribute("ToTxtFlag") == 1, c.Visible));
                }
                // These two checks depend on the SK0504.xml in use: the 年月 To box is hidden and
                // the 店舗 To combo is shown.
                Assert.False(frm.txt年月To.Visible);
                Assert.True(frm.cbo店舗To.Visible);
            });
        }

        [Fact]
        public void ToCombos_ListTheirMastersNamesAndCommitTheCodeIntoTheirBox()
        {
            Ui.Run(frm =>
            {
                Func<ComboBox, string[]> names = cbo => cbo.Items.Cast<DataRowView>().Select(r => (string)r["NM"]).ToArray();
                // Fixture data: two stores, two 特売 names and three 客層 names.
                Assert.Equal(new[] { "本店", "駅前店" }, names(frm.cbo店舗To));
                Assert.Equal(new[] { "週末特売", "月末特売" }, names(frm.cbo特売To));
                Assert.Equal(new[] { "一般", "会員", "法人" }, names(frm.cbo客層From));

                var pairs = new (ComboBox, TextBox)[]
                {
                    (frm.cbo店舗To, frm.txt店舗To), (frm.cbo担当To, frm.txt担当To), (frm.cbo大分類To, frm.txt大分類To),
                    (frm.cbo分類To, frm.txt分類To), (frm.cbo部門To, frm.txt部門To), (frm.cbo仕入To, frm.txt仕入To),
                    (frm.cboメーカーTo, frm.txtメーカーTo), (frm.cboクラスTo, frm.txtクラスTo), (frm.cboレジ番号To, frm.txtレジ番号To),
                    (frm.cbo特売To, frm.txt特売To), (frm.cbo客層From, frm.txt客層From), (frm.cbo客層To, frm.txt客層To),
                };
                foreach (var (cbo, txt) in pairs)
                {
                    // Picks each combo's last row and commits it; the box must then hold that
                    // row's last key column.
                    cbo.SelectedIndex = cbo.Items.Count - 1;
                    Ui.Raise(cbo, "OnSelectionChangeCommitted", EventArgs.Empty);
                    var row = ((DataRowView)cbo.SelectedItem).Row;
                    Assert.Equal(Convert.ToString(row[row.Table.PrimaryKey.Last()]), txt.Text);
                }
                // With this data, the last store code is 2 and the last 客層 code is 3.
                Assert.Equal("2", frm.txt店舗To.Text);
                Assert.Equal("3", frm.txt客層To.Text);

                // 客層 From and To each keep their own choice
                frm.cbo客層From.SelectedIndex = 0;
                Ui.Raise(frm.cbo客層From, "OnSelectionChangeCommitted", EventArgs.Empty);
                Assert.Equal("1", frm.txt客層From.Text);
                // cbo客層To still shows the last of its three rows, index 2, after the From change.
                Assert.Equal(2, frm.cbo客層To.SelectedIndex);
            });
        }

        [Fact]
        public void Home_InAMasterBox_PicksTheCodeAndEscapeLeavesTheBox()
        {
            Ui.Run(frm =>
            {
                frm.txt店舗From.Text = "";
                // Choosing row 1 with Enter writes code 2 into 店舗From.
                Assert.Equal(new[] { "1 本店", "2 駅前店" }, Ui.Home(frm, frm.txt店舗From, Keys.Enter, 1));
                Assert.Equal("2", frm.txt店舗From.Text);

                frm.txt担当To.Text = "1001";
                Assert.Equal(new[] { "1001 山田 太郎", "1002 佐藤 花子" }, Ui.Home(frm, frm.txt担当To, Keys.Escape, 1));
                // Escape leaves the earlier code even though row 1 was selected.
                Assert.Equal("1001", frm.txt担当To.Text);
            });
        }

        [Fact]
        public void Home_InTheRegisterBox_ListsOnlyTheOneStoresRegisters()
        {
            Ui.Run(frm =>
            {
                frm.txt店舗From.Text = "1";
                frm.txt店舗To.Text = "1";
                frm.txtレジ番号From.Text = "";
                // With store From and To both 1, only store 1's registers are listed.
                Assert.Equal(new[] { "1 本店 1号レジ", "2 本店 2号レジ" }, Ui.Home(frm, frm.txtレジ番号From, Keys.Enter, 1));
                Assert.Equal("2", frm.txtレジ番号From.Text);

                // a store range, or no store at all, opens no picker
                frm.txt店舗To.Text = "2";
                Assert.Null(Ui.Home(frm, frm.txtレジ番号To));
                frm.txt店舗From.Text = "";
                frm.txt店舗To.Text = "";
                Assert.Null(Ui.Home(frm, frm.txtレジ番号To));
                // No picker opened, so the box is unchanged.
                Assert.Equal("", frm.txtレジ番号To.Text);

                // the next master picker is not narrowed by the stores of the last one
                Assert.Equal(2, Ui.Home(frm, frm.txt店舗From, Keys.Escape).Count);
            });
        }

        [Fact]
        public void Home_InADateBox_OpensItsCalendarAndWritesThePickedDate()
        {
            Ui.Run(frm =>
            {
                var day = new DateTime(2026, 12, 24);
                // A date box opens its calendar instead of the picker, so Home returns null.
                Assert.Null(Ui.Home(frm, frm.txt年月From));
                Assert.True(frm.mclMCalenderFrom.Visible);
                Assert.False(frm.mclMCalenderTo.Visible);
                frm.mclMCalenderFrom.SetDate(day);
                Ui.Raise(frm.mclMCalenderFrom, "OnDateSelected", new DateRangeEventArgs(day, day));
                // A 年月 box receives year and month as yyyy/MM, and its calendar hides after the
                // pick.
                Assert.Equal("2026/12", frm.txt年月From.Text);
                Assert.False(frm.mclMCalenderFrom.Visible);

                Assert.Null(Ui.Home(frm, frm.txt日付To));
                Assert.True(frm.mclMCalenderTo.Visible);
                Assert.False(frm.mclMCalenderFrom.Visible);
                frm.mclMCalenderTo.SetDate(day);
                Ui.Raise(frm.mclMCalenderTo, "OnDateSelected", new DateRangeEventArgs(day, day));
                // A 日付 box receives the full date, and the From box stays empty.
                Assert.Equal("2026/12/24", frm.txt日付To.Text);
                Assert.Equal("", frm.txt日付From.Text);
            });
        }

        [Fact]
        public void Home_InTheHeadersStaffField_ShowsTheStaffAndMakesTheFunctionKeysUsable()
        {
            Ui.Run(frm =>
            {
                // cancelled: no staff, so F12 終了 does nothing
                Assert.NotNull(Ui.Home(frm, frm.CntHP.txt担当者, Keys.Escape));
                // The picker opened but was cancelled, so no name is shown and the panel stays
                // disabled.
                Assert.False(frm.CntFP.Enabled);
                Ui.Raise(frm, "OnKeyDown", new KeyEventArgs(Keys.F12));
                // F12 did not close the form.
                Assert.True(frm.Visible);

                Assert.Equal(new[] { "1001 山田 太郎", "1002 佐藤 花子" }, Ui.Home(frm, frm.CntHP.txt担当者, Keys.Enter, 1));
                Assert.Equal("1002", frm.CntHP.mcntHP_NAME[8]);
                Assert.Equal("佐藤 花子", frm.CntHP.mcntHP_NAME[9]);
                // Choosing row 1 fills the code and name in the header and enables the panel.
                Assert.True(frm.CntFP.Enabled);
                // Focus then moves to the 日付From box.
                Assert.Same(frm.txt日付From, frm.ActiveControl);
            });
        }
    }
}
