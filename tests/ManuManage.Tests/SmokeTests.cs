using ManuManage;
using Xunit;

namespace ManuManage.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void TrimFormatterTrimsText()
        {
            Assert.Equal("A01", new TextToTrimFormatter().Format(null, "  A01 ", null));
        }
    }
}
