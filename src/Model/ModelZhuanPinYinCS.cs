/*
 * Plain settable properties. In the tests, an empty Wubi field means no Wubi code is written and
 * the old values stay.
 */
namespace CreatePinYinMa.Model
{
    /// <summary>
    /// 转拼音码参数：表名，汉字字段，保存拼音码、五笔码的字段和主键。
    /// </summary>
    public class ModelZhuanPinYinCS
    {
        public string TableName { get; set; }

        public string ZiDuan_HaiZi { get; set; }

        public string ZiDuan_PinYinMa { get; set; }

        public string ZiDuan_WuBiMa { get; set; }

        public string ZiDuan_ZhuJian { get; set; }
    }
}
