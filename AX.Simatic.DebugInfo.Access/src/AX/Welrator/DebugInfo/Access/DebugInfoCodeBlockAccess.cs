/*
 * Builds code-block descriptions from the parsed debug container, using the type reader for
 * variable types and the namespace reader for scopes. Every container function becomes a
 * DICodeBlock whose variables are the container variables scoped to that function's id. A function
 * whose scope resolves to a type is treated as a method of that type; otherwise its block kind and
 * scope prefix come from the block data and the namespace table. The full list is built on first
 * request and cached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AX.Welrator.DebugInfo.Format;

namespace AX.Welrator.DebugInfo.Access
{
    public enum BlockType
    {
        OB = 0,
        FC = 1,
        FB = 2,
        DB = 3,
        /// <summary>
        /// Never read from block data; assigned only when a function's scope is a type, while 0 to
        /// 3 are cast directly from the block's numeric kind.
        /// </summary>
        Method = 100
    }

    public sealed class DebugInfoCodeBlockAccess
    {
        private IReadOnlyList<DICodeBlock> m_CodeBlocks;

        public DebugInfoTypeAccess Types { get; }

        public DIContainer DIContainer { get; }

        public DebugInfoCodeBlockAccess(DebugInfoTypeAccess types)
        {
            Types = types
                ?? throw new ArgumentNullException(nameof(types));
            DIContainer = types.DIContainer;
        }

        public DebugInfoCodeBlockAccess(Stream binaryDebugInfoData)
            : this(new DebugInfoTypeAccess(binaryDebugInfoData))
        {
        }

        public IReadOnlyList<DICodeBlock> GetCodeBlocks()
        {
            // Built on first call and cached; later calls return the same list.
            return m_CodeBlocks ?? (m_CodeBlocks = CollectCodeBlocks());
        }

        private IReadOnlyList<DICodeBlock> CollectCodeBlocks()
        {
            var codeBlocks = new List<DICodeBlock>(DIContainer.Functions.Count);
            foreach (var fc in DIContainer.Functions)
            {
                codeBlocks.Add(GetCodeBlock(fc));
            }
            return codeBlocks;
        }

        private IReadOnlyList<DIFunctionVariable> CollectVariables(Ref blockId)
        {
            var varsOfFunc = new List<DIFunctionVariable>();
            // Scans all container variables once per function, matching on scope equality with the
            // function id.
            foreach (var m in DIContainer.Variables.Where(m => m.Scope.Equals(blockId)))
            {
                // A native address marks a call variable; otherwise the direct address offset is
                // kept as a bit offset.
                if (m.NativeAddress != null)
                {
                    varsOfFunc.Add(new DICallVariable(m.Name, Types.GetType(m.Type), m.NativeAddress));
                }
                else
                {
                    varsOfFunc.Add(new DILocalVariable(m.Name, Types.GetType(m.Type), (uint) m.DirectAddress.Offset));
                }
            }
            return varsOfFunc;
        }

        /// <summary>
        /// Search for a code block with the given <paramref name="id"/>.
        /// </summary>
        public DICodeBlock GetCodeBlock(Ref id)
        {
            // Linear search, and it builds a new DICodeBlock on every call instead of reusing the
            // cached list.
            var fc = DIContainer.Functions.FirstOrDefault(m => m.Id.Equals(id));
            if (fc == null)
            {
                throw new ArgumentException($"Cannot find a function with Id={id.Id}");
            }
            return GetCodeBlock(fc);
        }

        private DICodeBlock GetCodeBlock(DIFunction fc)
        {
            var ownerType = Types.TryGetType(fc.Scope);
            var scope = ownerType != null
                            ? ((DICompositeType) ownerType).Scope + ownerType.Name
                            : Types.Namespaces.TryGetNamespace(fc.Scope);
            var blockType = ownerType != null ? BlockType.Method : (BlockType) (int) fc.Block.BlockType;
            var funcVariables = CollectVariables(fc.Id);
            // The block number is narrowed to ushort.
            return new DICodeBlock(fc.Name, scope, blockType, (ushort) fc.Block.BlockNr, funcVariables);
        }
    }
}
