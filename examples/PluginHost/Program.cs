using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AX.ST.Compiler.BackendPlugin.Itf;
using AX.Target.Builder.Itf;
using EVRARO.PluginLoader;
using McMaster.Extensions.CommandLineUtils;

namespace AX.ST.Compiler.PluginHost
{
    /// <summary>
    /// Does the compiler host's part for the back-end plug-ins and no more: loads them, lets them add
    /// their options and targets, parses the command line and creates the builder for the chosen
    /// target. It compiles nothing.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Names further plug-in folders, separated by ';'; searched before the folder beside the host.
        /// </summary>
        public const string PluginFolderVariable = "AX_ST_PLUGIN_PATH";

#if DEBUG
        private const bool IsDevelopmentBuild = true;
#else
        private const bool IsDevelopmentBuild = false;
#endif

        public static int Main(string[] args)
        {
            var app = CreateApp();
            var context = new PluginContext(app, IsDevelopmentBuild);
            foreach (var (plugin, version) in LoadPlugins(context, Path.Combine(AppContext.BaseDirectory, "plugins")))
            {
                Console.WriteLine($"Loaded plug-in {plugin.GetType().Assembly.GetName().Name} {version}");
            }
            Console.WriteLine("Targets: " + string.Join(", ", context.Targets));

            app.OnExecute(() =>
            {
                var targetId = app.Options.Single(o => o.ShortName == "t").Value();
                var builder = CreateBuilder(context, Path.Combine(Directory.GetCurrentDirectory(), "out"));
                if (builder == null)
                {
                    Console.Error.WriteLine($"Unknown target '{targetId}'.");
                    return 1;
                }
                Console.WriteLine($"Created {builder.GetType().FullName} for target '{targetId}':");
                Print(builder, "  ");
                return 0;
            });
            return app.Execute(args);
        }

        public static CommandLineApplication CreateApp()
        {
            var app = new CommandLineApplication { Name = "PluginHost", Description = "Creates the target builder of a back-end plug-in." };
            app.HelpOption();
            app.Option("-t|--target", "The target to generate code for.", CommandOptionType.SingleValue).IsRequired();
            return app;
        }

        public static IReadOnlyCollection<(IBackendPlugin, string)> LoadPlugins(IStCompilerPluginContext context, string pluginFolder)
        {
            return PluginLoader.CreateBuilder<IBackendPlugin>()
                .SearchingEnvVar(PluginFolderVariable)
                .SearchingDirectory(pluginFolder)
                .RunPostLoad(plugin => plugin.Initialize(context))
                .PerformLoad();
        }

        /// <summary>
        /// Returns null when no plug-in registered the target given with -t.
        /// </summary>
        public static IBuilder CreateBuilder(IStCompilerPluginContext context, string outputFolder)
        {
            var options = context.App.Options.ToList();
            var arg = new CreateTargetBuilderParams(options, new FolderOutput(outputFolder), Array.Empty<ILibrary>(), false);
            return context.GetTargetBuilder(options.Single(o => o.ShortName == "t").Value(), arg);
        }

        private static void Print(object value, string indent)
        {
            foreach (var property in value.GetType().GetProperties())
            {
                var item = property.GetValue(value);
                var hasText = item?.GetType().GetMethod("ToString", Type.EmptyTypes)?.DeclaringType != typeof(object);
                if (item == null || hasText || item is IEnumerable || item.GetType().GetProperties().Length == 0)
                {
                    Console.WriteLine($"{indent}{property.Name}: {Format(item)}");
                }
                else
                {
                    Console.WriteLine($"{indent}{property.Name}:");
                    Print(item, indent + "  ");
                }
            }
        }

        private static string Format(object value)
        {
            switch (value)
            {
                case null:
                    return "(none)";
                case string text:
                    return text;
                case byte[] bytes:
                    return Convert.ToBase64String(bytes);
                case IEnumerable items:
                    return "[" + string.Join(", ", items.Cast<object>()) + "]";
                default:
                    return value.ToString();
            }
        }
    }
}
