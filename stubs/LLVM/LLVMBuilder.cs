// Stand-in for the LLVM code generator, which cannot be had: it keeps the stream factory and the
// parameters the AX.Target.LLVM.CLI.BackendPlugin back-end plug-in hands it and generates no code.
using System;
using System.Collections.Generic;
using AX.IoAbstraction.File;
using AX.Target.Builder.Itf;
using Version = SemanticVersioning.Version;

namespace AX.Target.LLVM
{
    public enum OutputFormat
    {
        Bitcode,
        Text
    }

    public enum Optimizations
    {
        None,
        Basic
    }

    public enum NativeTarget
    {
        Default
    }

    public sealed class BuilderParams
    {
        public OutputFormat OutputFormat { get; set; }
        public Optimizations Optimizations { get; set; }
        public bool GenerateDebugInformation { get; set; }
        public bool CompileToLib { get; set; }
        public IEnumerable<ILibrary> Libraries { get; set; }
        public IEnumerable<string> StaticLinkIr { get; set; }
        public NativeTarget NativeTarget { get; set; }
    }

    public sealed class LLVMBuilder : IBuilder
    {
        public LLVMBuilder(IStreamFactory streamFactory, BuilderParams builderParams)
        {
            StreamFactory = streamFactory ?? throw new ArgumentNullException(nameof(streamFactory));
            Params = builderParams ?? throw new ArgumentNullException(nameof(builderParams));
        }

        public IStreamFactory StreamFactory { get; }

        public BuilderParams Params { get; }

        public string TargetId => "llvm";

        public Version AbiVersion { get; } = new Version(1, 0, 0);

        public IModule AddModule(in FullyQualifiedName fullyQualifiedName)
        {
            throw new NotSupportedException("The LLVM code generator is a stand-in and generates no code.");
        }
    }
}
