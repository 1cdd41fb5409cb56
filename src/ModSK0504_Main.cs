/*
 * Starts the program by reading the company number and connection string from SK0504.ini, then
 * running the mFrmSK0504 screen. The class holds what the screen and the master picker share for
 * the whole process: the per-item settings, one reused picker form, one DataTable per master and
 * one loader per master. subIni_Read must run first, because the loaders connect through
 * cls共通処理.gstrConnect, which starts empty.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace SK0504
{
    // 起動処理と、画面・検索画面が共有する値 (VB のモジュール)
    public static class ModSK0504_Main
    {
        /// <summary>
        /// Settings of one screen item, stored at the index of the item's From tag.
        /// </summary>
        public struct udt項目Data
        {
            public int mintFlag;        // 1: 項目を使う
            public int mintToTxtFlag;   // 1: To の入力欄を使う
            public int mintHome;        // ホーム・キーで開くマスタ番号 (99: 日付)
        }

        /// <summary>
        /// 55 slots, so tags 0 to 54 fit; a larger tag in the screen definition throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static udt項目Data[] gudt項目Data = new udt項目Data[55];
        public static int gintIni会社;
        /// <summary>
        /// A single picker instance serves every search, so its public input fields keep the last
        /// caller's values until they are set again.
        /// </summary>
        public static frmMASTER_GET.frmMASTER_GET gFrmMs_Get = new frmMASTER_GET.frmMASTER_GET();

        public static DataTable gdtbMain = new DataTable(), gdtbTenpo = new DataTable(), gdtbTanto = new DataTable(),
            gdtbDbnri = new DataTable(), gdtbBunri = new DataTable(), gdtbBumon = new DataTable(),
            gdtbSiire = new DataTable(), gdtbMaker = new DataTable(), gdtbClass = new DataTable(),
            gdtbRegmf = new DataTable(), gdtbSname = new DataTable(), gdtbToknm = new DataTable(),
            gdtbBainm = new DataTable(), gdtbMixmt = new DataTable();

        public static clsTENPO.clsTENPO gobjTenpo = new clsTENPO.clsTENPO();
        public static clsTANTO.clsTANTO gobjTanto = new clsTANTO.clsTANTO();
        public static clsDBNRI.clsDBNRI gobjDbnri = new clsDBNRI.clsDBNRI();
        public static clsBUNRI.clsBUNRI gobjBunri = new clsBUNRI.clsBUNRI();
        public static clsBUMON.clsBUMON gobjBumon = new clsBUMON.clsBUMON();
        public static clsSIIRE.clsSIIRE gobjSiire = new clsSIIRE.clsSIIRE();
        public static clsMAKER.clsMAKER gobjMaker = new clsMAKER.clsMAKER();
        public static clsCLASS.clsCLASS gobjClass = new clsCLASS.clsCLASS();
        public static clsREGMF.clsREGMF gobjRegmf = new clsREGMF.clsREGMF();
        public static clsSNAME.clsSNAME gobjSname = new clsSNAME.clsSNAME();
        public static clsTOKNM.clsTOKNM gobjToknm = new clsTOKNM.clsTOKNM();
        public static clsBAINM.clsBAINM gobjBainm = new clsBAINM.clsBAINM();
        public static clsMIXMT.clsMIXMT gobjMixmt = new clsMIXMT.clsMIXMT();

        [STAThread]
        public static void Main()
        {
            subIni_Read();
            Application.Run(new mFrmSK0504());
        }

        // SK0504.ini の会社と接続先を読む
        public static void subIni_Read()
        {
            foreach (string strLine in File.ReadAllLines(fncPath("SK0504.ini")))
            {
                // Splitting into at most two parts keeps any later '=' in the value:
                // CONNECT=Host=db;Database=x gives key CONNECT and value Host=db;Database=x. Keys
                // are compared exactly with no trimming, and a later line with the same key
                // overwrites an earlier one.
                string[] strItem = strLine.Split(new[] { '=' }, 2);
                // A KAISYA line with no '=' or with a non-integer value throws.
                if (strItem[0] == "KAISYA") gintIni会社 = int.Parse(strItem[1]);
                if (strItem[0] == "CONNECT") cls共通処理.cls共通処理.gstrConnect = strItem[1];
            }
        }

        // 実行ファイルと同じフォルダのファイル
        public static string fncPath(string strFile)
        {
            // Resolves against the folder of the assembly file, not the current directory.
            return Path.Combine(Path.GetDirectoryName(typeof(ModSK0504_Main).Assembly.Location), strFile);
        }
    }
}
