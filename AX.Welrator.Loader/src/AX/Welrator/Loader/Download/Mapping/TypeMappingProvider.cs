using System.Collections.Generic;
using System.Threading.Tasks;
using AX.Welrator.Loader.MappingTreeOMS;
using AX.Welrator.Loader.MappingTreeOMS.Loadable;
using AX.Welrator.Loader.MappingTreeOMS.TypeInfos;

namespace AX.Welrator.Loader.Download.Mapping
{
    /// <summary>
    /// The type infos of the loadable's data types, data blocks and I/Q/M areas, generated once.
    /// </summary>
    internal sealed class TypeMappingProvider : IMappingProvider
    {
        private readonly TypeInfoGenerator m_Generator = new TypeInfoGenerator();
        private readonly LoadableData m_LoadableData;
        private Task<IEnumerable<ObjectMapping>> m_Mappings;

        public TypeMappingProvider(LoadableData loadableData)
        {
            m_LoadableData = loadableData;
        }

        /// <summary>
        /// Answers type RIDs once <see cref="GetMappingsAsync"/> has completed.
        /// </summary>
        public ITypeInfoLookup TypeInfoLookup => m_Generator;

        public Task<IEnumerable<ObjectMapping>> GetMappingsAsync()
        {
            return m_Mappings ??= Task.Run(() => m_Generator.GenerateMappings(m_LoadableData));
        }

        public ValueTask DisposeAsync() => default;
    }
}
