using System;
using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Debug.DebugInfoProtocol;

namespace AX.Welrator.Debug.Addresses
{
    /// <summary>
    /// This class converts a filename+line info into a CodeFunctionElement/CodeLocationElement
    /// 
    /// Filename info matching details:
    /// - Paths are parsed into parts
    /// - Suffixed parts are weighted more
    /// - Case sensitive match are weighted a lot
    /// - CaseInsensitive mactches are weighted slightlyless
    /// - Full matches are weighted a lot!
    /// </summary>
    class FileLocationMapping
    {
        private List<(FilenameMatchPattern MatchPattern, FileElement FileElement)> _fileElements;

        /// <summary>
        /// Helper mapping for query Sourcecode to ST Location
        /// </summary>
        private Dictionary<FileElement, List<CodeLocationElement>> _FileLocationMap;


        /// <summary>
        /// Helper mapping for fast lookups for source code information
        /// Also contains all generated locations in generated functions
        /// </summary>
        private Dictionary<CodeFunctionElement, List<CodeLocationElement>> _FunctionLocationMap;
        private Dictionary<string, CodeFunctionElement> _functionFullNameMap;
        private Dictionary<string, List<CodeFunctionElement>> _functionNameMap;

        /// <summary>
        /// Create the basic helper data structures for supporting lookups between sourcecode infos and code locations
        /// 
        /// Currently mangled function names are not supported since we do not lookup via mangled function names
        /// </summary>
        /// <param name="debugElementMap"></param>
        public FileLocationMapping(IDebugElementMap debugElementMap)
        {
            if (debugElementMap == null)
            {
                throw new ArgumentNullException("debugElementMap");
            }

            _fileElements = debugElementMap.GetElements<FileElement>().Select(z => (FilenameMatchPattern.GetPattern(z.Name), z)).ToList();

            // Every file gets a list up front, so the lookup by a location's file never misses for
            // files known to the map.
            _FileLocationMap = _fileElements.ToDictionary(z => z.FileElement, z => new List<CodeLocationElement>());

            _functionFullNameMap = new Dictionary<string, CodeFunctionElement>(StringComparer.OrdinalIgnoreCase);
            foreach (var codeFunctionElement in debugElementMap.GetElements<CodeFunctionElement>())
            {
                // TryAdd keeps the first function for a duplicate full name (case-insensitive);
                // later ones are dropped and never indexed.
                _functionFullNameMap.TryAdd(codeFunctionElement.FullName, codeFunctionElement);
            }

            _FunctionLocationMap = _functionFullNameMap.Values.ToDictionary(z=>z, z=>new List<CodeLocationElement>());

            // Sorting by Sac keeps each per-file and per-function list in ascending order, so the
            // first entry of a function list is its lowest Sac.
            foreach (var codeLocationElement in debugElementMap.GetElements<CodeLocationElement>().OrderBy(z=>z.Sac))
            {
                // Indexing throws if a location's file is not among the FileElements.
                _FileLocationMap[codeLocationElement.Location.File].Add(codeLocationElement);

                // Locations of functions dropped as duplicates are kept per file but not per
                // function.
                if (_FunctionLocationMap.TryGetValue(codeLocationElement.Function, out var funcInfo))
                {
                    funcInfo.Add(codeLocationElement);
                }
            }

            _functionNameMap = new Dictionary<string, List<CodeFunctionElement>>(StringComparer.OrdinalIgnoreCase);
            foreach (var func in _functionFullNameMap.Values)
            {
                if (!_functionNameMap.TryGetValue(func.Name, out var list))
                {
                    list = new List<CodeFunctionElement>();
                    _functionNameMap.Add(func.Name, list);
                }
                list.Add(func);
            }
        }

        public SourceLocation ResolveSourceLocationForFile(string fileName, int line)
        {
            // Returns null both when nothing matches and when the best score is shared, giving one
            // error for both cases.
            var fileElement = FindBestMatchingFile(fileName);
            if (fileElement == null)
            {
                throw new MonitorException("File " + fileName + " not found, or filename not unique!");
            }

            // Only the first location on that line (lowest Sac) is returned; a line without code
            // gives an error, with no fallback to a nearby line.
            var codeLocationElement = _FileLocationMap[fileElement].FirstOrDefault(x => x.Location.Line == line);
            if (codeLocationElement == null)
            {
                throw new MonitorException($"Location for file {fileName} and line {line} not found!");
            }

            return SourceLocation.FromCodeLocationElement(codeLocationElement);
        }

        private FileElement FindBestMatchingFile(string fileName)
        {
            FilenameMatchPattern inputPattern = FilenameMatchPattern.GetPattern(fileName);

            // Keeps only the candidates with the highest positive score; a tie at that score is
            // treated as ambiguous.
            var res =
            _fileElements
            .Select(f => new { f, Level = f.MatchPattern.GetMatchLevel(inputPattern) })
            .Where(a => a.Level > 0)
            .GroupBy(a => a.Level, a => a.f)
            .OrderByDescending(matchGroup => matchGroup.Key)
            .FirstOrDefault();

            if (res is null)
            {
                return null;
            }

            var list = res.ToList();

            return list.Count == 1 ? list[0].FileElement : null;
        }

        public SourceLocation ResolveSourceLocationForFunction(string functionName)
        {
            // An exact full name (ignoring case) wins before any partial name match is tried.
            if (!_functionFullNameMap.TryGetValue(functionName, out var funcInfo))
            {
                funcInfo = FindBestMatchingFunction(functionName);
                if (funcInfo == null) throw new MonitorException("Function " + functionName + " not found!");
            }

            var lst = _FunctionLocationMap[funcInfo];

            if(lst.Count == 0)
            {
                throw new MonitorException("Function " + functionName + " has no debug information!");
            }

            // The location with the lowest Sac stands for the function.
            return SourceLocation.FromCodeLocationElement(lst[0]);
        }

        /// <summary>
        /// Used to Map SourceCode information after IDebugInfo has been copied from the Developement PC to the Runtime PC
        /// 
        /// Can cope with absolute Paths (with Basefolders e.g. /workspace, /opt/ax, ...)
        /// 
        /// Example: WORKSPACE/AX6-BusinessLogic/Plugins/main/src/main.cpp --> /workspace/AX6-BusinessLogic/Plugin/main/src/main.cpp
        /// </summary>
        public void SourceLocationRemapping(string from, string to)
        {
            // Prefix matching is on the trimmed name, but Replace below works on the untrimmed
            // name and replaces every occurrence of from, not only the prefix.
            var entriesToRemap = _fileElements.Where(ele => ele.FileElement.Name.Trim().StartsWith(from));
            if (!entriesToRemap.Any())
                throw new MonitorException("Basefolder " + from + " not found in debug info!");

            foreach(var f in entriesToRemap)
            {
                var fileName = f.FileElement.Name.Replace(from, to);
                f.FileElement.SetName(fileName);
            }

            // Patterns are rebuilt because the cached path parts still describe the old names.
            _fileElements =
                _fileElements.Select(fileElement => (FilenameMatchPattern.GetPattern(fileElement.FileElement.Name), fileElement.FileElement))
                             .ToList();
        }

        private CodeFunctionElement FindBestMatchingFunction(string functionName)
        {
            FunctionnameMatchPattern inputPattern = FunctionnameMatchPattern.GetPattern(functionName);
            // Candidates are only functions whose short name equals the last part of the input
            // (ignoring case).
            if (!_functionNameMap.TryGetValue(inputPattern.Parts.Last(), out var functions))
                return null;

            var res =
            functions
            .Select(f => new { f, Level = inputPattern.GetMatchLevel(f) })
            .Where(a => a.Level > 0)
            .GroupBy(a => a.Level, a => a.f)
            .OrderByDescending(matchGroup => matchGroup.Key)
            .FirstOrDefault();

            if (res is null)
            {
                return null;
            }

            var list = res.ToList();

            // A tie at the best score gives null, same as no match.
            return list.Count == 1 ? list[0] : null;
        }
    }
}
