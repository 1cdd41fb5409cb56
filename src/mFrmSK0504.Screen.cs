/*
 * Item layout and key handling of the main screen. subXml_画面定義_Read fills
 * ModSK0504_Main.gudt項目Data from SK0504.xml, so it must run before sub画面項目セット処理 shows or hides
 * each tagged control. An odd tag is an item's From side and the next even tag is its To side.
 * Home in a tagged text box hands the item to subHome_Key_Down and copies back a chosen code. The
 * header staff name gates the function-key panel, and each combo lists a shared master table and
 * writes the selected code into its text box.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace SK0504
{
    public partial class mFrmSK0504
    {
        // ホーム・キーのマスタ番号のうち、店舗で絞るもの (他の番号と重ならない値)
        private const int C_商品 = 10;
        private const int C_区分 = 11;
        private const int C_ダミー1 = 12;

        private int mintTag;            // ホーム・キーを押した入力欄のタグ
        private string mstrCd = "";     // 検索画面で選んだコード
        private string mstrNm = "";     // 検索画面で選んだ名称
        private int mintHomeFlag;       // 1: 検索画面で選んだ
        private bool mblnChk_Cancel;

        // 画面定義 SK0504.xml を項目テーブルに読む
        private void subXml_画面定義_Read()
        {
            // Each 項目 element needs integer attributes Tag, Flag, ToTxtFlag and Home; a missing
            // one throws at the int cast, and items not listed keep zeros and stay hidden.
            foreach (XElement xel in XDocument.Load(ModSK0504_Main.fncPath("SK0504.xml")).Root.Elements("項目"))
            {
                int intTag = (int)xel.Attribute("Tag");
                ModSK0504_Main.gudt項目Data[intTag].mintFlag = (int)xel.Attribute("Flag");
                ModSK0504_Main.gudt項目Data[intTag].mintToTxtFlag = (int)xel.Attribute("ToTxtFlag");
                ModSK0504_Main.gudt項目Data[intTag].mintHome = (int)xel.Attribute("Home");
            }
        }

        // 入力欄のタグの項目 (From のタグ)。To の欄は項目の次のタグ
        private static int fnc項目(int intTag)
        {
            // Tag 3 gives 3, tag 4 gives 3 (the To side of item 3), and tag 0 stays 0.
            return intTag > 0 && intTag % 2 == 0 ? intTag - 1 : intTag;
        }

        // 使う項目の From 欄 (名称、コンボ) と、使う To 欄 (コンボ) だけを表示する
        private void sub画面項目セット処理()
        {
            // Only direct children of the form are visited, so controls inside the header and
            // function-key panels are left alone; every Tag met must convert to an integer.
            foreach (Control ctl in Controls)
            {
                if (ctl.Tag == null) continue;
                int intTag = Convert.ToInt32(ctl.Tag);
                var udt = ModSK0504_Main.gudt項目Data[fnc項目(intTag)];
                // Tag 3 follows item 3's Flag; tag 4 follows item 3's ToTxtFlag.
                ctl.Visible = (intTag % 2 == 1 ? udt.mintFlag : udt.mintToTxtFlag) == 1;
            }
        }

        private void mFrmSK0504_KeyDown(object sender, KeyEventArgs e)
        {
            // PerformClick raises Click only when the button can be selected, so F12 does nothing
            // while CntFP is disabled.
            if (e.KeyCode == Keys.F12) CntFP.mbtnFkey[12].PerformClick();
            // Other keys, untagged boxes and focus outside a text box end here.
            if (e.KeyCode != Keys.Home || !(ActiveControl is TextBox txt) || txt.Tag == null) return;
            mintTag = Convert.ToInt32(txt.Tag);
            // The handler receives the item's From tag, while mintTag keeps the exact box that was
            // pressed.
            subHome_Key_Down(fnc項目(mintTag));
            // The box keeps its text when the search ended without a choice.
            if (mintHomeFlag == 1) txt.Text = mstrCd;
        }

        // F12 終了
        private void btnF12_Click(object sender, EventArgs e)
        {
            Close();
        }

        // ヘッダーの担当者コードの名称を表示する。無ければ消す
        private void subTANTO_Get(bool blnMsg)
        {
            // Rows.Find needs gdtbTanto to have a primary key; empty or non-numeric input yields
            // no row.
            DataRow row = long.TryParse(CntHP.mcntHP_NAME[8], out long lngCd) ? ModSK0504_Main.gdtbTanto.Rows.Find(lngCd) : null;
            CntHP.mcntHP_NAME[9] = row == null ? "" : Convert.ToString(row["NM"]);
            // The name is cleared before the message, so an unknown code leaves no old name
            // behind.
            if (row == null && blnMsg) MessageBox.Show("担当者が登録されていません。", Text);
        }

        // 機能キーは担当者が決まっている間だけ使える
        private void subFkey_Function()
        {
            // Disabling the panel disables all of its buttons.
            CntFP.Enabled = CntHP.mcntHP_NAME[9] != "";
        }

        /// <summary>
        /// Calling the DropDown handlers directly binds every combo once up front, without opening
        /// any list.
        /// </summary>
        private void subコンボボックスデータ設定()
        {
            cbo店舗To_DropDown(cbo店舗To, EventArgs.Empty);
            cbo担当To_DropDown(cbo担当To, EventArgs.Empty);
            cbo大分類To_DropDown(cbo大分類To, EventArgs.Empty);
            cbo分類To_DropDown(cbo分類To, EventArgs.Empty);
            cbo部門To_DropDown(cbo部門To, EventArgs.Empty);
            cbo仕入To_DropDown(cbo仕入To, EventArgs.Empty);
            cboメーカーTo_DropDown(cboメーカーTo, EventArgs.Empty);
            cboクラスTo_DropDown(cboクラスTo, EventArgs.Empty);
            cboレジ番号To_DropDown(cboレジ番号To, EventArgs.Empty);
            cbo特売To_DropDown(cbo特売To, EventArgs.Empty);
            cbo客層From_DropDown(cbo客層From, EventArgs.Empty);
            cbo客層To_DropDown(cbo客層To, EventArgs.Empty);
        }

        // コンボにマスタの名称を並べる。値はキーの最後の列 (コード)
        private static void subCbo_Set(ComboBox cbo, DataTable dtb, string strFilter)
        {
            cbo.DisplayMember = "NM";
            // Last() throws when the table has no primary key.
            cbo.ValueMember = dtb.PrimaryKey.Last().ColumnName;
            // A new DataView per combo gives each combo its own binding position, so the 客層 From
            // and To combos keep separate selections even though both use the same table.
            cbo.DataSource = new DataView(dtb, strFilter, "", DataViewRowState.CurrentRows);
            // Binding selects the first row; -1 leaves the combo empty until the user picks.
            cbo.SelectedIndex = -1;
        }

        private static void subCbo_Commit(ComboBox cbo, TextBox txt)
        {
            // With no selection, SelectedValue is null and the box is set to an empty string.
            txt.Text = Convert.ToString(cbo.SelectedValue);
        }

        private void cbo店舗To_SelectionChangeCommitted(object sender, EventArgs e) { subCbo_Commit(cbo店舗To, txt店舗To); }
        private void cbo店舗To_DropDown(object sender, EventArgs e) { subCbo_Set(cbo店舗To, ModSK0504_Main.gdtbTenpo, ""); }
        /// <summary>
        /// Focus returns to the paired text box after the list closes.
        /// </summary>
        private void cbo店舗To_DropDownClosed(object sender, EventArgs e) { txt店舗To.Focus(); }
        private void cbo担当To_SelectionChangeCommitted(object sender, EventArgs e) { subCbo_Commit(cbo担当To, txt担当To); }
        private void cbo担当To_DropDown(object sender, EventArgs e) { subCbo_Set(cbo担当To, ModSK0504_Main.gdtbTanto, ""); }
        private void cbo担当To_DropDownClosed(object sender, EventArgs e) { txt担当To.Focus(); }
        private void cbo大分類To_SelectionChangeCommitted(object sender, EventArgs e) { subCbo_Commit(cbo大分類To, txt大分類To); }
        private void cbo大分類To_DropDown(object sender, EventArgs e) { subCbo_Set(cbo大分類To, ModSK0504_Main.gdtbDbnri, ""); }
        private void cbo大分類To_DropDownClosed(object sender, EventArgs e) { txt大分類To.Focus(); }
        private void cbo分類To_SelectionChangeCommitted(object sender, EventArgs e) { subCbo_Commit(cbo分類To, txt分類To); }
        private void cbo分類To_DropDown(object sender, EventArgs e) { subCbo_Set(cbo分類To, ModSK0504_Main.gdtbBunri, ""); }
        private void cbo分類To_DropDownClosed(object sender, EventArgs e) { txt分類To.Focus(); }
        private void cbo部門To_SelectionChangeCommitted(object sender, EventArgs e) { subCbo_Commit(cbo部門To, txt部門To); }
        private void cbo部門To_DropDown(object sender, EventArgs e) { subCbo_Set(cbo部門To, ModSK0504_Main.gdtbBumon, ""); }
        private void cbo部門To_DropDownClosed(object sender, EventArgs e) { txt部門To.Focus(); }
        private void cbo仕入To_SelectionChangeCommitted(object sender, EventArgs e) { subCbo_Commit(cbo仕入To, txt仕入To); }
        private void cbo仕入To_DropDown(object sender, EventArgs e) { subCbo_Set(cbo仕入To, ModSK0504_Main.gdtbSiire, ""); }
        private void cbo仕入To_DropDownClosed(object sender, EventArgs e) { txt仕入To.Focus(); }
        private void cboメーカーTo_SelectionChangeCommitted(object sender, EventArgs e) { subCbo_Commit(cboメーカーTo, txtメーカーTo); }
        private void cboメーカーTo_DropDown(object sender, EventArgs e) { subCbo_Set(cboメーカーTo, ModSK0504_Main.gdtbMaker, ""); }
        private void cboメーカーTo_DropDownClosed(object sender, EventArgs e) { txtメーカーTo.Focus(); }
        private void cboクラスTo_SelectionChangeCommitted(object sender, EventArgs e) { subCbo_Commit(cboクラスTo, txtクラスTo); }
        private void cboクラスTo_DropDown(object sender, EventArgs e) { subCbo_Set(cboクラスTo, ModSK0504_Main.gdtbClass, ""); }
        private void cboクラスTo_DropDownClosed(object sender, EventArgs e) { txtクラスTo.Focus(); }
        private void cboレジ番号To_SelectionChangeCommitted(object sender, EventArgs e) { subCbo_Commit(cboレジ番号To, txtレジ番号To); }
        private void cboレジ番号To_DropDown(object sender, EventArgs e) { subCbo_Set(cboレジ番号To, ModSK0504_Main.gdtbRegmf, ""); }
        private void cboレジ番号To_DropDownClosed(object sender, EventArgs e) { txtレジ番号To.Focus(); }
        private void cbo特売To_SelectionChangeCommitted(object sender, EventArgs e) { subCbo_Commit(cbo特売To, txt特売To); }
        /// <summary>
        /// 特売 and 客層 read sname filtered to main 9 and 22, the same kinds the picker lists for
        /// master numbers 9 and 22.
        /// </summary>
        private void cbo特売To_DropDown(object sender, EventArgs e) { subCbo_Set(cbo特売To, ModSK0504_Main.gdtbSname, "MAIN = 9"); }
        private void cbo特売To_DropDownClosed(object sender, EventArgs e) { txt特売To.Focus(); }
        private void cbo客層From_SelectionChangeCommitted(object sender, EventArgs e) { subCbo_Commit(cbo客層From, txt客層From); }
        private void cbo客層From_DropDown(object sender, EventArgs e) { subCbo_Set(cbo客層From, ModSK0504_Main.gdtbSname, "MAIN = 22"); }
        private void cbo客層From_DropDownClosed(object sender, EventArgs e) { txt客層From.Focus(); }
        private void cbo客層To_SelectionChangeCommitted(object sender, EventArgs e) { subCbo_Commit(cbo客層To, txt客層To); }
        private void cbo客層To_DropDown(object sender, EventArgs e) { subCbo_Set(cbo客層To, ModSK0504_Main.gdtbSname, "MAIN = 22"); }
        private void cbo客層To_DropDownClosed(object sender, EventArgs e) { txt客層To.Focus(); }
    }
}
