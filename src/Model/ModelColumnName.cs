/*
 * Carries one column name for each item when columns are listed.
 */
namespace CreatePinYinMa.Model
{
    /// <summary>
    /// 字段名实体
    /// </summary>
    public class ModelColumnName
    {
        public string ColumnName { get; set; }
    }
}
