using Xunit;

namespace CreatePinYinMa.Tests
{
    // Job 8: the pinyin and Wubi initials that every generation writes.
    public class ConversionTests
    {
        [Fact]
        public void PinYinMaGivesCapitalInitialsAndKeepsOtherCharacters()
        {
            PublicMethod p = new PublicMethod();
            Assert.Equal("ZSF", p.PinYinMa("张三丰"));
            Assert.Equal("WSSCP", p.PinYinMa("维生素c片"));
        }

        [Fact]
        public void WuBiMaTakesTheFirstKeyOfTheFullCode()
        {
            GetWuBiMa w = new GetWuBiMa();
            Assert.Equal("XDD", w.WuBiMa("张三丰"));
            Assert.Equal("XTGCT", w.WuBiMa("维生素c片"));
            // One-letter short codes do not start with the first key: 不 is "i", its full code "gii".
            Assert.Equal("GNT", w.WuBiMa("不发我"));
        }

        [Fact]
        public void EmptyOrBlankTextGivesEmptyCodes()
        {
            Assert.Equal("", new PublicMethod().PinYinMa(""));
            Assert.Equal("", new PublicMethod().PinYinMa(null));
            Assert.Equal("", new GetWuBiMa().WuBiMa("  "));
        }
    }
}
