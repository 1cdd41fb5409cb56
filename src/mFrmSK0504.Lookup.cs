/*
 * Serves the form's Home-key lookups and date pickers, and builds the in-memory tables the form
 * reads. subHome_Key_Down either shows one of two month calendars or sets up and opens the shared
 * master picker in ModSK0504_Main.gFrmMs_Get. A calendar's DateSelected handler writes the picked
 * date into the From or To box chosen by the mintTag field. A picker result comes back through the
 * fields mstrCd, mstrNm and mintHomeFlag. subMainDataTable_Set lays out the columns and key of
 * gdtbMain, and each subGet...NM method gives one shared name table its key and fills it for the
 * company in gintIni会社. Every table builder adds columns by name, so each is meant to run once per
 * table.
 */
using cls共通処理;
using clsBAINM;
using clsBUMON;
using clsBUNRI;
using clsCLASS;
using clsDBNRI;
using clsMAKER;
using clsMIXMT;
using clsREGMF;
using clsSIIRE;
using clsSNAME;
using clsTANTO;
using clsTENPO;
using clsTOKNM;
using frmMASTER_GET;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data;
using System.Windows.Forms;
using cntFkeyPanel;
using cntHaedPanel;

namespace SK0504
{
    public partial class mFrmSK0504 : Form
    {
        // *************************************************************************************
        //機    能：ホーム・キー押下
        //
        //戻 り 値：なし
        //
        //引    数：intTag      :ﾀｸﾞ順序
        //
        //機能説明：
        //
        //備    考：
        // *************************************************************************************

        private void subHome_Key_Down(int intTag)
        {
            // The item's mintHome value picks the action: 99 leads to a calendar, and any other
            // value goes to the master picker as its master kind through mintInMaster.
            var intHome = ModSK0504_Main.gudt項目Data[intTag].mintHome;
            // Results are cleared first, so a cancelled lookup or a calendar press leaves mstrCd
            // and mstrNm empty and mintHomeFlag at 0 for the caller.
            mstrCd = "";
            mstrNm = "";
            mintHomeFlag = 0;
            // intFlag decides whether the picker opens at all; it only becomes 1 once the picker's
            // first condition has been prepared.
            int intFlag = 0;

            // Both calendars are hidden before either is shown, so at most one is visible after
            // this method.
            mclMCalenderFrom.Visible = false;
            mclMCalenderTo.Visible = false;

            // In the calendar case the choice goes by the mintTag field, not the intTag argument;
            // a mintTag in neither list shows no calendar and the method ends with nothing set.
            if (intHome == 99)
            {

                // テキストボックスのタグ順を調査
                if (mintTag == 1 | mintTag == 47 | mintTag == 49 | mintTag == 51 | mintTag == 53)
                {
                    // Enabled is turned back on because the DateSelected handlers disable the
                    // calendar after each pick; the early return skips all picker setup.
                    mclMCalenderFrom.Visible = true;
                    mclMCalenderFrom.Enabled = true;
                    return;
                }
                else if (mintTag == 2 | mintTag == 48 | mintTag == 50 | mintTag == 52 | mintTag == 54)
                {

                    mclMCalenderTo.Visible = true;
                    mclMCalenderTo.Enabled = true;
                    return;
                }
            }
            else
            {
                // objFrmMs_Get refers to the same picker form as ModSK0504_Main.gFrmMs_Get, so
                // settings made here stay on it between presses, and the results below are read
                // through either reference.
                var objFrmMs_Get = ModSK0504_Main.gFrmMs_Get;
                // For these master kinds the picker is narrowed by store. That only happens when
                // item 3 (the store item) is in use. With no store item, or an empty store From
                // box, intFlag stays 0 and no picker opens at all.
                if (intHome == 4 | intHome == C_商品 | intHome == C_区分 | intHome == 20 | intHome == C_ダミー1)
                {
                    if (ModSK0504_Main.gudt項目Data[3].mintFlag == 1 && !string.IsNullOrEmpty(txt店舗From.Text))
                    {
                        // When item 3 has a To box, the store range is applied only if both boxes
                        // hold the same text: From 12 and To 12 gives the range 12..12, while From
                        // 12 and To 15 leaves intFlag at 0 and no picker opens.
                        if (ModSK0504_Main.gudt項目Data[3].mintToTxtFlag == 1)
                        {
                            if ((txt店舗From.Text ?? "") == (txt店舗To.Text ?? ""))
                            {
                                objFrmMs_Get.mblnInCond1_Flag = true;
                                objFrmMs_Get.mlngInCond1_From = Conversions.ToLong(txt店舗From.Text);
                                objFrmMs_Get.mlngInCond1_To = Conversions.ToLong(txt店舗To.Text);
                                intFlag = 1;
                            }
                        }
                        else
                        {
                            // Without a To box the From value is used as both ends of the range,
                            // so From 12 gives 12..12.
                            objFrmMs_Get.mblnInCond1_Flag = true;
                            objFrmMs_Get.mlngInCond1_From = Conversions.ToLong(txt店舗From.Text);
                            objFrmMs_Get.mlngInCond1_To = Conversions.ToLong(txt店舗From.Text);
                            intFlag = 1;
                        }
                    }
                }
                else
                {
                    // Master kinds outside the list above are not narrowed by store, so the first
                    // condition is switched off and its values cleared, and the picker always
                    // opens for them.
                    objFrmMs_Get.mblnInCond1_Flag = false;
                    objFrmMs_Get.mstrInCond1_Name = "";
                    objFrmMs_Get.mlngInCond1_From = 0;
                    objFrmMs_Get.mlngInCond1_To = 0;
                    intFlag = 1;
                }

                if (intFlag == 1)
                {
                    // The second condition is reset on every opening, so values left on the shared
                    // picker by an earlier press cannot narrow this lookup.
                    objFrmMs_Get.mblnInCond2_Flag = false;
                    objFrmMs_Get.mstrInCond2_Name = "";
                    objFrmMs_Get.mlngInCond2_From = 0;
                    objFrmMs_Get.mlngInCond2_To = 0;
                    objFrmMs_Get.mintInMaster = intHome;
                    objFrmMs_Get.mintInMasterSub = 7;
                    objFrmMs_Get.mintInKaisya = ModSK0504_Main.gintIni会社;
                    // mblnChk_Cancel is set to true whenever the picker is about to open, whether
                    // or not a value is then chosen.
                    mblnChk_Cancel = true;

                    if (objFrmMs_Get.mblnInCond1_Flag == true)
                    {
                        // Height is only assigned when the first condition is on; otherwise the
                        // picker keeps whatever height it already has.
                        objFrmMs_Get.Height = 500;
                        if (objFrmMs_Get.mblnInCond2_Flag == true)
                        {
                            objFrmMs_Get.Height = 525;
                        }
                    }

                    // ShowDialog blocks until the picker closes; mblnOutFlag on the picker then
                    // tells whether a value was chosen.
                    objFrmMs_Get.ShowDialog();

                    if (objFrmMs_Get.mblnOutFlag == true)
                    {
                        // mintHomeFlag becomes 1 for any chosen value, even when the master kind
                        // matches no case below and mstrCd stays empty.
                        mintHomeFlag = 1;
                        // Each case formats the chosen code with '#' placeholders ending in one
                        // '0', which prints at least one digit and never pads: 0 becomes "0" and
                        // 1234 becomes "1234" under every pattern here. The name is copied as
                        // given, then focus moves to the next tab stop, wrapping past the last
                        // control.
                        switch (objFrmMs_Get.mintInMaster)
                        {
                            case 3:
                                {
                                    mstrCd = Strings.Format(objFrmMs_Get.mlngOutCD, "####0");
                                    mstrNm = ModSK0504_Main.gFrmMs_Get.mstrOutNM;
                                    SelectNextControl(ActiveControl, true, true, true, true);
                                    break;
                                }

                            case 4:
                                {
                                    mstrCd = Strings.Format(objFrmMs_Get.mlngOutCD, "###0");
                                    mstrNm = ModSK0504_Main.gFrmMs_Get.mstrOutNM;
                                    SelectNextControl(ActiveControl, true, true, true, true);
                                    break;
                                }

                            case 5:
                                {
                                    mstrCd = Strings.Format(objFrmMs_Get.mlngOutCD, "###0");
                                    mstrNm = ModSK0504_Main.gFrmMs_Get.mstrOutNM;
                                    SelectNextControl(ActiveControl, true, true, true, true);
                                    break;
                                }

                            case 6:
                                {
                                    mstrCd = Strings.Format(objFrmMs_Get.mlngOutCD, "###0");
                                    mstrNm = ModSK0504_Main.gFrmMs_Get.mstrOutNM;
                                    SelectNextControl(ActiveControl, true, true, true, true);
                                    break;
                                }

                            case 7:
                                {
                                    mstrCd = Strings.Format(objFrmMs_Get.mlngOutCD, "###0");
                                    mstrNm = ModSK0504_Main.gFrmMs_Get.mstrOutNM;
                                    SelectNextControl(ActiveControl, true, true, true, true);
                                    break;
                                }

                            case 8:
                                {
                                    mstrCd = Strings.Format(objFrmMs_Get.mlngOutCD, "#####0");
                                    mstrNm = ModSK0504_Main.gFrmMs_Get.mstrOutNM;
                                    SelectNextControl(ActiveControl, true, true, true, true);
                                    break;
                                }

                            case 9:
                                {
                                    mstrCd = Strings.Format(objFrmMs_Get.mlngOutCD, "########0");
                                    mstrNm = ModSK0504_Main.gFrmMs_Get.mstrOutNM;
                                    SelectNextControl(ActiveControl, true, true, true, true);
                                    break;
                                }

                            case C_商品:
                                {
                                    mstrCd = Strings.Format(objFrmMs_Get.mlngOutCD, "############0");
                                    mstrNm = ModSK0504_Main.gFrmMs_Get.mstrOutNM;
                                    SelectNextControl(ActiveControl, true, true, true, true);
                                    break;
                                }

                            case 14:
                                {
                                    mstrCd = Strings.Format(objFrmMs_Get.mlngOutCD, "####0");
                                    mstrNm = ModSK0504_Main.gFrmMs_Get.mstrOutNM;
                                    SelectNextControl(ActiveControl, true, true, true, true);
                                    break;
                                }

                            case 22:
                                {
                                    mstrCd = Strings.Format(objFrmMs_Get.mlngOutCD, "############0");
                                    mstrNm = ModSK0504_Main.gFrmMs_Get.mstrOutNM;
                                    SelectNextControl(ActiveControl, true, true, true, true);
                                    break;
                                }

                            case 23:
                                {
                                    mstrCd = Strings.Format(objFrmMs_Get.mlngOutCD, "###0");
                                    mstrNm = ModSK0504_Main.gFrmMs_Get.mstrOutNM;
                                    SelectNextControl(ActiveControl, true, true, true, true);
                                    break;
                                }

                            case C_区分:
                                {
                                    mstrCd = Strings.Format(objFrmMs_Get.mlngOutCD, "##0");
                                    mstrNm = ModSK0504_Main.gFrmMs_Get.mstrOutNM;
                                    SelectNextControl(ActiveControl, true, true, true, true);
                                    break;
                                }

                            case 20:
                                {
                                    mstrCd = Strings.Format(objFrmMs_Get.mlngOutCD, "##0");
                                    mstrNm = ModSK0504_Main.gFrmMs_Get.mstrOutNM;
                                    SelectNextControl(ActiveControl, true, true, true, true);
                                    break;
                                }

                            case C_ダミー1:
                                {
                                    mstrCd = Strings.Format(objFrmMs_Get.mlngOutCD, "##0");
                                    mstrNm = ModSK0504_Main.gFrmMs_Get.mstrOutNM;
                                    SelectNextControl(ActiveControl, true, true, true, true);
                                    break;
                                }

                            case 13:
                                {
                                    mstrCd = Strings.Format(objFrmMs_Get.mlngOutCD, "##0");
                                    mstrNm = ModSK0504_Main.gFrmMs_Get.mstrOutNM;
                                    SelectNextControl(ActiveControl, true, true, true, true);
                                    break;
                                }
                        }

                        // Tag 0 also gets the code written into slot 8 of CntHP.mcntHP_NAME, and
                        // then subTANTO_Get(true) runs. After the function keys are refreshed,
                        // focus is placed on txt日付From, whatever control SelectNextControl moved
                        // to before.
                        if (intTag == 0)
                        {
                            CntHP.mcntHP_NAME[8] = Strings.Format(objFrmMs_Get.mlngOutCD, "####0");
                            subTANTO_Get(true);
                            SelectNextControl(ActiveControl, true, true, true, true);
                            subFkey_Function();
                            txt日付From.Focus();
                        }
                    }
                    else if (intTag == 0)
                    {
                        subFkey_Function();
                    }
                }
            }
        }

        // *******************************************************************************
        //機 能 : ｶﾚﾝﾀﾞｰ選択イベント
        //
        //戻 り 値 :
        //
        //引 数 :
        //
        //機能説明 :
        //
        //備 考 :
        // *******************************************************************************
        private void mclMCalenderFrom_DateSelected(object sender, DateRangeEventArgs e)
        {
            // The mintTag field, set when a box was entered, routes the pick; the tags here match
            // the From list that subHome_Key_Down checks before showing this calendar.
            // SelectionEnd is the picked day when a single date is clicked.
            if (mintTag == 1)
            {
                // Conversions.ToString writes the date as text in the current culture's date
                // format, replacing whatever the box held.
                txt日付From.Text = Conversions.ToString(mclMCalenderFrom.SelectionEnd);
            }
            else if (mintTag == 47)
            {
                // Mid is 1-based and keeps the first 7 characters, so date text laid out as
                // yyyy/MM/dd keeps yyyy/MM; a culture with another date layout gives a different
                // cut.
                txt年月From.Text = Strings.Mid(Conversions.ToString(mclMCalenderFrom.SelectionEnd), 1, 7);
            }
            else if (mintTag == 49)
            {
                txt伝票日付From.Text = Conversions.ToString(mclMCalenderFrom.SelectionEnd);
            }
            else if (mintTag == 51)
            {
                txt入荷日付From.Text = Conversions.ToString(mclMCalenderFrom.SelectionEnd);
            }
            else if (mintTag == 53)
            {
                txt発注日付From.Text = Conversions.ToString(mclMCalenderFrom.SelectionEnd);
            }

            // The calendar is hidden and disabled even when mintTag matches no branch, in which
            // case the pick writes nothing.
            mclMCalenderFrom.Visible = false;
            mclMCalenderFrom.Enabled = false;
        }

        private void mclMCalenderTo_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Same routing as the From calendar, for the To tags 2, 48, 50, 52 and 54 that
            // subHome_Key_Down checks before showing this one.
            if (mintTag == 2)
            {
                txt日付To.Text = Conversions.ToString(mclMCalenderTo.SelectionEnd);
            }
            else if (mintTag == 48)
            {
                // Same 7-character cut as the From month box, so both month boxes hold text of the
                // same shape.
                txt年月To.Text = Strings.Mid(Conversions.ToString(mclMCalenderTo.SelectionEnd), 1, 7);
            }
            else if (mintTag == 50)
            {
                txt伝票日付To.Text = Conversions.ToString(mclMCalenderTo.SelectionEnd);
            }
            else if (mintTag == 52)
            {
                txt入荷日付To.Text = Conversions.ToString(mclMCalenderTo.SelectionEnd);
            }
            else if (mintTag == 54)
            {
                txt発注日付To.Text = Conversions.ToString(mclMCalenderTo.SelectionEnd);
            }

            // Hiding and disabling here means the next Home press has to show the calendar again.
            mclMCalenderTo.Visible = false;
            mclMCalenderTo.Enabled = false;
        }

        // *************************************************************************************
        //機    能：ﾒｲﾝDataTable作成
        //
        //戻 り 値：なし
        //
        //引    数：なし
        //
        //機能説明：
        //
        //備    考：
        // *************************************************************************************

        private void subMainDataTable_Set()
        {
            // Clear removes rows only; columns and the key stay. The columns below are added by
            // name, so the table must hold none of them when this runs, since adding a column name
            // that already exists throws.
            ModSK0504_Main.gdtbMain.Clear();
            // The seven columns kept in ary form the composite primary key: a row is identified by
            // all seven together, Rows.Find takes seven values in this order, and adding a row
            // whose seven values match an existing row throws.
            var ary = new DataColumn[7];
            ary[0] = ModSK0504_Main.gdtbMain.Columns.Add("TENPO", typeof(int));
            ary[1] = ModSK0504_Main.gdtbMain.Columns.Add("S_DATE", typeof(int));
            ary[2] = ModSK0504_Main.gdtbMain.Columns.Add("REGNO", typeof(int));
            ary[3] = ModSK0504_Main.gdtbMain.Columns.Add("KYAKU", typeof(long));
            ary[4] = ModSK0504_Main.gdtbMain.Columns.Add("DDATE", typeof(int));
            ary[5] = ModSK0504_Main.gdtbMain.Columns.Add("DENP", typeof(int));
            ary[6] = ModSK0504_Main.gdtbMain.Columns.Add("KUBN", typeof(int));
            // A default of 0 fills any key column that a new row leaves unset, so partly filled
            // rows still get a complete key.
            ModSK0504_Main.gdtbMain.Columns["TENPO"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns["S_DATE"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns["REGNO"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns["KYAKU"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns["DDATE"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns["DENP"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns["KUBN"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.PrimaryKey = ary;

            // Value columns come in numbered groups: group 0 has DKUBN, KOSU, KINGAKU and
            // CREDIT_KUBN, and groups 1 to 10 have only DKUBN, KINGAKU and CREDIT_KUBN, so there
            // is no KOSU_1 or later. With the key this gives 7 + 4 + 10 x 3 = 41 columns.
            ModSK0504_Main.gdtbMain.Columns.Add("DKUBN_0", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["DKUBN_0"].DefaultValue = 0;
            // The int 0 default is converted by DataColumn to the decimal type of the column, so
            // amount and count columns start at 0 in new rows.
            ModSK0504_Main.gdtbMain.Columns.Add("KOSU_0", typeof(decimal));
            ModSK0504_Main.gdtbMain.Columns["KOSU_0"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("KINGAKU_0", typeof(decimal));
            ModSK0504_Main.gdtbMain.Columns["KINGAKU_0"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("CREDIT_KUBN_0", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["CREDIT_KUBN_0"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("DKUBN_1", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["DKUBN_1"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("KINGAKU_1", typeof(decimal));
            ModSK0504_Main.gdtbMain.Columns["KINGAKU_1"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("CREDIT_KUBN_1", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["CREDIT_KUBN_1"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("DKUBN_2", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["DKUBN_2"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("KINGAKU_2", typeof(decimal));
            ModSK0504_Main.gdtbMain.Columns["KINGAKU_2"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("CREDIT_KUBN_2", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["CREDIT_KUBN_2"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("DKUBN_3", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["DKUBN_3"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("KINGAKU_3", typeof(decimal));
            ModSK0504_Main.gdtbMain.Columns["KINGAKU_3"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("CREDIT_KUBN_3", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["CREDIT_KUBN_3"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("DKUBN_4", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["DKUBN_4"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("KINGAKU_4", typeof(decimal));
            ModSK0504_Main.gdtbMain.Columns["KINGAKU_4"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("CREDIT_KUBN_4", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["CREDIT_KUBN_4"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("DKUBN_5", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["DKUBN_5"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("KINGAKU_5", typeof(decimal));
            ModSK0504_Main.gdtbMain.Columns["KINGAKU_5"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("CREDIT_KUBN_5", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["CREDIT_KUBN_5"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("DKUBN_6", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["DKUBN_6"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("KINGAKU_6", typeof(decimal));
            ModSK0504_Main.gdtbMain.Columns["KINGAKU_6"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("CREDIT_KUBN_6", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["CREDIT_KUBN_6"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("DKUBN_7", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["DKUBN_7"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("KINGAKU_7", typeof(decimal));
            ModSK0504_Main.gdtbMain.Columns["KINGAKU_7"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("CREDIT_KUBN_7", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["CREDIT_KUBN_7"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("DKUBN_8", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["DKUBN_8"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("KINGAKU_8", typeof(decimal));
            ModSK0504_Main.gdtbMain.Columns["KINGAKU_8"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("CREDIT_KUBN_8", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["CREDIT_KUBN_8"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("DKUBN_9", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["DKUBN_9"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("KINGAKU_9", typeof(decimal));
            ModSK0504_Main.gdtbMain.Columns["KINGAKU_9"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("CREDIT_KUBN_9", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["CREDIT_KUBN_9"].DefaultValue = 0;
            // Group 10 is the last; building a name such as DKUBN_11 finds no column in this
            // table.
            ModSK0504_Main.gdtbMain.Columns.Add("DKUBN_10", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["DKUBN_10"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("KINGAKU_10", typeof(decimal));
            ModSK0504_Main.gdtbMain.Columns["KINGAKU_10"].DefaultValue = 0;
            ModSK0504_Main.gdtbMain.Columns.Add("CREDIT_KUBN_10", typeof(int));
            ModSK0504_Main.gdtbMain.Columns["CREDIT_KUBN_10"].DefaultValue = 0;
        }

        // *************************************************************************************
        //機    能：店舗名称取得
        //
        //戻 り 値：なし
        //
        //引    数：なし
        //
        //機能説明：
        //
        //備    考：
        // *************************************************************************************

        private void subGetTenpoNM()
        {
            // CD alone is the key, so Rows.Find on gdtbTenpo takes one int code, and two rows with
            // the same code cannot both be in the table. The columns are added here, so this runs
            // once per table.
            var ary = new DataColumn[1];
            ary[0] = ModSK0504_Main.gdtbTenpo.Columns.Add("CD", typeof(int));
            ModSK0504_Main.gdtbTenpo.PrimaryKey = ary;
            ModSK0504_Main.gdtbTenpo.Columns.Add("NM", typeof(string));

            // The company from gintIni会社 is set on the shared loader before the fill call; the
            // table goes by ref, so the loader works on ModSK0504_Main.gdtbTenpo itself.
            var objTenpo = ModSK0504_Main.gobjTenpo;
            objTenpo.mintKAISYA = ModSK0504_Main.gintIni会社;
            objTenpo.fncSQL_DataTable_Index_Get(ref ModSK0504_Main.gdtbTenpo);
        }

        // *************************************************************************************
        //機    能：大分類名取得
        //
        //戻 り 値：なし
        //
        //引    数：なし
        //
        //機能説明：
        //
        //備    考：
        // *************************************************************************************

        private void subGetDbnriNM()
        {
            // Same layout as the store table: one int CD key plus NM, added here and therefore set
            // up once per table.
            var ary = new DataColumn[1];
            ary[0] = ModSK0504_Main.gdtbDbnri.Columns.Add("CD", typeof(int));
            ModSK0504_Main.gdtbDbnri.PrimaryKey = ary;
            ModSK0504_Main.gdtbDbnri.Columns.Add("NM", typeof(string));

            // The loader gets the company before it fills the shared gdtbDbnri passed by ref.
            var objDbnri = ModSK0504_Main.gobjDbnri;
            objDbnri.mintKAISYA = ModSK0504_Main.gintIni会社;
            objDbnri.fncSQL_DataTable_Index_Get(ref ModSK0504_Main.gdtbDbnri);
        }

        // *************************************************************************************
        //機    能：分類名取得
        //
        //戻 り 値：なし
        //
        //引    数：なし
        //
        //機能説明：
        //
        //備    考：
        // *************************************************************************************

        private void subGetBunriNM()
        {
            // One int CD key plus NM; a lookup by code takes a single value.
            var ary = new DataColumn[1];
            ary[0] = ModSK0504_Main.gdtbBunri.Columns.Add("CD", typeof(int));
            ModSK0504_Main.gdtbBunri.PrimaryKey = ary;
            ModSK0504_Main.gdtbBunri.Columns.Add("NM", typeof(string));

            // Company first, then the fill into the shared gdtbBunri.
            var objBunri = ModSK0504_Main.gobjBunri;
            objBunri.mintKAISYA = ModSK0504_Main.gintIni会社;
            objBunri.fncSQL_DataTable_Index_Get(ref ModSK0504_Main.gdtbBunri);
        }

        // *************************************************************************************
        //機    能：部門名取得
        //
        //戻 り 値：なし
        //
        //引    数：なし
        //
        //機能説明：
        //
        //備    考：
        // *************************************************************************************

        private void subGetBumonNM()
        {
            // One int CD key plus NM, added once per table like the other name tables.
            var ary = new DataColumn[1];
            ary[0] = ModSK0504_Main.gdtbBumon.Columns.Add("CD", typeof(int));
            ModSK0504_Main.gdtbBumon.PrimaryKey = ary;
            ModSK0504_Main.gdtbBumon.Columns.Add("NM", typeof(string));

            // This loader's company property is mintKaisya; it is set before the fill into
            // gdtbBumon.
            var objBumon = ModSK0504_Main.gobjBumon;
            objBumon.mintKaisya = ModSK0504_Main.gintIni会社;
            objBumon.fncSQL_DataTable_Index_Get(ref ModSK0504_Main.gdtbBumon);
        }

        // *************************************************************************************
        //機    能：仕入先名取得
        //
        //戻 り 値：なし
        //
        //引    数：なし
        //
        //機能説明：
        //
        //備    考：
        // *************************************************************************************

        private void subGetSiireNM()
        {
            // One int CD key plus NM; adding a row whose code is already present throws.
            var ary = new DataColumn[1];
            ary[0] = ModSK0504_Main.gdtbSiire.Columns.Add("CD", typeof(int));
            ModSK0504_Main.gdtbSiire.PrimaryKey = ary;
            ModSK0504_Main.gdtbSiire.Columns.Add("NM", typeof(string));

            // Company first, then the fill into the shared gdtbSiire.
            var objSiire = ModSK0504_Main.gobjSiire;
            objSiire.mintKAISYA = ModSK0504_Main.gintIni会社;
            objSiire.fncSQL_DataTable_Index_Get(ref ModSK0504_Main.gdtbSiire);
        }

        // *************************************************************************************
        //機    能：メーカー名取得
        //
        //戻 り 値：なし
        //
        //引    数：なし
        //
        //機能説明：
        //
        //備    考：
        // *************************************************************************************

        private void subGetMakerNM()
        {
            // One int CD key plus NM, set up once per table.
            var ary = new DataColumn[1];
            ary[0] = ModSK0504_Main.gdtbMaker.Columns.Add("CD", typeof(int));
            ModSK0504_Main.gdtbMaker.PrimaryKey = ary;
            ModSK0504_Main.gdtbMaker.Columns.Add("NM", typeof(string));

            // The company goes into mintKaisya before the fill into gdtbMaker.
            var objMaker = ModSK0504_Main.gobjMaker;
            objMaker.mintKaisya = ModSK0504_Main.gintIni会社;
            objMaker.fncSQL_DataTable_Index_Get(ref ModSK0504_Main.gdtbMaker);
        }

        // *************************************************************************************
        //機    能：ｸﾗｽ名取得
        //
        //戻 り 値：なし
        //
        //引    数：なし
        //
        //機能説明：
        //
        //備    考：
        // *************************************************************************************

        private void subGetClassNM()
        {
            // One int CD key plus NM; Rows.Find takes a single code.
            var ary = new DataColumn[1];
            ary[0] = ModSK0504_Main.gdtbClass.Columns.Add("CD", typeof(int));
            ModSK0504_Main.gdtbClass.PrimaryKey = ary;
            ModSK0504_Main.gdtbClass.Columns.Add("NM", typeof(string));

            // Company first, then the fill into the shared gdtbClass.
            var objClass = ModSK0504_Main.gobjClass;
            objClass.mintKaisya = ModSK0504_Main.gintIni会社;
            objClass.fncSQL_DataTable_Index_Get(ref ModSK0504_Main.gdtbClass);
        }

        // *************************************************************************************
        //機    能：担当者名取得
        //
        //戻 り 値：なし
        //
        //引    数：なし
        //
        //機能説明：
        //
        //備    考：
        // *************************************************************************************

        private void subGetTantoNM()
        {
            var ary = new DataColumn[1];
            // CD is long here, unlike the int keys of the other single-key tables, so codes
            // compared against or stored in this table are long values.
            ary[0] = ModSK0504_Main.gdtbTanto.Columns.Add("CD", typeof(long));
            ModSK0504_Main.gdtbTanto.PrimaryKey = ary;
            ModSK0504_Main.gdtbTanto.Columns.Add("NM", typeof(string));

            // The company is set before the fill into gdtbTanto; the long key lets codes wider
            // than int be held.
            var objTanto = ModSK0504_Main.gobjTanto;
            objTanto.mintKAISYA = ModSK0504_Main.gintIni会社;
            objTanto.fncSQL_DataTable_Index_Get(ref ModSK0504_Main.gdtbTanto);
        }

        // *************************************************************************************
        //機    能：ﾚｼﾞ機名取得
        //
        //戻 り 値：なし
        //
        //引    数：なし
        //
        //機能説明：
        //
        //備    考：
        // *************************************************************************************

        private void subGetRegmfNM()
        {
            var ary = new DataColumn[2];
            // The key is TENPO plus CD, so the same CD can appear under different TENPO values;
            // Rows.Find needs both values, TENPO first.
            ary[0] = ModSK0504_Main.gdtbRegmf.Columns.Add("TENPO", typeof(int));
            ary[1] = ModSK0504_Main.gdtbRegmf.Columns.Add("CD", typeof(int));
            ModSK0504_Main.gdtbRegmf.PrimaryKey = ary;
            ModSK0504_Main.gdtbRegmf.Columns.Add("NM", typeof(string));

            var objRegmf = ModSK0504_Main.gobjRegmf;
            objRegmf.mintKaisya = ModSK0504_Main.gintIni会社;
            // mintTenpo is set to 0 right before the fill, so a value left on the shared loader by
            // another caller does not carry into this fill.
            objRegmf.mintTenpo = 0;
            objRegmf.fncSQL_DataTable_Index_Get(ref ModSK0504_Main.gdtbRegmf);
        }

        // *************************************************************************************
        //機    能：名称取得
        //
        //戻 り 値：なし
        //
        //引    数：なし
        //
        //機能説明：
        //
        //備    考：
        // *************************************************************************************

        private void subGetSnameNM()
        {
            var ary = new DataColumn[2];
            // Keyed by MAIN (int) and SUB (long); a lookup supplies both values in that order, and
            // one MAIN value can hold many SUB entries.
            ary[0] = ModSK0504_Main.gdtbSname.Columns.Add("MAIN", typeof(int));
            ary[1] = ModSK0504_Main.gdtbSname.Columns.Add("SUB", typeof(long));
            ModSK0504_Main.gdtbSname.PrimaryKey = ary;
            ModSK0504_Main.gdtbSname.Columns.Add("NM", typeof(string));

            // Company first, then the fill into the shared gdtbSname.
            var objSname = ModSK0504_Main.gobjSname;
            objSname.mintKaisya = ModSK0504_Main.gintIni会社;
            objSname.fncSQL_DataTable_Index_Get(ref ModSK0504_Main.gdtbSname);
        }

        // *************************************************************************************
        //機    能：特別集計名称取得
        //
        //戻 り 値：なし
        //
        //引    数：なし
        //
        //機能説明：
        //
        //備    考：
        // *************************************************************************************

        private void subGetToknmNM()
        {
            var ary = new DataColumn[2];
            // Keyed by TENPO and CD together, so codes are unique only within one TENPO value.
            ary[0] = ModSK0504_Main.gdtbToknm.Columns.Add("TENPO", typeof(int));
            ary[1] = ModSK0504_Main.gdtbToknm.Columns.Add("CD", typeof(int));
            ModSK0504_Main.gdtbToknm.PrimaryKey = ary;
            ModSK0504_Main.gdtbToknm.Columns.Add("NM", typeof(string));

            // Company first, then the fill into gdtbToknm passed by ref.
            var objToknm = ModSK0504_Main.gobjToknm;
            objToknm.mintKaisya = ModSK0504_Main.gintIni会社;
            objToknm.fncSQL_DataTable_Index_Get(ref ModSK0504_Main.gdtbToknm);
        }

        // *************************************************************************************
        //機    能：売場名取得
        //
        //戻 り 値：なし
        //
        //引    数：なし
        //
        //機能説明：
        //
        //備    考：
        // *************************************************************************************

        private void subGetBainmNM()
        {
            var ary = new DataColumn[2];
            // Two-part key of TENPO then CD; Rows.Find needs both, and a duplicate pair throws.
            ary[0] = ModSK0504_Main.gdtbBainm.Columns.Add("TENPO", typeof(int));
            ary[1] = ModSK0504_Main.gdtbBainm.Columns.Add("CD", typeof(int));
            ModSK0504_Main.gdtbBainm.PrimaryKey = ary;
            ModSK0504_Main.gdtbBainm.Columns.Add("NM", typeof(string));

            // Company first, then the fill into the shared gdtbBainm.
            var objBainm = ModSK0504_Main.gobjBainm;
            objBainm.mintKaisya = ModSK0504_Main.gintIni会社;
            objBainm.fncSQL_DataTable_Index_Get(ref ModSK0504_Main.gdtbBainm);
        }

        // *************************************************************************************
        //機    能：ﾐｯｸｽﾒﾆｭｰ名取得
        //
        //戻 り 値：なし
        //
        //引    数：なし
        //
        //機能説明：
        //
        //備    考：
        // *************************************************************************************

        private void subGetMixmtNM()
        {
            var ary = new DataColumn[2];
            // Two-part key of TENPO then CD, added once per table like the others.
            ary[0] = ModSK0504_Main.gdtbMixmt.Columns.Add("TENPO", typeof(int));
            ary[1] = ModSK0504_Main.gdtbMixmt.Columns.Add("CD", typeof(int));
            ModSK0504_Main.gdtbMixmt.PrimaryKey = ary;
            ModSK0504_Main.gdtbMixmt.Columns.Add("NM", typeof(string));

            // This loader's company property is mintKAISYA; it is set before the fill into
            // gdtbMixmt.
            var objMixmt = ModSK0504_Main.gobjMixmt;
            objMixmt.mintKAISYA = ModSK0504_Main.gintIni会社;
            objMixmt.fncSQL_DataTable_Index_Get(ref ModSK0504_Main.gdtbMixmt);
        }
    }
}
