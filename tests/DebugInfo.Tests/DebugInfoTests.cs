/*
 * Builds a small debug-information container in memory and checks what the reader, the
 * global-variable access layer and the text formatter get out of it. Container supplies the
 * fixture, whose objects point at each other by numeric id through Ref. Read serialises it to a
 * temporary file and loads it back through DebugInformationsPlcReader, so each test gets its own
 * fresh IDebugInformation. The facts then resolve symbol paths, array elements, direct addresses
 * and locals, and check the error codes for bad input.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using AX.Welrator.Debug;
using AX.Welrator.Debug.Addresses;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Direct;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses.Native;
using AX.Welrator.Debug.Reader;
using AX.Welrator.DebugInfo;
using AX.Welrator.DebugInfo.Format;
using Google.Protobuf;
using Xunit;

namespace DebugInfo.Tests
{
    public class DebugInfoTests
    {
        // Ids: 1 module, 2 global namespace, 3 file, 10 INT, 11 struct Point, 12 array, 13 data block type, 14 BOOL,
        // 20 data block, 21 global variable Data, 22 global memory bit Start, 30 function MyFc, 31 its local, 40 its code location.
        private static Ref R(long id) => new Ref { Id = id };

        /// <summary>
        /// The ids are fixed because objects refer to each other by Ref. Type 13 puts pos at bit 0
        /// and arr at bit 32, so member addresses in the tests are sums of bit offsets from Data at
        /// offset 0 of block 1.
        /// </summary>
        internal static DIContainer Container()
        {
            var c = new DIContainer();
            c.Modules.Add(new DIModule { Id = R(1), Name = "main" });
            c.Namespaces.Add(new DINamespace { Id = R(2), Name = "$GLOBAL", Scope = R(1) });
            c.Files.Add(new DIFile { Id = R(3), File = "src/main.st", Checksum = ByteString.CopyFrom(1, 2) });
            c.BasicTypes.Add(new DIBasicType { Id = R(10), Name = "INT", BitSize = 16, Scope = R(2) });
            c.BasicTypes.Add(new DIBasicType { Id = R(14), Name = "BOOL", BitSize = 1, Scope = R(2) });
            var point = new DICompositeType { Id = R(11), Name = "Point", BitSize = 32, Scope = R(2) };
            point.Members.Add(new DICompositeType.Types.DIMember { Name = "x", Type = R(10), RelBitOffset = 0 });
            point.Members.Add(new DICompositeType.Types.DIMember { Name = "y", Type = R(10), RelBitOffset = 16 });
            c.CompositeTypes.Add(point);
            // The 48 bits are three 16-bit INT elements for the bounds 1 to 3.
            var array = new DIArrayType { Id = R(12), Name = "ARRAY[1..3] OF INT", BitSize = 48, ElementaryType = R(10), Scope = R(2) };
            array.Dimensions.Add(new DIArrayType.Types.DISubrange { Lower = 1, Upper = 3 });
            c.ArrayTypes.Add(array);
            // The 80 bits are the 32-bit Point plus the 48-bit array.
            var db = new DICompositeType { Id = R(13), Name = "DataType", BitSize = 80, Scope = R(2) };
            db.Members.Add(new DICompositeType.Types.DIMember { Name = "pos", Type = R(11), RelBitOffset = 0 });
            db.Members.Add(new DICompositeType.Types.DIMember { Name = "arr", Type = R(12), RelBitOffset = 32 });
            c.CompositeTypes.Add(db);
            c.Blocks.Add(new DIBlock { Id = R(20), BlockNr = 1, BlockType = DIBlock.Types.BlockType.Db, Name = "Data" });
            c.Variables.Add(new DIVariable
            {
                Id = R(21), Name = "Data", Type = R(13), Scope = R(2),
                DirectAddress = new DIDirectAddress { Area = DIDirectAddress.Types.AddressArea.DbClassic, Db = 1, Offset = 0, BlockRef = R(20) },
            });
            c.Variables.Add(new DIVariable
            {
                Id = R(22), Name = "Start", Type = R(14), Scope = R(2),
                DirectAddress = new DIDirectAddress { Area = DIDirectAddress.Types.AddressArea.Memory, Offset = 8 },
            });
            c.Functions.Add(new DIFunction
            {
                Id = R(30), Name = "MyFc", Scope = R(2),
                Block = new DIBlock { BlockNr = 2, BlockType = DIBlock.Types.BlockType.Fc, Signature = ByteString.CopyFrom(7, 7) },
                Location = new DISourceLocation { File = R(3), Line = 4, Col = 1 },
            });
            // The local is scoped to function 30. It can only be found through a source location
            // that lies inside that function.
            c.Variables.Add(new DIVariable
            {
                Id = R(31), Name = "count", Type = R(10), Scope = R(30),
                NativeAddress = new DINativeAddress { SlotKind = DINativeAddress.Types.SlotKind.Slot16, SlotScope = DINativeAddress.Types.SlotScope.NativeLocal, Number = 2 },
            });
            c.CodeLocations.Add(new DICodeLocation { Id = R(40), Location = new DISourceLocation { File = R(3), Line = 5, Col = 3 }, Scope = R(30), Sac = 10 });
            return c;
        }

        /// <summary>
        /// Hands the reader the whole file at once with File.ReadAllBytes, so nothing depends on
        /// the file after ReadDebugSymbols returns.
        /// </summary>
        private sealed class FileSymbols : IDebugSymbolsReader
        {
            private readonly string _path;
            public FileSymbols(string path) => _path = path;
            public ReadOnlyMemory<byte> ReadDebugSymbols() => File.ReadAllBytes(_path);
        }

        private static IDebugInformation Read()
        {
            // A GUID in the name lets tests that run in parallel avoid sharing a file.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "-debuginfo.dat");
            File.WriteAllBytes(path, Container().ToByteArray());
            try
            {
                return new DebugInformationsPlcReader(new FileSymbols(path)).Read();
            }
            finally
            {
                // Runs after Read has returned, which is fine because the bytes were already read
                // into memory.
                File.Delete(path);
            }
        }

        [Fact]
        public void DebugInfoResolvesSymbolsOfDataBlockAreaAndSourceLocation()
        {
            var info = Read();

            // Offsets are in bits. Data starts at 0, pos adds 0 and y adds 16, so the result is
            // 16.
            var member = info.GetSymbolInfos("Data.pos.y", null).Single();
            var db = Assert.IsType<DirectDBAddress>(member.Address);
            Assert.Equal(("Data.pos.y", "INT", DirectDBArea.Classic, 16UL, "Data"), (member.SymbolPath, member.TypeInfo.Name, db.Area, db.Offset, db.DB.Name));

            var elements = info.GetSymbolInfos("Data.arr[*]", null).ToList();
            Assert.Equal(new[] { "Data.arr[1]", "Data.arr[2]", "Data.arr[3]" }, elements.Select(e => e.SymbolPath));
            // Element n sits at 32 + (n - 1) * 16, which gives 32, 48 and 64 for the lower bound
            // 1.
            Assert.Equal(new ulong[] { 32, 48, 64 }, elements.Select(e => ((DirectDBAddress)e.Address).Offset));

            // A word at byte 4 of the memory area turns into bit offset 4 * 8 = 32.
            var direct = Assert.IsType<DirectAreaAddress>(info.GetSymbolInfos("%MW4:INT", null).Single().Address);
            Assert.Equal((DirectArea.Memory, 32UL), (direct.Area, direct.Offset));

            var location = info.ResolveSourceLocationForFile("main.st", 5);
            var local = Assert.IsType<NativeSlotAddress>(info.GetSymbolInfos("count", location).Single().Address);
            // The NativeLocal slot scope from the container is reported as SlotScope.Local.
            Assert.Equal((SlotScope.Local, SlotKind.Slot16, 2u), (local.Scope, local.Kind, local.Number));
            // The location found by file and line and the one found by function name are expected
            // to have the same SourceLocation.
            Assert.Equal(location.SourceLocation, info.ResolveSourceLocationForFunction("MyFc").SourceLocation);

            // An unknown member is reported as InvalidMappingException with an error code, not as
            // a parse error.
            var unknown = Assert.Throws<InvalidMappingException>(() => info.GetSymbolInfos("Data.nope", null));
            Assert.Equal(AddressRoutingErrorCode.UnknownSymbol, unknown.ErrorCode);
        }

        [Fact]
        public void LocalIsUnknownWithoutItsSourceLocation()
        {
            // With a null location there is no function scope, so the local is not visible.
            var unknown = Assert.Throws<InvalidMappingException>(() => Read().GetSymbolInfos("count", null));
            Assert.Equal(AddressRoutingErrorCode.UnknownSymbol, unknown.ErrorCode);
        }

        [Fact]
        public void ArrayIndexOutOfBoundsOrWrongDimensionIsRejected()
        {
            var info = Read();
            // The array's upper bound is 3, so index 4 is out of range.
            Assert.Equal(AddressRoutingErrorCode.ElementOfArrayIsOutOfBoundary,
                Assert.Throws<InvalidMappingException>(() => info.GetSymbolInfos("Data.arr[4]", null)).ErrorCode);
            // The array has one dimension, so two indices do not match it.
            Assert.Equal(AddressRoutingErrorCode.DimensionCountOfArrayDoesNotMatch,
                Assert.Throws<InvalidMappingException>(() => info.GetSymbolInfos("Data.arr[1,1]", null)).ErrorCode);
        }

        [Theory]
        [InlineData("%IX2.10:BOOL")] // a bit number above 7
        [InlineData("Data..pos")]
        [InlineData("%MW1_0:INT")] // digits joined by '_', which the lexer takes into the direct address
        public void InvalidExpressionIsReported(string input)
        {
            // These inputs fail while the expression is being read, and the error is
            // MonitorException rather than InvalidMappingException.
            Assert.Throws<MonitorException>(() => Read().GetSymbolInfos(input, null));
        }

        [Fact]
        public void DirectAddressOfOtherWidthThanItsTypeIsRejected()
        {
            // A byte-wide address (MB) cannot hold the 16-bit INT.
            Assert.Equal(AddressRoutingErrorCode.UnsupportedType,
                Assert.Throws<InvalidMappingException>(() => Read().GetSymbolInfos("%MB4:INT", null)).ErrorCode);
        }

        [Fact]
        public void AccessListsDataBlocksAndAreas()
        {
            // Reads the serialised container straight from a stream, without IDebugInformation.
            var globals = new AX.Welrator.DebugInfo.Access.DebugInfoGlobalVariableAccess(new MemoryStream(Container().ToByteArray()));

            var db = globals.GetDataBlocks().Single();
            // Data-block variables are gathered into one block named TGlobalVariablesDB. Its size
            // of 10 bytes is the 80 bits of DataType.
            Assert.Equal(("TGlobalVariablesDB", (ushort)1, 10u), (db.Name, db.BlockNumber, db.VolatileByteSize));
            Assert.Equal("DataType", db.TryLookupMember("Data").Type.Name);
            var start = globals.MemoryArea.Members.Single();
            // Offset 8 is the memory-area offset given to the Start variable in the container.
            Assert.Equal(("Start", "BOOL", 8u), (start.Name, start.Type.Name, start.RelativeBitOffset));
        }

        [Fact]
        public void DwarfFormatterNamesEachObjectByIdAndType()
        {
            var stream = new MemoryStream();
            LLVMDwarfFormatter.Format(Container(), stream);
            var lines = Encoding.UTF8.GetString(stream.ToArray()).Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

            // One line for each object in the container: 1 module, 1 namespace, 1 file, 2 basic, 2
            // composite and 1 array type, 1 block, 3 variables, 1 function and 1 code location
            // make 14.
            Assert.Equal(14, lines.Length);
            Assert.StartsWith("!10 = !DIBasicType(", lines.Single(l => l.StartsWith("!10 ")));
            Assert.Contains("Name: \"INT\"", lines.Single(l => l.StartsWith("!10 ")));
            Assert.Contains("Members: [ !DIMember(Name: \"x\", Type: !10", lines.Single(l => l.StartsWith("!11 = !DICompositeType(")));
        }
    }
}
