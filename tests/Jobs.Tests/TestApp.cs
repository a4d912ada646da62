using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using AX.Integrity;
using AX.Welrator.DebugInfo.Format;
using AX.Welrator.Loadable;
using AX.Welrator.Loadable.Format;
using AX.Welrator.Monitor;
using AX.Welrator.OMS.Commons;
using AX.Welrator.OMS.Utils;
using AX.Welrator.OMS.Utils.SessionHandling;
using Google.Protobuf;
using Siemens.Automation.OMSPlus.Managed;
using Xunit;

namespace Jobs.Tests
{
    /// <summary>
    /// The app the job tests load: data block Data (number 1) with speed : INT at byte 0 and name : STRING[10] at
    /// byte 2, and function Main
    /// (number 1) in src/main.st with its local count : INT (native slot 2) and code at line 5; debug info with
    /// its hash as the monitor verifies it, integrity hashes made with EVRARO.Integrity's own functions.
    /// </summary>
    internal static class TestApp
    {
        /// <summary>The signature of Main; Data's is its timestamp, 43.</summary>
        private static readonly byte[] Signature = BitConverter.GetBytes(0x1122334455667788UL);

        private static Ref R(long id) => new Ref { Id = id };

        /// <summary>
        /// Sizes must agree with the loadable: STRING[10] is 96 bits, and DataType is 16 + 96 = 112
        /// bits = 14 bytes, which is both the Realm size and the length of DB1.bin.
        /// </summary>
        internal static DIContainer DebugInfo()
        {
            var c = new DIContainer();
            c.Modules.Add(new DIModule { Id = R(1), Name = "main" });
            c.Namespaces.Add(new DINamespace { Id = R(2), Name = "$GLOBAL", Scope = R(1) });
            c.Files.Add(new DIFile { Id = R(3), File = "src/main.st" });
            c.BasicTypes.Add(new DIBasicType { Id = R(10), Name = "INT", BitSize = 16, Scope = R(2) });
            c.BasicTypes.Add(new DIBasicType { Id = R(12), Name = "BOOL", BitSize = 1, Scope = R(2) });
            c.BasicTypes.Add(new DIBasicType { Id = R(13), Name = "CHAR", BitSize = 8, Scope = R(2) });
            c.StringTypes.Add(new DIStringType { Id = R(14), Name = "STRING[10]", BitSize = 96, CharType = R(13), Scope = R(2) });
            var data = new DICompositeType { Id = R(11), Name = "DataType", BitSize = 112, Scope = R(2) };
            data.Members.Add(new DICompositeType.Types.DIMember { Name = "speed", Type = R(10), RelBitOffset = 0 });
            data.Members.Add(new DICompositeType.Types.DIMember { Name = "name", Type = R(14), RelBitOffset = 16 });
            c.CompositeTypes.Add(data);
            // This signature must equal the 43 given to the DataBlock in the loadable.
            c.Blocks.Add(new DIBlock { Id = R(20), BlockNr = 1, BlockType = DIBlock.Types.BlockType.Db, Name = "Data", Signature = ByteString.CopyFrom(BitConverter.GetBytes(43L)) });
            c.Variables.Add(new DIVariable
            {
                Id = R(21), Name = "Data", Type = R(11), Scope = R(2),
                DirectAddress = new DIDirectAddress { Area = DIDirectAddress.Types.AddressArea.DbClassic, Db = 1, BlockRef = R(20) },
            });
            // The block number 1 and Signature must match Main in the loadable.
            c.Functions.Add(new DIFunction
            {
                Id = R(30), Name = "Main", Scope = R(2), Block = new DIBlock { BlockNr = 1, BlockType = DIBlock.Types.BlockType.Fc, Name = "Main", Signature = ByteString.CopyFrom(Signature) },
                Location = new DISourceLocation { File = R(3), Line = 4, Col = 1 },
            });
            c.Variables.Add(new DIVariable
            {
                Id = R(31), Name = "count", Type = R(10), Scope = R(30),
                NativeAddress = new DINativeAddress { SlotKind = DINativeAddress.Types.SlotKind.Slot16, SlotScope = DINativeAddress.Types.SlotScope.NativeLocal, Number = 2 },
            });
            c.CodeLocations.Add(new DICodeLocation { Id = R(40), Location = new DISourceLocation { File = R(3), Line = 5, Col = 3 }, Scope = R(30), Sac = 10 });
            return c;
        }

        /// <summary>
        /// Writes the app to a temporary file and returns its path; tamper may alter a file after its hash is made, and
        /// extra blocks are loaded beside Main and Data.
        /// </summary>
        internal static string Make(Func<string, byte[], byte[]> tamper = null, params Block[] extra)
        {
            var debugInfo = DebugInfo().ToByteArray();
            // The symbols' hash, made with the key the monitor's session verifies it with.
            var key = (byte[])typeof(OmsSession).GetField("MAC_KEY", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var loadable = new MemoryStream();
            WelratorLoadableWriter.Write(loadable, new LoadableSet(new List<Block>
                {
                    new Function("Main", 1, "Main.bin", 3, 42, new List<Callee>(), new byte[] { 1 }, new byte[] { 2 }, Signature),
                    new DataBlock("Data", 1, 43, new[] { new Realm(Area.Volatile, 14, new InitialValue[0], "DB1.bin") }),
                }.Concat(extra).ToList(),
                new DebugSymbols("debuginfo.dat", HMACSHA256.HashData(key, debugInfo)),
                new ProducerAssemblyVersion("test", typeof(FactAttribute).Assembly)));

            // Integrity files are added only after hashing, so they are not listed in their own
            // table.
            var files = new Dictionary<string, byte[]>
            {
                ["loadable.json"] = loadable.ToArray(), ["Main.bin"] = new byte[] { 0x70, 0x07, 0x11 }, ["DB1.bin"] = new byte[14], ["debuginfo.dat"] = debugInfo,
            };
            var hashes = new Dictionary<string, string>();
            foreach (var (name, data) in files)
                hashes[name] = IntegrityCheck.CalculateChecksumAsHexByteString(data);
            // The hash file holds the checksum of the serialized table, which ties the table to
            // that checksum.
            var hashesBytes = JsonSerializer.SerializeToUtf8Bytes(hashes);
            files[PackageIntegrity.IntegrityInfoFileName] = hashesBytes;
            files[PackageIntegrity.IntegrityInfoFileNameHashFile] = Encoding.UTF8.GetBytes(IntegrityCheck.CalculateChecksumAsHexByteString(hashesBytes));

            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".app");
            using var zip = ZipFile.Open(path, ZipArchiveMode.Create);
            foreach (var (name, data) in files)
            {
                using var entry = zip.CreateEntry(name).Open();
                // A null from tamper keeps the file as hashed; any other result replaces it after
                // its hash was made.
                entry.Write(tamper?.Invoke(name, data) ?? data);
            }
            return path;
        }
    }

    /// <summary>
    /// A second session on the simulated PLC: sees the loaded blocks and which TIS jobs are installed.
    /// </summary>
    internal sealed class PlcSession : OnlineSessionBase
    {
        /// <summary>
        /// The OMS root is started before the base constructor receives it, and Connect runs in the
        /// body.
        /// </summary>
        internal PlcSession(string address) : base(StartedRoot()) => Connect(address);

        protected override string OmsApplicationName => "Jobs.Tests";

        private static OmsRoot StartedRoot()
        {
            var root = new OmsRoot();
            root.StartClient().Check();
            return root;
        }

        /// <summary>The program's blocks with name, number and type info, as AX.Simatic.Monitor's block explore asks for them.</summary>
        internal Siemens.Automation.OMSPlus.Managed.Object[] Blocks()
        {
            Siemens.Automation.OMSPlus.Managed.Object[] blocks = null;
            var status = -1;
            var filter = new Filter { Operation = FilterOperation.Equals, OperationValue = new Value(new Rid((uint)ClassType.Block)) };
            // Only Name, BlockNumber and TypeInfo are requested, the attributes that Text and
            // Number read.
            ClientSession.Explore(new Rid((uint)RuntimeId.PlcProgram), new Aid(0), false, new[] { filter }, new[] { (uint)AttributeId.Name, (uint)AttributeId.BlockNumber, (uint)AttributeId.TypeInfo }, ref blocks, ref status).Check();
            return blocks;
        }

        /// <summary>The RID of the program's block with the given name.</summary>
        internal uint BlockRid(string name)
        {
            var blocks = Blocks();
            // BlockRid and InstalledJobs disconnect, so either must be the last call on a session.
            Disconnect();
            return Array.Find(blocks, block => Text(block, AttributeId.Name) == name).RID.RID;
        }

        internal static string Text(Siemens.Automation.OMSPlus.Managed.Object obj, AttributeId aid)
        {
            var text = "";
            using var value = new Value();
            obj.GetVariable(new Aid((uint)aid), value).Check();
            value.GetValue(ref text).Check();
            return text;
        }

        internal static uint Number(Siemens.Automation.OMSPlus.Managed.Object obj, AttributeId aid)
        {
            uint number = 0;
            using var value = new Value();
            obj.GetVariable(new Aid((uint)aid), value).Check();
            value.GetValue(ref number).Check();
            return number;
        }

        internal int InstalledJobs()
        {
            Siemens.Automation.OMSPlus.Managed.Object[] jobs = null;
            var status = -1;
            var filter = new Filter { Operation = FilterOperation.Equals, OperationValue = new Value(new Rid((uint)RuntimeId.SessionTisJob)) };
            ClientSession.Explore(new Rid((uint)RuntimeId.TisJobCont), new Aid(0), false, new[] { filter }, new uint[0], ref jobs, ref status).Check();
            // Ends the session, as BlockRid does.
            Disconnect();
            return jobs.Length;
        }
    }
}
