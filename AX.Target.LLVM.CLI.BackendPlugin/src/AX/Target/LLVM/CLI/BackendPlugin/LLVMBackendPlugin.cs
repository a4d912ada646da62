/*
 * Plugs an LLVM code generator into the compiler. Initialize registers a builder factory under the
 * target name "llvm" and adds this plugin's command-line options to the shared application. When
 * that target is built, CreateBuilder reads the parsed options back by name and packs them into
 * BuilderParams for an LLVMBuilder that writes through the compiler's output. The -O and -f
 * options are added only if they are not already there, and the developer options exist only in
 * development builds, so the option readers must cope with options that are shared or absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AX.ST.Compiler.BackendPlugin.Itf;
using JetBrains.Annotations;
using McMaster.Extensions.CommandLineUtils;
using AX.Target.Builder.Itf;
using System.ComponentModel.Composition;
using System.IO;

namespace AX.Target.LLVM.CLI.BackendPlugin
{
	[UsedImplicitly]
	[Export(typeof(IBackendPlugin))]
	internal class LLVMBackendPlugin : BackendPluginBase
	{
		public override void Initialize(IStCompilerPluginContext context)
		{
			// Fails before registering anything, so a null context leaves no half-registered
			// target.
			if (context == null) throw new ArgumentNullException(nameof(context));
			context.RegisterTargetBuilder("llvm", CreateBuilder);
			RegisterCommandLineOptions(context);
		}

		private static IBuilder CreateBuilder(CreateTargetBuilderParams ctxData)
		{
			var options = ctxData.Options;
			var builderParams = new BuilderParams
			{
				OutputFormat = GetOutputFormat(options),
				Optimizations = Optimizations.None,
				GenerateDebugInformation = IsSet(options, "d"),
				CompileToLib = ctxData.IsCompileToLib,
				Libraries = ctxData.Libraries,
				StaticLinkIr = GetStaticLinkedIr(options),
				NativeTarget = GetNativeTarget(options)
			};
			// Output streams are opened later, on demand by name, through the compiler's output
			// rather than here.
			return new LLVMBuilder(new OutputStreamFactory(ctxData.Output), builderParams);
		}

		private static OutputFormat GetOutputFormat([NotNull, ItemNotNull] IEnumerable<CommandOption> options)
		{
			// Single matches the option whose short name, or long name when it has none, is "f".
			// It throws if none or several match, so it relies on RegisterLlvmTextOption having
			// left exactly one.
			var formatOption =
				options.Single(o => (o.ShortName ?? o.LongName) == "f");
			// The comparison ignores case, so "-f text" or "-f TEXT" yields Text. Any other value,
			// or no -f at all, falls back to Bitcode.
			if (formatOption.HasValue() &&
				string.Compare(formatOption.Value(), "text", StringComparison.OrdinalIgnoreCase) == 0)
			{
				return OutputFormat.Text;
			}
			return OutputFormat.Bitcode;
		}

		private static void RegisterCommandLineOptions(IStCompilerPluginContext ctx)
		{
			RegisterDebugOption(ctx.App);
			RegisterOptimizeOption(ctx.App);
			RegisterLlvmTextOption(ctx.App);
			// Developer options are registered only here, so in other builds the native-target and
			// static-link-ir lookups find nothing and return their defaults.
			if (ctx.IsDevelopmentBuild)
			{
				RegisterDeveloperOptions(ctx.App);
			}
		}

		private static void RegisterOptimizeOption(CommandLineApplication app)
		{
			if (Exists(app.Options, "O"))
			{
				//The optimization option already exists, skipping setup on this compiler plugin.
				return;
			}
			app.Option<Optimizations>(
				"-O | --Optimize",
				"Enables selected optimizations for target code generation. If omitted, no optimizations are performed." +
				$"{Environment.NewLine}This option can be used as a flag, in which case '{Optimizations.Basic}' optimizations are used.{Environment.NewLine}You can also specify the value explicitly with -O=value.",
				CommandOptionType.SingleOrNoValue);
		}

		private static void RegisterDeveloperOptions(CommandLineApplication app)
		{
			app.Option<NativeTarget>("--native-target", "[Dev only] The basic option is to define the target architecture for LLVM generated IR.", CommandOptionType.SingleValue);
			app.Option<string>("--static-link-ir",
				"[Dev only] Additional LLVM IR files which will be static linked to the compiled program or library.",
				CommandOptionType.MultipleValue)
				.Accepts(v => v.ExistingFile());
		}

		private static void RegisterLlvmTextOption(CommandLineApplication app)
		{
			if (Exists(app.Options, "f"))
			{
				//The llvm text option already exists, skipping setup on this compiler plugin.
				return;
			}
			app.Option<OutputFormat>("-f|--format",
					"The format the output is generated in." +
					$" If omitted, the output will be '{OutputFormat.Bitcode}'." +
					$"{Environment.NewLine}This option can be used multiple times to generate output in different formats.",
					CommandOptionType.MultipleValue)
				.Accepts(p => p.Enum<OutputFormat>(true));
		}

		[NotNull, ItemNotNull]
		private static IEnumerable<string> GetStaticLinkedIr([NotNull, ItemNotNull] IEnumerable<CommandOption> options)
		{
			// Paths are made absolute against the current directory and copied into an array at
			// once, so a later directory change cannot alter them. Without the option, an empty
			// sequence is returned.
			var staticLinkIrOption = options.FirstOrDefault(o => o.LongName == "static-link-ir");
			if (staticLinkIrOption != null && staticLinkIrOption.HasValue())
			{
				return staticLinkIrOption.Values.Select(Path.GetFullPath).ToArray();
			}
			return Enumerable.Empty<string>();
		}

		private static NativeTarget GetNativeTarget([NotNull, ItemNotNull] IEnumerable<CommandOption> options)
		{
			var nativeTargetOption = options.FirstOrDefault(o => o.LongName == "native-target");
			if (nativeTargetOption == null || !nativeTargetOption.HasValue())
			{
				return NativeTarget.Default;
			}
			// Parsing ignores case. A name that matches no NativeTarget member makes Enum.Parse
			// throw an ArgumentException.
			return (NativeTarget)Enum.Parse(typeof(NativeTarget), nativeTargetOption.Value(), true);
		}
	}
}
