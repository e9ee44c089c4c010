/*
 * Carries one table name for each item when tables are listed.
 */
namespace CreatePinYinMa.Model
{
    /// <summary>
    /// 数据表名实体
    /// </summary>
    public class ModelTableName
    {
        public string TableName { get; set; }
    }
}
