/*
 * Runs one parameterized SELECT against PostgreSQL and adds its rows to the caller's DataTable.
 */
using System.Data;
using Npgsql;

namespace cls共通処理
{
    // 各マスタが使う接続先と SELECT 実行
    public static class cls共通処理
    {
        public static string gstrConnect = "";

        public static int fncDataTable_Fill(DataTable dtb, string strSQL, params NpgsqlParameter[] prm)
        {
            // Fill opens and closes the connection itself, and using disposes both objects
            // afterwards.
            using (var con = new NpgsqlConnection(gstrConnect))
            using (var adp = new NpgsqlDataAdapter(strSQL, con))
            {
                adp.SelectCommand.Parameters.AddRange(prm);
                return adp.Fill(dtb);
            }
        }
    }
}
