using System.Collections.Generic;
using System.IO;
using AX.MC7plus.BinaryExchange;
using Siemens.Simatic.Lang.CodeGenPlus.DOLExternal.MC7plus;
using Siemens.Simatic.Lang.CodeGenPlus.DOLInternal.MC7plus;
using Xunit;

namespace Plugins.Tests
{
    public class BinaryExchangeTests
    {
        /// <summary>
        /// Logs each call as a tag string plus its arguments in parameter order, so two recorders
        /// are equal only for the same calls, order and values.
        /// </summary>
        private sealed class Recorder : IMC7plusExchange2
        {
            public List<object[]> Calls { get; } = new List<object[]>();

            public void AddDirectArea(int uid, Area area, uint offset) => Calls.Add(new object[] { "Area", uid, area, offset });
            public void AddDirectDB(int uid, Area area, int dbNr, uint offset) => Calls.Add(new object[] { "DB", uid, area, dbNr, offset });
            public void AddDirectNative(int uid, Scope scope, Location location, uint nr) => Calls.Add(new object[] { "Native", uid, scope, location, nr });
            public void AddImmediate(int uid, PlusType type, ulong constant) => Calls.Add(new object[] { "Imm", uid, type, constant });
            public void AddImmediateLong(int uid, PlusType type, byte[] bytes) => Calls.Add(new object[] { "ImmLong", uid, type, bytes });
            /// <summary>
            /// The two AddIndirect overloads log different tags, so replaying through the wrong
            /// overload fails the comparison.
            /// </summary>
            public void AddIndirect(int uid, bool typeSafeFlag, bool grantedFlag, Scope ptrScope, uint ptrNr, uint offset) =>
                Calls.Add(new object[] { "IndConst", uid, typeSafeFlag, grantedFlag, ptrScope, ptrNr, offset });
            public void AddIndirect(int uid, bool typeSafeFlag, bool grantedFlag, Scope ptrScope, uint ptrNr, Scope slotScope, Location slotLocation, uint slotNr) =>
                Calls.Add(new object[] { "IndVar", uid, typeSafeFlag, grantedFlag, ptrScope, ptrNr, slotScope, slotLocation, slotNr });
            public void AddType(PlusType type) => Calls.Add(new object[] { "Type", type });
            public void BeginInstruction(int uid, PlusOperator plusOperator, PlusCondition condition, bool condFlag, bool enoFlag, bool stwFlag, bool writeFlag, bool noIntFlag, bool negatedFlag) =>
                Calls.Add(new object[] { "Begin", uid, plusOperator, condition, condFlag, enoFlag, stwFlag, writeFlag, noIntFlag, negatedFlag });
        }

        /// <summary>
        /// Distinct uids, mixed flag patterns, ulong.MaxValue and the 0 and 255 bytes let a swapped
        /// field, reordered call or truncated value show up.
        /// </summary>
        private static void CallEveryMessage(IMC7plusExchange2 exchange)
        {
            exchange.BeginInstruction(1, (PlusOperator)17, (PlusCondition)3, true, false, true, true, false, true);
            exchange.AddDirectArea(2, (Area)4, 300);
            exchange.AddDirectDB(3, (Area)5, 42, 7);
            exchange.AddDirectNative(4, (Scope)2, (Location)6, 9);
            exchange.AddImmediate(5, (PlusType)8, ulong.MaxValue);
            exchange.AddImmediateLong(6, (PlusType)9, new byte[] { 0, 1, 255 });
            exchange.AddIndirect(7, true, false, (Scope)3, 11, 12);
            exchange.AddIndirect(8, false, true, (Scope)4, 13, (Scope)5, (Location)1, 14);
            exchange.AddType((PlusType)10);
        }

        [Fact]
        public void WriterThenReaderReplaysEveryMessageKind()
        {
            var stream = new MemoryStream();
            CallEveryMessage(new AxExchangeBinaryWriter(stream));
            // Rewind, or the reader starts at the end of the stream.
            stream.Position = 0;

            var expected = new Recorder();
            CallEveryMessage(expected);
            var replayed = new Recorder();
            AxExchangeBinaryReader.Read(stream, replayed);

            // xUnit compares nested arrays element-wise, so the byte[] argument is matched by
            // content.
            Assert.Equal(expected.Calls, replayed.Calls);
            // Proves the reader consumed every byte the writer produced.
            Assert.Equal(stream.Length, stream.Position);
        }

        [Fact]
        public void ReaderRejectsAnUnknownMessageTag()
        {
            Assert.Throws<InvalidDataException>(() => AxExchangeBinaryReader.Read(new MemoryStream(new byte[] { 10, 0 }), new Recorder()));
        }
    }
}
