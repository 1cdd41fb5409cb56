/*
 * Builds the header panel with a staff-code box and a staff-name label, and exposes both through
 * an indexer by slot number.
 */
using System.Windows.Forms;

namespace cntHaedPanel
{
    // 画面のヘッダー: mcntHP_NAME[8] は担当者コードの入力欄 (Tag 0)、[9] はその名称
    public class cntHaedPanel : Panel
    {
        internal readonly TextBox txt担当者 = new TextBox();
        private readonly Label lbl担当者 = new Label(), lbl担当者名 = new Label();
        public readonly HP_NAME mcntHP_NAME;

        public cntHaedPanel()
        {
            lbl担当者.Text = "担当者";
            lbl担当者.Location = new System.Drawing.Point(8, 11);
            lbl担当者.AutoSize = true;
            txt担当者.Location = new System.Drawing.Point(70, 8);
            txt担当者.Size = new System.Drawing.Size(70, 19);
            // Tag 0 makes this box item 0 for the screen's Home-key handling.
            txt担当者.Tag = "0";
            lbl担当者名.Location = new System.Drawing.Point(150, 11);
            lbl担当者名.Size = new System.Drawing.Size(200, 19);
            Controls.AddRange(new Control[] { lbl担当者, txt担当者, lbl担当者名 });
            // Only slots 8 and 9 hold controls; any other index reaches a null entry and throws
            // NullReferenceException.
            mcntHP_NAME = new HP_NAME(new Control[] { null, null, null, null, null, null, null, null, txt担当者, lbl担当者名 });
        }

        public class HP_NAME
        {
            private readonly Control[] mctl;

            internal HP_NAME(Control[] ctl)
            {
                mctl = ctl;
            }

            /// <summary>
            /// Reads and writes the Text of the control in that slot, so setting [9] changes the
            /// shown name.
            /// </summary>
            public string this[int intIndex]
            {
                get { return mctl[intIndex].Text; }
                set { mctl[intIndex].Text = value; }
            }
        }
    }
}
