/*
 * Finds plugin implementations of a given type in assemblies on disk and creates them. A builder
 * collects the probe locations (named directories, plus semicolon-separated lists held in
 * environment variables), a file pattern, post-load callbacks and a log sink. PerformLoad turns
 * these into a distinct list of directories and hooks dependency resolvers for them before any
 * plugin assembly is loaded, so that each plugin's own dependencies can be found. It then loads
 * each matching assembly into the default load context, creates its first concrete implementing
 * type, runs the callbacks and returns each instance paired with a version string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Diagnostics;

namespace EVRARO.PluginLoader
{
    public static class PluginLoader
    {
        /// <summary>
        /// Each call returns a new builder with its own empty lists, so settings never carry over
        /// between builders.
        /// </summary>
        public static IBuilder<PluginT> CreateBuilder<PluginT>()
        {
            return new Builder<PluginT>();
        }

        /// <summary>
        /// Severity handed to the logging callback; DefaultLog maps Informational to
        /// Trace.TraceInformation and Error to Trace.TraceError.
        /// </summary>
        public enum LogLevel
        {
            Informational,
            Error
        }

        /// <summary>
        /// Fluent configuration: every setter returns the same builder so calls can be chained, and
        /// nothing is read from disk or the environment until PerformLoad.
        /// </summary>
        public interface IBuilder<PluginT>
        {
            IBuilder<PluginT> SearchingEnvVar(string envVarName);

            IBuilder<PluginT> SearchingDirectory(string path);

            IBuilder<PluginT> WithSearchPattern(string searchPattern);

            IBuilder<PluginT> RunPostLoad(Action<PluginT> postLoadAction);

            IBuilder<PluginT> WithLoggingFunction(Action<LogLevel, string> function);

            /// <summary>
            /// Each tuple pairs a created plugin with the version string read from the assembly it
            /// came from.
            /// </summary>
            IReadOnlyCollection<(PluginT, string)> PerformLoad();
        }

        private sealed class Builder<T> : IBuilder<T>
        {
            /// <summary>
            /// Only the names are stored; the variables' values are read when PerformLoad runs, so
            /// later changes to the environment are still seen.
            /// </summary>
            private readonly List<string> envVars = new List<string>();
            private readonly List<string> directories = new List<string>();
            /// <summary>
            /// Default file pattern; WithSearchPattern replaces it rather than adding to it.
            /// </summary>
            private string pluginSearchPattern = "*.dll";
            private readonly List<Action<T>> postLoadActions = new List<Action<T>>();
            /// <summary>
            /// Stays null unless WithLoggingFunction is called, in which case PerformLoad falls
            /// back to DefaultLog.
            /// </summary>
            private Action<LogLevel, string> _logFunction;

            public IBuilder<T> SearchingEnvVar(string envVarName)
            {
                // An empty name is rejected as well as null, and both cases throw
                // ArgumentNullException.
                if (String.IsNullOrEmpty(envVarName))
                {
                    throw new ArgumentNullException(nameof(envVarName));
                }

                // Duplicates are accepted here; the Distinct step in PerformLoad drops repeated
                // directory strings later.
                envVars.Add(envVarName);

                return this;
            }

            public IBuilder<T> SearchingDirectory(string fqPath)
            {
                if (String.IsNullOrEmpty(fqPath))
                {
                    throw new ArgumentNullException(nameof(fqPath));
                }

                directories.Add(fqPath);

                return this;
            }

            public IBuilder<T> WithSearchPattern(string searchPattern)
            {
                if (String.IsNullOrEmpty(searchPattern))
                {
                    throw new ArgumentNullException(nameof(searchPattern));
                }

                // Only one pattern is kept, so the last call wins.
                pluginSearchPattern = searchPattern;

                return this;
            }

            public IBuilder<T> RunPostLoad(Action<T> postLoadAction)
            {
                if (postLoadAction == null)
                {
                    throw new ArgumentNullException(nameof(postLoadAction));
                }

                // Actions run in the order they were added, for each plugin in turn.
                postLoadActions.Add(postLoadAction);

                return this;
            }

            public IBuilder<T> WithLoggingFunction(Action<LogLevel, string> function)
            {
                if (function == null)
                {
                    throw new ArgumentNullException(nameof(function));
                }

                // Replaces any earlier function, so the last call wins.
                _logFunction = function;

                return this;
            }

            private static void DefaultLog(LogLevel level, string message)
            {
                // Only the two defined levels produce output; any other value logs nothing.
                switch (level)
                {
                    case LogLevel.Informational:
                        Trace.TraceInformation(message);
                        break;
                    case LogLevel.Error:
                        Trace.TraceError(message);
                        break;
                }
            }

            public IReadOnlyCollection<(T, string)> PerformLoad()
            {

                // The sink is chosen at load time, so WithLoggingFunction may be called in any
                // order relative to the other setters.
                Action<LogLevel, string> logFn = _logFunction ?? DefaultLog;

                // Environment-variable directories come first, followed by each named folder and
                // its direct subfolders. Distinct compares the strings exactly, so the same folder
                // written two ways (for example once made absolute and once relative) stays in the
                // list twice; a repeated file name is then skipped in LoadPluginsCore.
                var plugins = LoadPluginsCore(
                    envVars
                        .SelectMany(s => ProbePathsFromEnvironmentVariable(s, logFn))
                        .Concat(directories.SelectMany(s => ProbePathsFromFolder(s, logFn)))
                        .Distinct()
                        .ToList(),
                    pluginSearchPattern,
                    logFn);

                // An exception thrown by an action leaves PerformLoad at once, and the
                // already-created plugins are not returned.
                foreach (var plugin in plugins)
                {
                    foreach (var postLoadAction in postLoadActions)
                    {
                        postLoadAction(plugin.Item1);
                    }
                }

                return plugins;
            }

            /// <summary>
            /// Only one level of subfolders is added, and nothing is added for a folder that does
            /// not exist.
            /// </summary>
            private static List<string> ProbePathsFromFolder(string pathToFolder, Action<LogLevel, string> log)
            {
                var result = new List<string>();
                // We don't look for sub-folders in Folders since in this version of the code
                // since they would be just ignored later on (If these are to be used as plugin later on)
                if (Directory.Exists(pathToFolder))
                {
                    log(LogLevel.Informational, "Adding plugin probe directory " + pathToFolder);
                    // The parent goes in ahead of its subfolders, so a file in the parent takes
                    // the name before a same-named file in a subfolder.
                    result.Add(pathToFolder);
                    var folders = Directory.EnumerateDirectories(pathToFolder);
                    result.AddRange(folders);
                }
                else
                {
                    // A missing folder is only logged; no exception is thrown.
                    log(LogLevel.Informational, "path " + pathToFolder + " does not exist, ignoring");
                }

                return result;
            }
            private static IEnumerable<string> ProbePathsFromEnvironmentVariable(string envVarName, Action<LogLevel, string> log)
            {
                var envValue = Environment.GetEnvironmentVariable(envVarName);
                if (String.IsNullOrEmpty(envValue))
                {
                    // An unset or empty variable contributes no directories and produces no log
                    // entry.
                    return Enumerable.Empty<string>();
                }

                var probeFolders = new List<string>();
                // The separator is ';' only. Entries are trimmed and made absolute against the
                // current working directory: for example, "plugins; /opt/ext" yields the full path
                // of "plugins" and "/opt/ext". Unlike named folders, no subfolders are added.
                var paths = envValue
                    .Split(';', StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => Path.GetFullPath(s.Trim()));
                foreach (var path in paths)
                {
                    if (Directory.Exists(path))
                    {
                        log(LogLevel.Informational, "Adding plugin probe directory " + path);
                        probeFolders.Add(path);
                    }
                    else
                    {
                        log(LogLevel.Informational, "Ignoring plugin probe directory, because it does not exist: " + path);
                    }
                }

                return probeFolders;
            }
            internal static IReadOnlyCollection<(T, string)> LoadPluginsCore(
                IReadOnlyCollection<string> pluginDirectories,
                string pluginSearchPattern,
                Action<LogLevel, string> log)
            {
                // This must run before any plugin is loaded, because the handler it attaches is
                // what lets the plugins' dependencies resolve during loading.
                FindAndLoadDependencies(pluginDirectories, log);

                var results = new List<(T, string)>();
                // Holds bare file names and List.Contains compares them ordinally. If A/Foo.dll is
                // seen first, B/Foo.dll is skipped, but B/foo.dll would still be tried.
                var loadedNames = new List<string>();

                foreach (var pluginDirectory in pluginDirectories)
                {
                    // Note :: find all .dlls inside this folder that match the search pattern
                    var dlls = Directory.GetFiles(pluginDirectory, pluginSearchPattern, new EnumerationOptions() { MatchCasing = MatchCasing.CaseInsensitive });
                    foreach (var dll in dlls)
                    {
                        var dllName = Path.GetFileName(dll);

                        if (loadedNames.Contains(dllName))
                        {
                            log(LogLevel.Informational, "Ignoring `" + dll + "` - already loaded");
                            continue;
                        }

                        // track this dll name
                        loadedNames.Add(dllName);
                        log(LogLevel.Informational, "Trying to load  `" + dll + "`");

                        // GetFiles already returns the directory joined with the file name; a
                        // relative directory is made absolute here, as loading needs.
                        var pluginInstance = LoadPluginFromPath(Path.GetFullPath(dll), log);
                        // A null instance means either no implementing type was found or loading
                        // threw; both cases end up here.
                        if (pluginInstance.Item1 != null)
                        {
                            log(LogLevel.Informational, "Loaded plugin `" + dll + "`");
                            results.Add(pluginInstance);
                        }
                        else
                        {
                            log(LogLevel.Error, "Failed to load plugin `" + dll + "`");
                        }
                    }
                }

                return (results);
            }

            /// <summary>
            /// Returns the default tuple (null instance, null version) when FindPluginType finds no
            /// type.
            /// </summary>
            static (T, string) LoadPluginFromPath(string pathAbsoluteAssembly, Action<LogLevel, string> log)
            {

                var pluginTypeAndVersion = FindPluginType(pathAbsoluteAssembly, log);
                var pluginType = pluginTypeAndVersion.Item1;
                var pluginVersion = pluginTypeAndVersion.Item2;

                if (pluginType != null)
                {
                    var instance = (T)Activator.CreateInstance(pluginType);
                    
                    return (instance, pluginVersion);
                }

                return default;
            }

            static (Type, string) FindPluginType(string pathAbsoluteAssembly, Action<LogLevel, string> log)
            {
                log(LogLevel.Informational, "Testing with plugin=`" + pathAbsoluteAssembly + "`");

                var pluginT = typeof(T);

                try
                {
                    // Loading into the default context means any unresolved reference goes through
                    // the Resolving handler attached in FindAndLoadDependencies.
                    var pluginAssembly = AssemblyLoadContext.Default.LoadFromAssemblyPath(pathAbsoluteAssembly);
                    // The version is read before the type search, so a failure reading it also
                    // sends the assembly to the catch block.
                    var pluginVersion = GetVersionFromAssembly(pluginAssembly);

                    log(LogLevel.Informational, "Loaded version `" + pluginVersion + "`, trying to locate plugin type");
                    // The first concrete type assignable to T, other than T itself, is taken; a
                    // type without a public parameterless constructor makes CreateInstance throw,
                    // and that throw is not caught here.
                    var type = pluginAssembly.GetTypes().FirstOrDefault(t => pluginT.IsAssignableFrom(t) && pluginT != t && !t.IsAbstract);

                    if (type is null)
                    {
                        return default;
                    }
                    return (type, pluginVersion);
                }
                catch (Exception ex)
                {
                    // This catch covers exceptions from loading, version lookup and GetTypes; each
                    // is logged with its full text and turned into (null, null).
                    log(LogLevel.Error, "failed to load plugin " + pathAbsoluteAssembly);
                    log(LogLevel.Error, ex.ToString());
                    return default;
                }
            }

            /// <summary>
            /// Prefers the informational version from a generated ThisAssembly class and falls back
            /// to the assembly version.
            /// </summary>
            private static string GetVersionFromAssembly(Assembly assembly)
            {
                // Note :: during development of the Plugin we use the ThisAssemblyClass (from NerdBank.GitVersioning),
                // otherwise we may fallback to lookup the AssemblyVersion.
                const string thisAssemblyClassName = "ThisAssembly";
                const string informationalVersionFieldName = "AssemblyInformationalVersion";

                // Matching the full name "ThisAssembly" only finds a class in the global
                // namespace, like the generated class in this library.
                var thisAssemblyClass = assembly.GetTypes().SingleOrDefault(s => s.FullName == thisAssemblyClassName);
                if (thisAssemblyClass != null)
                {
                    // The generated field is an internal const, and const fields are static, which
                    // is why NonPublic and Static are requested. This library's own class would
                    // give "1.5.155+febb6a2ac1".
                    return thisAssemblyClass
                    .GetField(informationalVersionFieldName, BindingFlags.Static | BindingFlags.NonPublic)
                    .GetValue(null)
                    .ToString();
                }

                return assembly.GetName().Version.ToString();
            }


            /// <summary>
            /// Builds one dependency resolver for each probe directory that has a deps.json file
            /// and attaches a handler to the default context that asks them for missing assemblies.
            /// </summary>
            private static void FindAndLoadDependencies(IEnumerable<string> pluginPaths, Action<LogLevel, string> log)
            {
                // One resolver for each plugin, since plugins could theoretically depend
                // on different versions of the same library
                var resolvers = new List<AssemblyDependencyResolver>();
                foreach (var pluginPath in pluginPaths)
                {
                    // Only the first deps.json returned for a directory is used; any others in
                    // that directory are ignored.
                    var depsJsonFile = Directory.GetFiles(pluginPath, "*.deps.json").FirstOrDefault();

                    if (depsJsonFile is null)
                    {
                        log(LogLevel.Informational, "no deps.json file found in " + pluginPath);
                        log(LogLevel.Informational, "loading dependend assemblies for this plugin may fail.");
                        continue;
                    }

                    log(LogLevel.Informational, "using deps.json: " + depsJsonFile);
                    var resolver = new AssemblyDependencyResolver(depsJsonFile);
                    resolvers.Add(resolver);
                }

                // The runtime calls this handler only after its own probing fails. Each call to
                // this method attaches one more handler, each holding its own list of resolvers.
                AssemblyLoadContext.Default.Resolving += delegate (AssemblyLoadContext loadContext, AssemblyName assemblyName)
                {
                    log(LogLevel.Informational, $"Resolve assembly, {assemblyName}");
                    var assemblies = new List<Assembly>();
                    foreach (var resolver in resolvers)
                    {
                        // Resolvers are asked in probe-directory order.
                        var assemblyPath = resolver.ResolveAssemblyToPath(assemblyName);
                        if (assemblyPath != null)
                        {
                            // Every resolver that returns a path has that file loaded, even though
                            // only one assembly is returned.
                            var assembly = Assembly.LoadFile(assemblyPath);
                            assemblies.Add(assembly);
                        }
                    }

                    // The first hit in directory order is returned: if both A and B resolve Lib,
                    // A's copy is used.
                    var chosenAssembly = assemblies.FirstOrDefault();

                    if (chosenAssembly != null)
                    {
                        log(LogLevel.Informational, $"Resolved '{chosenAssembly.GetName()}' for the requested assembly: '{assemblyName}'");
                    }
                    else
                    {
                        log(LogLevel.Informational, $"No assembly for the requested assembly: '{assemblyName}'");
                    }

                    // Returning null leaves the reference unresolved by this handler, so the load
                    // that triggered the request can fail.
                    return chosenAssembly;
                };
            }
        }
    }
}
