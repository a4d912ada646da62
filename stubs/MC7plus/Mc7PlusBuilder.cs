// Stand-in for the MC7plus code generator, which cannot be had: it keeps the stream factory and the
// parameters the AX.Target.MC7plus.CLI.BackendPlugin back-end plug-in hands it and generates no code.
using System;
using System.Collections.Generic;
using AX.IoAbstraction.File;
using AX.Target.Builder.Itf;
using Version = SemanticVersioning.Version;

namespace AX.Target.MC7plus
{
    [Flags]
    public enum OutputFormat
    {
        SCL = 1,
        Text = 2,
        Walk = 4
    }

    public enum Optimizations
    {
        None,
        SpaceOptimizations
    }

    public enum PlcTarget
    {
        S71500,
        Jupiter,
        PlcSim,
        WriteUnveiledMc7Plus,
        Mc7PlusOverride
    }

    public sealed class BuilderParams
    {
        public OutputFormat OutputFormat { get; set; }
        public Optimizations Optimizations { get; set; }
        public PlcTarget PlcTarget { get; set; }
        public bool GenerateDebuggableCode { get; set; }
        public bool CompileToLib { get; set; }
        public IEnumerable<ILibrary> Libraries { get; set; }
        public bool DumpMemoryLayout { get; set; }
        public byte[] SimaticKeyOverride { get; set; }
    }

    public sealed class Mc7PlusBuilder : IBuilder
    {
        public Mc7PlusBuilder(IStreamFactory streamFactory, BuilderParams builderParams)
        {
            StreamFactory = streamFactory ?? throw new ArgumentNullException(nameof(streamFactory));
            Params = builderParams ?? throw new ArgumentNullException(nameof(builderParams));
        }

        public IStreamFactory StreamFactory { get; }

        public BuilderParams Params { get; }

        public string TargetId => "mc7plus";

        public Version AbiVersion { get; } = new Version(1, 0, 0);

        public IModule AddModule(in FullyQualifiedName fullyQualifiedName)
        {
            throw new NotSupportedException("The MC7plus code generator is a stand-in and generates no code.");
        }
    }
}
