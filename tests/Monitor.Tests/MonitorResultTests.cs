using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Debug;
using AX.Welrator.DebugInfo.Format;
using AX.Welrator.Monitor.ErrorCodes;
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;
using AX.Welrator.Monitor.PlcCommands;
using AX.Welrator.Monitor.Results.Monitor;
using AX.Welrator.Monitor.TIS.Protocol;
using AX.Welrator.Monitor.TIS.Protocol.Generation;
using Xunit;

namespace Monitor.Tests
{
    public class MonitorResultTests
    {
        [Fact]
        public void ValidityFlagOfAnInvalidAddressIsReportedAsItsError()
        {
            // The debug info has one INT type and no variables, so no symbol can resolve against
            // it.
            var container = new DIContainer();
            container.Modules.Add(new DIModule { Id = new Ref { Id = 1 }, Name = "main" });
            container.Namespaces.Add(new DINamespace { Id = new Ref { Id = 2 }, Name = "", Scope = new Ref { Id = 1 } });
            container.BasicTypes.Add(new DIBasicType { Id = new Ref { Id = 10 }, Name = "INT", BitSize = 16, Scope = new Ref { Id = 2 } });
            var mappings = new MonitorMappings(new DebugInformation(container), new PlcBlockInfos(new List<IBlockInfo>()),
                new[] { "%MW4:INT", "%MW6:INT", "Nothing" });
            // Only the two absolute addresses are valid. "Nothing" gets no slot in the request.
            var addresses = mappings.GetAllValidAddresses();
            var data = new RequestGenerator().Generate(new MonitorRequest(addresses), new TriggerFromEvent(true, TriggerEventType.Now), 1);

            // Five leading bytes, then for each of the two addresses a 2-byte INT value and a
            // 1-byte validity flag: 5 + 2 * 3 = 11.
            var raw = new byte[5 + 2 * 3];
            // 0x01 0x02 read as INT gives 1 * 256 + 2 = 258.
            raw[data.GetOffset(ResultElementType.VALUE, addresses[0].DataAddress)] = 0x01;
            raw[data.GetOffset(ResultElementType.VALUE, addresses[0].DataAddress) + 1] = 0x02;
            raw[data.GetOffset(ResultElementType.VALIDITY_FLAG, addresses[0].DataAddress)] = (byte)ValidityFlags.Valid;
            // A Range flag must surface as AddressBlockOrAreaTooShort on that address rather than
            // as a value.
            raw[data.GetOffset(ResultElementType.VALIDITY_FLAG, addresses[1].DataAddress)] = (byte)ValidityFlags.Range;
            var results = new MonitorRequestResult(data, raw, new MonitorResultInterpreter(mappings)).Results;

            var types = results.Select(r => r.TypeResults.Single()).ToList();
            Assert.Equal(("%MW4:INT", "258"), (results[0].UserInput, types[0].FormattedValue));
            Assert.Equal((true, ErrorCode.AddressBlockOrAreaTooShort), (types[1].HasError, types[1].ErrorCode));
            // The unresolved input still gets its own result, in input order, carrying
            // UnknownSymbol.
            Assert.Equal(("Nothing", ErrorCode.UnknownSymbol), (results[2].UserInput, types[2].ErrorCode));
        }
    }
}
