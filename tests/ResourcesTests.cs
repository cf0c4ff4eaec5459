/*
 * Checks that the String1 resource reads back as "Hello World!".
 */
using Xunit;

namespace MFDebugHangTest.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void GetStringReadsString1()
        {
            Assert.Equal("Hello World!", Resources.GetString(Resources.StringResources.String1));
        }
    }
}
