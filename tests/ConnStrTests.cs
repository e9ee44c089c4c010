using System.Linq;
using CreatePinYinMa.BLL;
using Xunit;

namespace CreatePinYinMa.Tests
{
    // Job 1: the entries of the shipped conn.ini as Form1_Load lists them.
    public class ConnStrTests
    {
        [Fact]
        public void ReadConnectStringListsEntriesWithoutHeaders()
        {
            string[] entries = new BLLConnStr().ReadConnectString().Select(m => m.ConnStr).ToArray();

            Assert.Equal(new[] { "SqlServer", "Oracle", "Access" }, entries.Select(e => e.Substring(0, e.IndexOf("||"))));
        }
    }
}
