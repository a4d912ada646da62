using AX.Welrator.Monitor.WatchTable;
using Xunit;

namespace Monitor.Tests
{
    public class WatchTableReaderTests
    {
        [Fact]
        public void TableIsReadIntoAddressesAndTheBadLineIntoAnError()
        {
            // The # line is skipped. %MW4 is a word address, so declaring it BOOL is an error, and
            // that error carries the name without its type.
            var (addresses, errors) = WatchTableReader.Read(new[] { "# watch table", "Data.speed", "%MX0.3:BOOL", "%MW4:BOOL" });

            Assert.Collection(addresses,
                a => Assert.Equal("Data.speed", Assert.IsType<SymbolAddress>(a).Name),
                a => Assert.Equal(3, Assert.IsType<AbsoluteAddress>(a).BitOffset));
            var error = Assert.Single(errors);
            Assert.Equal(("%MW4", WatchTableErrorCode.AbsoluteAddressTypeMismatch), (error.Dto.Name, error.ErrorCode));
        }
    }
}
