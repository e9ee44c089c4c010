/*
 * Plain data holder; the tests pass only the type and user name when listing tables.
 */
namespace CreatePinYinMa.Model
{
    /// <summary>
    /// 连接字符串实体：配置文件的一行，连接时拆出数据库类型和用户名。
    /// </summary>
    public class ModelConnStr
    {
        public string ConnStr { get; set; }

        public string DataBaseType { get; set; }

        public string DataBaseUserName { get; set; }
    }
}
