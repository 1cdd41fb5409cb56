/*
 * Builds a row of twelve buttons labelled F1 to F12.
 */
using System.Windows.Forms;

namespace cntFkeyPanel
{
    // 機能キーの行: F1～F12 のボタン。画面が使うキーに名称と処理を付ける
    public class cntFkeyPanel : Panel
    {
        /// <summary>
        /// Index 0 stays null, so mbtnFkey[n] is key Fn.
        /// </summary>
        public readonly Button[] mbtnFkey = new Button[13];

        public cntFkeyPanel()
        {
            for (int i = 1; i <= 12; i++)
            {
                mbtnFkey[i] = new Button();
                mbtnFkey[i].Text = "F" + i;
                // Buttons are 64 wide on a 68 step: F1 sits at x 6 and F2 at x 74.
                mbtnFkey[i].Location = new System.Drawing.Point(i * 68 - 62, 5);
                mbtnFkey[i].Size = new System.Drawing.Size(64, 40);
                mbtnFkey[i].TabStop = false;
                Controls.Add(mbtnFkey[i]);
            }
        }
    }
}
