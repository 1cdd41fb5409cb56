/*
 * Thirteen loader classes, one per master table, each running a single SELECT through
 * cls共通処理.fncDataTable_Fill and returning the row count it reports. Every query filters by the
 * company in the class's company field, so that field must be set before the call; left at 0, the
 * query asks for company 0. Most tables yield cd and nm ordered by cd. regmf, toknm, bainm and
 * mixmt put tenpo ahead of cd, and sname yields main and sub instead of cd. Rows go into the
 * DataTable the caller passes, so any key on it comes from the caller.
 */
using System.Data;
using Npgsql;

// マスタ読込: 各クラスは会社 (レジは店舗も) のマスタを、画面がキーを決めた DataTable に読む

namespace clsTENPO
{
    public class clsTENPO
    {
        public int mintKAISYA;

        public int fncSQL_DataTable_Index_Get(ref DataTable dtb)
        {
            // @kaisya binds to the NpgsqlParameter named kaisya, so the company value never
            // becomes part of the SQL text.
            return cls共通処理.cls共通処理.fncDataTable_Fill(dtb, "SELECT cd, nm FROM tenpo WHERE kaisya = @kaisya ORDER BY cd", new NpgsqlParameter("kaisya", mintKAISYA));
        }
    }
}

namespace clsTANTO
{
    public class clsTANTO
    {
        public int mintKAISYA;

        public int fncSQL_DataTable_Index_Get(ref DataTable dtb)
        {
            return cls共通処理.cls共通処理.fncDataTable_Fill(dtb, "SELECT cd, nm FROM tanto WHERE kaisya = @kaisya ORDER BY cd", new NpgsqlParameter("kaisya", mintKAISYA));
        }
    }
}

namespace clsDBNRI
{
    public class clsDBNRI
    {
        public int mintKAISYA;

        public int fncSQL_DataTable_Index_Get(ref DataTable dtb)
        {
            return cls共通処理.cls共通処理.fncDataTable_Fill(dtb, "SELECT cd, nm FROM dbnri WHERE kaisya = @kaisya ORDER BY cd", new NpgsqlParameter("kaisya", mintKAISYA));
        }
    }
}

namespace clsBUNRI
{
    public class clsBUNRI
    {
        public int mintKAISYA;

        public int fncSQL_DataTable_Index_Get(ref DataTable dtb)
        {
            return cls共通処理.cls共通処理.fncDataTable_Fill(dtb, "SELECT cd, nm FROM bunri WHERE kaisya = @kaisya ORDER BY cd", new NpgsqlParameter("kaisya", mintKAISYA));
        }
    }
}

namespace clsBUMON
{
    public class clsBUMON
    {
        /// <summary>
        /// Spelled mintKaisya here, unlike mintKAISYA in clsTENPO; callers must set the field that
        /// each class declares.
        /// </summary>
        public int mintKaisya;

        public int fncSQL_DataTable_Index_Get(ref DataTable dtb)
        {
            return cls共通処理.cls共通処理.fncDataTable_Fill(dtb, "SELECT cd, nm FROM bumon WHERE kaisya = @kaisya ORDER BY cd", new NpgsqlParameter("kaisya", mintKaisya));
        }
    }
}

namespace clsSIIRE
{
    public class clsSIIRE
    {
        public int mintKAISYA;

        public int fncSQL_DataTable_Index_Get(ref DataTable dtb)
        {
            return cls共通処理.cls共通処理.fncDataTable_Fill(dtb, "SELECT cd, nm FROM siire WHERE kaisya = @kaisya ORDER BY cd", new NpgsqlParameter("kaisya", mintKAISYA));
        }
    }
}

namespace clsMAKER
{
    public class clsMAKER
    {
        public int mintKaisya;

        public int fncSQL_DataTable_Index_Get(ref DataTable dtb)
        {
            return cls共通処理.cls共通処理.fncDataTable_Fill(dtb, "SELECT cd, nm FROM maker WHERE kaisya = @kaisya ORDER BY cd", new NpgsqlParameter("kaisya", mintKaisya));
        }
    }
}

namespace clsCLASS
{
    public class clsCLASS
    {
        public int mintKaisya;

        public int fncSQL_DataTable_Index_Get(ref DataTable dtb)
        {
            return cls共通処理.cls共通処理.fncDataTable_Fill(dtb, "SELECT cd, nm FROM class WHERE kaisya = @kaisya ORDER BY cd", new NpgsqlParameter("kaisya", mintKaisya));
        }
    }
}

namespace clsREGMF
{
    public class clsREGMF
    {
        public int mintKaisya;
        public int mintTenpo;   // 0: 全店舗

        public int fncSQL_DataTable_Index_Get(ref DataTable dtb)
        {
            // @tenpo = 0 is true for every row, so mintTenpo 0 loads the company's registers for
            // all stores, while mintTenpo 2 loads only rows with tenpo 2. Ordering by tenpo then
            // cd keeps each store's registers together.
            return cls共通処理.cls共通処理.fncDataTable_Fill(dtb, "SELECT tenpo, cd, nm FROM regmf WHERE kaisya = @kaisya AND (@tenpo = 0 OR tenpo = @tenpo) ORDER BY tenpo, cd",
                new NpgsqlParameter("kaisya", mintKaisya), new NpgsqlParameter("tenpo", mintTenpo));
        }
    }
}

namespace clsSNAME
{
    public class clsSNAME
    {
        public int mintKaisya;

        public int fncSQL_DataTable_Index_Get(ref DataTable dtb)
        {
            // sname holds several kinds of names in one table, told apart by main; readers filter
            // on it, as the picker does with MAIN = 9 or 22.
            return cls共通処理.cls共通処理.fncDataTable_Fill(dtb, "SELECT main, sub, nm FROM sname WHERE kaisya = @kaisya ORDER BY main, sub", new NpgsqlParameter("kaisya", mintKaisya));
        }
    }
}

namespace clsTOKNM
{
    public class clsTOKNM
    {
        public int mintKaisya;

        public int fncSQL_DataTable_Index_Get(ref DataTable dtb)
        {
            // Every store of the company is loaded; no store filter is applied here.
            return cls共通処理.cls共通処理.fncDataTable_Fill(dtb, "SELECT tenpo, cd, nm FROM toknm WHERE kaisya = @kaisya ORDER BY tenpo, cd", new NpgsqlParameter("kaisya", mintKaisya));
        }
    }
}

namespace clsBAINM
{
    public class clsBAINM
    {
        public int mintKaisya;

        public int fncSQL_DataTable_Index_Get(ref DataTable dtb)
        {
            return cls共通処理.cls共通処理.fncDataTable_Fill(dtb, "SELECT tenpo, cd, nm FROM bainm WHERE kaisya = @kaisya ORDER BY tenpo, cd", new NpgsqlParameter("kaisya", mintKaisya));
        }
    }
}

namespace clsMIXMT
{
    public class clsMIXMT
    {
        public int mintKAISYA;

        public int fncSQL_DataTable_Index_Get(ref DataTable dtb)
        {
            return cls共通処理.cls共通処理.fncDataTable_Fill(dtb, "SELECT tenpo, cd, nm FROM mixmt WHERE kaisya = @kaisya ORDER BY tenpo, cd", new NpgsqlParameter("kaisya", mintKAISYA));
        }
    }
}
