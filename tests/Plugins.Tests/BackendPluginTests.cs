/*
 * Loads the backend plugins from the plugins folder in the test output and checks which targets
 * they register and how command-line options reach the builders they create. Load makes a
 * PluginContext and runs Program.LoadPlugins on it. Create then parses the arguments into that
 * context's App and asks Program.CreateBuilder for a builder. Parsing has to come before
 * CreateBuilder because the builder is chosen and set up from the parsed options.
 */
using System;
using System.IO;
using System.Linq;
using AX.ST.Compiler.PluginHost;
using Xunit;
using Llvm = AX.Target.LLVM;
using Mc7 = AX.Target.MC7plus;

namespace Plugins.Tests
{
    public class BackendPluginTests
    {
        private const string JupiterVariable = "AX_ENABLE_JUPITER_TARGET";
        private static readonly string PluginFolder = Path.Combine(AppContext.BaseDirectory, "plugins");
        private static readonly string OutputFolder = Path.Combine(Path.GetTempPath(), "plugin-host-tests");

        private static PluginContext Load(bool isDevelopmentBuild = false)
        {
            var context = new PluginContext(Program.CreateApp(), isDevelopmentBuild);
            Program.LoadPlugins(context, PluginFolder);
            return context;
        }

        /// <summary>
        /// Fails the test if CreateBuilder gives back a different builder type or null.
        /// </summary>
        private static T Create<T>(PluginContext context, params string[] args)
        {
            context.App.Parse(args);
            return Assert.IsType<T>(Program.CreateBuilder(context, OutputFolder));
        }

        [Fact]
        public void LoaderFindsBothPluginsInTheirBuildOutput()
        {
            var context = new PluginContext(Program.CreateApp(), false);
            var plugins = Program.LoadPlugins(context, PluginFolder);

            Assert.Equal(new[] { "AX.Target.LLVM.CLI.BackendPlugin", "AX.Target.MC7plus.CLI.BackendPlugin" },
                plugins.Select(p => p.Item1.GetType().Assembly.GetName().Name).OrderBy(n => n));
            // LoadPlugins returns pairs. The second item is the version string each plugin
            // reports.
            Assert.All(plugins, p => Assert.Equal("2.4.4+7807b892ac", p.Item2));
            Assert.Equal(new[] { "1500", "llvm" }, context.Targets.OrderBy(t => t));
            var relativeFolder = Path.GetRelativePath(Environment.CurrentDirectory, PluginFolder);
            // The plugins are also found when the folder is given relative to the current
            // directory.
            Assert.Equal(2, Program.LoadPlugins(new PluginContext(Program.CreateApp(), false), relativeFolder).Count);
            context.App.Parse("-t", "unknown");
            // CreateBuilder returns null for a target that no plugin registered.
            Assert.Null(Program.CreateBuilder(context, OutputFolder));
        }

        [Fact]
        public void Mc7plusTargetTakesSimulationAndOptimization()
        {
            var builder = Create<Mc7.Mc7PlusBuilder>(Load(), "-t", "1500", "-s", "-O");

            Assert.Equal(Mc7.PlcTarget.PlcSim, builder.Params.PlcTarget);
            Assert.Equal(Mc7.Optimizations.SpaceOptimizations, builder.Params.Optimizations);
            // No format option was given, so SCL is the default output format.
            Assert.Equal(Mc7.OutputFormat.SCL, builder.Params.OutputFormat);
        }

        [Fact]
        public void JupiterTargetRegistersOnlyWithItsVariable()
        {
            // The variable is read when the plugins are loaded, so it has to be set or cleared
            // before Load.
            Environment.SetEnvironmentVariable(JupiterVariable, null);
            Assert.DoesNotContain("jupiter", Load().Targets);

            Environment.SetEnvironmentVariable(JupiterVariable, "TRUE");
            try
            {
                var builder = Create<Mc7.Mc7PlusBuilder>(Load(), "-t", "jupiter");
                Assert.Equal(Mc7.PlcTarget.Jupiter, builder.Params.PlcTarget);
            }
            finally
            {
                // Environment variables are shared by the whole process, so the variable is
                // cleared to keep it from leaking into other tests.
                Environment.SetEnvironmentVariable(JupiterVariable, null);
            }
        }

        [Fact]
        public void KeyFileInBase64ReachesTheBuilderInADevelopmentBuild()
        {
            var keyFile = Path.GetTempFileName();
            File.WriteAllText(keyFile, Convert.ToBase64String(new byte[] { 1, 2, 250 }));

            // The key-file option is only used when the context is created as a development build.
            var builder = Create<Mc7.Mc7PlusBuilder>(Load(isDevelopmentBuild: true),
                "-t", "1500", "-s", "--override-simatic-key-file", keyFile);

            Assert.Equal(new byte[] { 1, 2, 250 }, builder.Params.SimaticKeyOverride);
            // The override target wins over the simulation flag -s.
            Assert.Equal(Mc7.PlcTarget.Mc7PlusOverride, builder.Params.PlcTarget);
            File.Delete(keyFile);
        }

        [Fact]
        public void LlvmTargetTakesFormatAndDebug()
        {
            var builder = Create<Llvm.LLVMBuilder>(Load(), "-t", "llvm", "-f", "bitcode", "-d");

            Assert.Equal(Llvm.OutputFormat.Bitcode, builder.Params.OutputFormat);
            Assert.True(builder.Params.GenerateDebugInformation);
            // With no optimization option given, the builder uses its defaults: no optimization,
            // the default native target, and no library output.
            Assert.Equal(Llvm.Optimizations.None, builder.Params.Optimizations);
            Assert.Equal(Llvm.NativeTarget.Default, builder.Params.NativeTarget);
            Assert.False(builder.Params.CompileToLib);
        }
    }
}
