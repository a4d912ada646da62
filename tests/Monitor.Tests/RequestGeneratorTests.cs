using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Native;
using AX.Welrator.Monitor.TIS.Protocol;
using AX.Welrator.Monitor.TIS.Protocol.Generation;
using Xunit;

namespace Monitor.Tests
{
    public class RequestGeneratorTests
    {
        /// <summary>
        /// Splits a payload into its elements: token, payload.
        /// </summary>
        private static List<(byte token, byte[] payload)> Elements(byte[] data)
        {
            var elements = new List<(byte, byte[])>();
            // Each element is a token byte, a big-endian 16-bit length and that many payload
            // bytes. A length that runs past the end throws from the range slice.
            for (var i = 0; i < data.Length;)
            {
                var length = data[i + 1] << 8 | data[i + 2];
                elements.Add((data[i], data[(i + 3)..(i + 3 + length)]));
                i += 3 + length;
            }

            return elements;
        }

        /// <summary>
        /// Reads the first four payload bytes as a big-endian 32-bit number.
        /// </summary>
        private static int U32(byte[] payload) => payload[0] << 24 | payload[1] << 16 | payload[2] << 8 | payload[3];

        [Fact]
        public void OffsetsTableAgreesWithTheEncodedMonitorRequest()
        {
            var addresses = new DataAddress[]
            {
                new DataAddressDataBlock(7, DirectDBArea.Classic, 12, 16, 0x1122334455667788),
                new DataAddressAreaBit(DirectArea.Input, 17, 1),
                new DataAddressNative(32, SlotKind.Slot32, SlotScope.Local, 3),
            };
            var request = new MonitorRequest(addresses.Select(a => new MonitorDataAddress(a)).ToList());

            // 0x4711 is passed as the ESID and must come back unchanged in the ESID element.
            var data = new RequestGenerator().Generate(request, new TriggerFromEvent(true, TriggerEventType.Smart), 0x4711);

            var top = Elements(data.Request);
            Assert.Equal((byte)TisToken.TisRequest, top.Single().token);
            var body = Elements(top[0].payload);
            Assert.Equal(0x4711, U32(body.Single(e => e.token == (byte)TisToken.ESID).payload));
            var monitorAddresses = body.Where(e => e.token == (byte)TisToken.MonitorAddress).ToList();
            Assert.Equal(3, monitorAddresses.Count);

            // Expected DataAddress payloads, in the same order as the addresses above.
            var expectedAddresses = new[]
            {
                new byte[] { 3, 0, 0, 0, 0, 7, 0, 0, 0, 12, 0, 2, 1, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 },
                new byte[] { 2, 0, 0, 0, 0, 17, 0, 1 },
                new byte[] { 4, (byte)SlotKind.Slot32, 1, 0, 0, 0, 0, 0, 0, 0, 3, 0, 4 },
            };
            // Offset 0 holds the abort element, and the first value starts at byte 5.
            var resultSize = 5;
            for (var i = 0; i < 3; i++)
            {
                var parts = Elements(monitorAddresses[i].payload);
                Assert.Equal((byte)TisToken.DataAddress, parts[0].token);
                Assert.Equal(expectedAddresses[i], parts[0].payload);
                var valueOffset = U32(parts.Single(p => p.token == (byte)TisToken.RelativeValueOffset).payload);
                var validityOffset = U32(parts.Single(p => p.token == (byte)TisToken.RelativeValidityOffset).payload);
                Assert.Equal(data.GetOffset(ResultElementType.VALUE, addresses[i]), valueOffset);
                Assert.Equal(data.GetOffset(ResultElementType.VALIDITY_FLAG, addresses[i]), validityOffset);
                // Each value starts right after the previous validity flag, so the result slots
                // are packed without gaps.
                Assert.Equal(resultSize, valueOffset);
                resultSize = validityOffset + 1;
            }

            // Widths in bytes: 16 bits of DB data give 2, a single bit takes 1 and a 32-bit slot
            // takes 4.
            Assert.Equal(new[] { 2, 1, 4 }, addresses.Select(RequestGenerator.ResultWidth));
            // FrameBytes equals the byte just past the last validity flag.
            Assert.Equal(resultSize, U32(body.Single(e => e.token == (byte)TisToken.FrameBytes).payload));
            Assert.Equal(0, data.GetOffset(ResultElementType.ABORT));
            // The trigger element is its token, the length 0 2, then the event type and 1 for the
            // true flag.
            Assert.Equal(new byte[] { (byte)TisToken.TriggerEvent, 0, 2, (byte)TriggerEventType.Smart, 1 }, data.Trigger);
        }
    }
}
