using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.Json;
using AX.Integrity;
using AX.Welrator.Cli;
using AX.Welrator.DebugInfo.Format;
using AX.Welrator.Loadable;
using AX.Welrator.Loadable.Format;
using AX.Welrator.OMS.Commons;
using AX.Welrator.OMS.Utils;
using AX.Welrator.OMS.Utils.ESSourceInfo;
using AX.Welrator.OMS.Utils.SessionHandling;
using Google.Protobuf;
using Siemens.Automation.OMSPlus.Managed;
using Xunit;
using Object = Siemens.Automation.OMSPlus.Managed.Object;

namespace Load.Tests
{
    public class LoadTests
    {
        private static readonly byte[] Code = { 0x70, 0x07, 0x11 };

        public LoadTests()
        {
            Environment.SetEnvironmentVariable("PLC_STANDIN_DIR", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
        }

        /// <summary>
        /// An app with a data block holding one INT and a function, with the debug info that
        /// describes the data block and integrity hashes made with 011's own functions.
        /// </summary>
        private static string MakeApp(Func<string, byte[], byte[]> tamper = null)
        {
            var container = new DIContainer();
            container.Namespaces.Add(new DINamespace { Id = new Ref { Id = 1 }, Name = "$GLOBAL" });
            container.BasicTypes.Add(new DIBasicType { Id = new Ref { Id = 2 }, Name = "INT", BitSize = 16 });
            container.Variables.Add(new DIVariable
            {
                Id = new Ref { Id = 3 }, Name = "counter", Type = new Ref { Id = 2 }, Scope = new Ref { Id = 1 },
                DirectAddress = new DIDirectAddress { Area = DIDirectAddress.Types.AddressArea.DbClassic, Db = 1 }
            });
            var debugInfo = container.ToByteArray();

            var loadable = new MemoryStream();
            WelratorLoadableWriter.Write(loadable, new LoadableSet(new List<Block>
                {
                    new Function("Main", 1, "Main.bin", (uint)Code.Length, 42, new List<Callee>(), new byte[] { 1 }, new byte[] { 2 },
                        BitConverter.GetBytes(0x1122334455667788UL)),
                    new DataBlock("TGlobalVariablesDB", 1, 43, new[] { new Realm(Area.Volatile, 2, new InitialValue[0], "DB1.bin") }),
                },
                new DebugSymbols("debuginfo.dat", new byte[] { 9, 9 }),
                new ProducerAssemblyVersion("test", typeof(FactAttribute).Assembly)));

            var files = new Dictionary<string, byte[]>
            {
                ["loadable.json"] = loadable.ToArray(),
                ["Main.bin"] = Code,
                ["DB1.bin"] = new byte[2],
                ["debuginfo.dat"] = debugInfo,
            };
            var hashes = new Dictionary<string, string>();
            foreach (var (name, data) in files)
                hashes[name] = IntegrityCheck.CalculateChecksumAsHexByteString(data);
            var hashesBytes = JsonSerializer.SerializeToUtf8Bytes(hashes);
            files[PackageIntegrity.IntegrityInfoFileName] = hashesBytes;
            files[PackageIntegrity.IntegrityInfoFileNameHashFile] = Encoding.UTF8.GetBytes(IntegrityCheck.CalculateChecksumAsHexByteString(hashesBytes));

            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".app");
            using var zip = ZipFile.Open(path, ZipArchiveMode.Create);
            foreach (var (name, data) in files)
            {
                using var entry = zip.CreateEntry(name).Open();
                entry.Write(tamper?.Invoke(name, data) ?? data);
            }
            return path;
        }

        /// <summary>
        /// A second session on the simulated PLC, reading what a load left there.
        /// </summary>
        private sealed class Plc : OnlineSessionBase
        {
            public Plc() : base(StartedRoot()) => Connect("127.0.0.1");

            private static OmsRoot StartedRoot()
            {
                var root = new OmsRoot();
                root.StartClient().Check();
                return root;
            }

            protected override string OmsApplicationName => "Load.Tests";

            public static string Text(Object obj, uint aid)
            {
                var text = "";
                using var value = new Value();
                obj.GetVariable(new Aid(aid), value).Check();
                value.GetValue(ref text).Check();
                return text;
            }

            /// <summary>
            /// The program's blocks, with name (233), number (2521) and type info (4578), as 004's block explore asks for them.
            /// </summary>
            public Object[] Blocks()
            {
                Object[] blocks = null;
                var status = -1;
                var filter = new Filter { Operation = FilterOperation.Equals, OperationValue = new Value(new Rid((uint)ClassType.Block)) };
                ClientSession.Explore(new Rid((uint)RuntimeId.PlcProgram), new Aid(0), false, new[] { filter }, new[] { 233u, 2521u, 4578u }, ref blocks, ref status).Check();
                return blocks;
            }
        }

        [Fact]
        public void AppIsLoadedOntoThePlc()
        {
            var app = MakeApp();

            Assert.Equal(0, Program.Main(new[] { "load", app, "--target", "127.0.0.1" }));

            var plc = new Plc();
            var blocks = plc.Blocks();
            Assert.Equal(new[] { "TGlobalVariablesDB", "Main" }, Array.ConvertAll(blocks, b => Plc.Text(b, 233)));
            using (var number = new Value())
            {
                blocks[1].GetVariable(new Aid(2521), number).Check();
                ushort main = 0;
                number.GetValue(ref main).Check();
                Assert.Equal(1, main);
            }
            using (var typeInfoRid = new Value())
            {
                blocks[0].GetVariable(new Aid(4578), typeInfoRid).Check();
                var rid = default(Rid);
                typeInfoRid.GetValue(ref rid).Check();
                Assert.Equal("TGlobalVariablesDB", Plc.Text(plc.Explore((RuntimeId)rid.RID), 233));
            }
            using (var zip = ZipFile.OpenRead(app))
            using (var debugInfo = new MemoryStream())
            {
                zip.GetEntry("debuginfo.dat").Open().CopyTo(debugInfo);
                Assert.Equal(debugInfo.ToArray(), ESSourceInfoAccessor.GetData(new ClientSessionProxy(plc), ESSourceInfoIDs.ExtendedSymbolsID));
            }
        }

        [Fact]
        public void AlteredAppIsRefused()
        {
            var app = MakeApp((name, data) => name == "Main.bin" ? new byte[] { 0x70, 0x07, 0x12 } : null);

            Assert.Equal(1, Program.Main(new[] { "load", app, "--target", "127.0.0.1" }));
        }
    }
}
