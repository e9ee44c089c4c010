/*
 * Runs the connect-and-generate workflow against the SQL Server database named in conn.ini,
 * rebuilding a three-row 药品 table before each test. Each test builds its parameters with Model and
 * reads the results back through Rows, which formats every row as key, pinyin code and Wubi code
 * in key order.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using CreatePinYinMa.BLL;
using CreatePinYinMa.DAL;
using CreatePinYinMa.Model;
using Xunit;

namespace CreatePinYinMa.Tests
{
    // Jobs 5-7 through the SQL Server stand-in that the test command starts at conn.ini's address.
    public class SqlServerTests
    {
        const string Table = "药品";

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from the same freshly
        /// dropped and recreated table. The static PublicMethod.ConnStr set here is shared with the
        /// SqlHelper calls that follow.
        /// </summary>
        public SqlServerTests()
        {
            // As btnConnDataBase_Click: the part after "||" of the SqlServer entry.
            string entry = new BLLConnStr().ReadConnectString().First(m => m.ConnStr.StartsWith("SqlServer")).ConnStr;
            PublicMethod.ConnStr = entry.Split(new[] { "||" }, System.StringSplitOptions.None)[1];

            SqlHelper.SqlQueryNon("drop table if exists " + Table);
            SqlHelper.SqlQueryNon("create table " + Table + " (编号 int, 名称 nvarchar(50), 拼音码 nvarchar(20), 五笔码 nvarchar(20))");
            using (SqlConnection conn = new SqlConnection(PublicMethod.ConnStr))
            {
                conn.Open();
                string[] names = { "张三丰", "维生素C 片", "阿莫西林" };
                for (int i = 0; i < names.Length; i++)
                {
                    // Pinyin starts null and Wubi starts as 旧, so a test can tell which columns
                    // the generation overwrote.
                    SqlCommand cmd = new SqlCommand("insert into " + Table + " values (@id, @name, null, @wuBi)", conn);
                    cmd.Parameters.AddWithValue("id", i + 1);
                    cmd.Parameters.AddWithValue("name", names[i]);
                    cmd.Parameters.AddWithValue("wuBi", "旧");
                    cmd.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void ConnectListsTablesColumnsAndRowCount()
        {
            ModelConnStr m = new ModelConnStr { DataBaseType = "SQLSERVER", DataBaseUserName = "SA" };

            Assert.Contains(Table, new BLLTableName().SqlSelectMore(m).Select(t => t.TableName));
            Assert.Equal(new[] { "编号", "名称", "拼音码", "五笔码" },
                new BLLColumnName().SqlSelectMore(new[] { "SQLSERVER", Table, "SA" }).Select(c => c.ColumnName));
            // The row count comes back as a string, here "3" for the three seeded rows.
            Assert.Equal("3", new BLLRowCount().RowCount(new[] { "SQLSERVER", Table }));
        }

        [Fact]
        public void SqlDataReaderWritesBothCodesIntoEveryRow()
        {
            SqlHelper.SqlDataReader(Model("五笔码"));

            // 维生素C 片 is expected to give WSSCP, matching the lowercase, space-free case in the
            // conversion tests.
            Assert.Equal(new[] { "1 ZSF XDD", "2 WSSCP XTGCT", "3 AMXL BASS" }, Rows());
        }

        [Fact]
        public void SqlDataReaderLeavesTheWuBiColumnWhenNoneIsChosen()
        {
            SqlHelper.SqlDataReader(Model(""));

            Assert.Equal(new[] { "1 ZSF 旧", "2 WSSCP 旧", "3 AMXL 旧" }, Rows());
        }

        static ModelZhuanPinYinCS Model(string wuBiColumn)
        {
            return new ModelZhuanPinYinCS { TableName = Table, ZiDuan_HaiZi = "名称", ZiDuan_PinYinMa = "拼音码", ZiDuan_WuBiMa = wuBiColumn, ZiDuan_ZhuJian = "编号" };
        }

        static List<string> Rows()
        {
            List<string> rows = new List<string>();
            using (SqlConnection conn = new SqlConnection(PublicMethod.ConnStr))
            {
                conn.Open();
                SqlDataReader dr = new SqlCommand("select 编号, 拼音码, 五笔码 from " + Table + " order by 编号", conn).ExecuteReader();
                while (dr.Read()) rows.Add(dr[0] + " " + dr[1] + " " + dr[2]);
            }
            return rows;
        }
    }
}
