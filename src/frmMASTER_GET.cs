/*
 * Lists one master's code and name rows for choosing. Before showing the form, the caller sets the
 * master number, company and optional store range in the public In fields; after it closes, the
 * caller reads mblnOutFlag, mlngOutCD and mstrOutNM. The list is rebuilt from the database every
 * time the form becomes visible.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace frmMASTER_GET
{
    // マスタ検索: mintInMaster のマスタを一覧し、Enter かダブルクリックで選んだコードと名称を返す。Esc で取消。
    public class frmMASTER_GET : Form
    {
        /// <summary>
        /// mintInMaster picks the table and mintInKaisya the company when the list is built.
        /// </summary>
        public int mintInMaster, mintInMasterSub, mintInKaisya;
        public bool mblnInCond1_Flag, mblnInCond2_Flag, mblnOutFlag;
        public string mstrInCond1_Name = "", mstrInCond2_Name = "", mstrOutNM = "";
        /// <summary>
        /// The store bounds apply only while mblnInCond1_Flag is true.
        /// </summary>
        public long mlngInCond1_From, mlngInCond1_To, mlngInCond2_From, mlngInCond2_To, mlngOutCD;
        private readonly ListView lvwMaster = new ListView();

        public frmMASTER_GET()
        {
            Text = "マスタ検索";
            ClientSize = new System.Drawing.Size(360, 420);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            KeyPreview = true;
            lvwMaster.Dock = DockStyle.Fill;
            lvwMaster.View = View.Details;
            lvwMaster.FullRowSelect = true;
            lvwMaster.MultiSelect = false;
            lvwMaster.HideSelection = false;
            lvwMaster.Columns.Add("コード", 100);
            lvwMaster.Columns.Add("名称", 230);
            lvwMaster.DoubleClick += lvwMaster_DoubleClick;
            Controls.Add(lvwMaster);
            KeyDown += frmMASTER_GET_KeyDown;
        }

        /// <summary>
        /// Reloading on every show picks up the In fields as set for this use; becoming hidden does
        /// not reload.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) subList_Set();
        }

        // 会社のマスタを読み、mblnInCond1_Flag のときは mlngInCond1_From～To の店舗だけにする
        private void subList_Set()
        {
            // Cleared first, so closing without a choice reads as no selection.
            mblnOutFlag = false;
            var dtb = new DataTable();
            string strCd = "CD", strFilter = "";
            // A master number with no case leaves dtb without columns, so the list comes out
            // empty.
            switch (mintInMaster)
            {
                case 3: new clsTENPO.clsTENPO { mintKAISYA = mintInKaisya }.fncSQL_DataTable_Index_Get(ref dtb); break;
                case 4: new clsREGMF.clsREGMF { mintKaisya = mintInKaisya }.fncSQL_DataTable_Index_Get(ref dtb); break;
                case 5: new clsBUMON.clsBUMON { mintKaisya = mintInKaisya }.fncSQL_DataTable_Index_Get(ref dtb); break;
                case 6: new clsDBNRI.clsDBNRI { mintKAISYA = mintInKaisya }.fncSQL_DataTable_Index_Get(ref dtb); break;
                case 7: new clsBUNRI.clsBUNRI { mintKAISYA = mintInKaisya }.fncSQL_DataTable_Index_Get(ref dtb); break;
                case 8: new clsSIIRE.clsSIIRE { mintKAISYA = mintInKaisya }.fncSQL_DataTable_Index_Get(ref dtb); break;
                case 13: new clsCLASS.clsCLASS { mintKaisya = mintInKaisya }.fncSQL_DataTable_Index_Get(ref dtb); break;
                case 14: new clsTANTO.clsTANTO { mintKAISYA = mintInKaisya }.fncSQL_DataTable_Index_Get(ref dtb); break;
                case 23: new clsMAKER.clsMAKER { mintKaisya = mintInKaisya }.fncSQL_DataTable_Index_Get(ref dtb); break;
                case 9:
                case 22:
                    // 名称マスタは種別 (マスタ番号) の名称だけ
                    new clsSNAME.clsSNAME { mintKaisya = mintInKaisya }.fncSQL_DataTable_Index_Get(ref dtb);
                    strCd = "SUB";
                    // sname rows use SUB as the code and are limited to one kind: mintInMaster 22
                    // gives the filter MAIN = 22.
                    strFilter = "MAIN = " + mintInMaster;
                    break;
            }
            // Of the tables loaded here, only regmf has a TENPO column; column names match
            // regardless of case. With From 1 and To 1 the filter becomes TENPO >= 1 AND TENPO <=
            // 1.
            if (mblnInCond1_Flag && dtb.Columns.Contains("TENPO"))
            {
                strFilter = "TENPO >= " + mlngInCond1_From + " AND TENPO <= " + mlngInCond1_To;
            }

            lvwMaster.Items.Clear();
            // An empty filter selects every row.
            foreach (DataRow row in dtb.Select(strFilter))
            {
                lvwMaster.Items.Add(new ListViewItem(new[] { Convert.ToString(row[strCd]), Convert.ToString(row["NM"]) }));
            }
            if (lvwMaster.Items.Count > 0)
            {
                // Preselecting the first row lets Enter pick at once.
                lvwMaster.Items[0].Selected = true;
                lvwMaster.Items[0].Focused = true;
            }
            ActiveControl = lvwMaster;
        }

        private void subSelect()
        {
            if (lvwMaster.SelectedItems.Count == 0) return;
            // The code text must parse as a long; a non-numeric code throws here.
            mlngOutCD = long.Parse(lvwMaster.SelectedItems[0].Text);
            mstrOutNM = lvwMaster.SelectedItems[0].SubItems[1].Text;
            mblnOutFlag = true;
            Close();
        }

        /// <summary>
        /// KeyPreview, set in the constructor, lets the form see Enter and Escape before the list
        /// does.
        /// </summary>
        private void frmMASTER_GET_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) subSelect();
            else if (e.KeyCode == Keys.Escape) Close();
        }

        private void lvwMaster_DoubleClick(object sender, EventArgs e)
        {
            subSelect();
        }
    }
}
