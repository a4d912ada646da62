using System.Collections.Generic;
using System.Linq;
using AX.Welrator.DebugInfo.Format;
using AX.Welrator.Loadable.Format;
using AX.Welrator.Loader.MappingTreeOMS;
using AX.Welrator.Loader.MappingTreeOMS.Loadable;
using AX.Welrator.Loader.MappingTreeOMS.MappingValues;
using AX.Welrator.Loader.MappingTreeOMS.TypeInfos;
using AX.Welrator.OMS.Commons;
using AX.Welrator.OMS.Utils;
using Google.Protobuf;
using Siemens.Automation.OMSPlus.Managed;
using Xunit;
using Area = AX.Welrator.DebugInfo.Format.DIDirectAddress.Types.AddressArea;
using Object = Siemens.Automation.OMSPlus.Managed.Object;

namespace Oms.Tests
{
    public class MappingTreeTests
    {
        /// <summary>
        /// The generator files the global variable DB type under this RID, and both tests look it
        /// up by it.
        /// </summary>
        private const uint DataBlockTypeRid = 0x92000001;

        /// <summary>A loadable without blocks whose debug info holds DB 1 with INT speed and BOOL flag.</summary>
        private sealed class Reader : ILoadableReader
        {
            /// <summary>
            /// speed sits at bit offset 0 and flag at bit 16 of DB 1, giving 17 bits of data in
            /// all.
            /// </summary>
            public Reader()
            {
                var container = new DIContainer();
                container.Namespaces.Add(new DINamespace { Id = new Ref { Id = 1 }, Name = "$GLOBAL" });
                container.BasicTypes.Add(new DIBasicType { Id = new Ref { Id = 2 }, Name = "INT", BitSize = 16 });
                container.BasicTypes.Add(new DIBasicType { Id = new Ref { Id = 3 }, Name = "BOOL", BitSize = 1 });
                foreach (var (name, type, offset) in new[] { ("speed", 2, 0UL), ("flag", 3, 16UL) })
                {
                    // The ids become 12 and 13, clear of the namespace and type ids 1 to 3.
                    container.Variables.Add(new DIVariable
                    {
                        Id = new Ref { Id = 10 + type }, Name = name, Type = new Ref { Id = type }, Scope = new Ref { Id = 1 },
                        DirectAddress = new DIDirectAddress { Area = Area.DbClassic, Db = 1, Offset = offset }
                    });
                }
                ExtendedDebugSet = new DebugSet(container.ToByteArray(), new byte[32]);
            }

            public DebugSet ExtendedDebugSet { get; }
            public LoadableSet LoadableSet { get; } = new LoadableSet(new List<Block>(), null, new ProducerAssemblyVersion("Oms.Tests"));
            /// <summary>
            /// There are no code blocks, so no block content is ever read.
            /// </summary>
            public byte[] Read(CodeBlock block) => null;
        }

        private static List<ObjectMapping> TypeMappings()
        {
            using var data = new LoadableData(new Reader(), null);
            // All members are generated, so both variables appear in the type info.
            return new TypeInfoGenerator().GenerateMappings(data, generateAllTypeMembers: true).ToList();
        }

        [Fact]
        public void VisualizerListsTheDataBlockAndTheAreas()
        {
            var xml = new ObjectMappingXmlTreeVisualizer().GenerateXmlTree(TypeMappings());

            // The globals of the debug info are gathered into one data block type named
            // TGlobalVariablesDB.
            var dataBlock = xml.Elements("Object").Single(o => (string)o.Attribute("Name") == "TGlobalVariablesDB");
            Assert.Equal(DataBlockTypeRid, (uint)dataBlock.Element("RID"));
            Assert.Equal((uint)ClassType.TypeInfo, (uint)dataBlock.Element("ClassRID"));
            Assert.Equal("TGlobalVariablesDB", (string)dataBlock.Element("Variable").Element("Value"));
            // The area objects appear alongside it. Names are sorted so the check does not depend
            // on generation order.
            Assert.Equal(new[] { "IArea", "MArea", "QArea", "S7Counters", "S7Timers", "TGlobalVariablesDB" },
                xml.Elements("Object").Select(o => (string)o.Attribute("Name")).OrderBy(n => n));
        }

        [Fact]
        public void CreateOmsObjectsBuildsTypeInfosWithMembersAndLinks()
        {
            var block = new ObjectMapping("Main", 0, (uint)ClassType.FC, RuntimeId.PlcProgram);
            // The link ties the function to the data block type by its fixed RID.
            block.AddLink(new ObjectLinkFixedRidInversed(DataBlockTypeRid));
            var session = new TestSession();
            session.Connect(TestSession.NewPlc());

            // The function is created in the same call as the type it links to.
            session.CreateOmsObjects(TypeMappings().Append(block));

            Object types = null, typeInfo = null, main = null;
            session.ProxyRoot.GetObjectFromID((uint)RuntimeId.ConfiguredTypes, ref types).Check();
            types.GetObjectFromID(DataBlockTypeRid, ref typeInfo).Check();
            types.GetObjectFromID(block.RID, ref main).Check();
            Assert.Equal(("TGlobalVariablesDB", "Main"), (typeInfo.Name, main.Name));
            // The member names of the type info sit in its string area at indices 9 and 10, in
            // declaration order.
            Assert.Equal(new[] { "speed", "flag" }, new uint[] { 9, 10 }.Select(lid => Element(typeInfo, AttributeId.StringArea, lid)));
            // 17 bits round up to 3 bytes.
            Assert.Equal(3u, Element(typeInfo, AttributeId.SizeWithReserve, 2)); // 17 bits of volatile data
            Assert.NotEqual(0u, Attribute(main, AttributeId.LoadMemorySize));
            // The block was built with RID 0 and must receive a RID when its object is created.
            Assert.NotEqual(0u, block.RID);
        }

        /// <summary>
        /// Reads one entry of an array attribute as text if it holds text, otherwise as uint,
        /// otherwise returns null.
        /// </summary>
        private static object Element(Object obj, AttributeId aid, uint index)
        {
            using var array = new Value();
            Value element = null;
            obj.GetVariable(new Aid((uint)aid), array).Check();
            array.GetValue(index, ref element).Check();
            string text = null;
            uint number = 0;
            return element.GetValue(ref text).Succeeded ? text : element.GetValue(ref number).Succeeded ? number : null;
        }

        private static uint Attribute(Object obj, AttributeId aid)
        {
            using var value = new Value();
            uint number = 0;
            obj.GetVariable(new Aid((uint)aid), value).Check();
            value.GetValue(ref number).Check();
            return number;
        }
    }
}
