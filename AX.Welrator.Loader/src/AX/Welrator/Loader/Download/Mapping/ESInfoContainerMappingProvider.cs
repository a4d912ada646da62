/*
 * Builds the one object mapping that carries ES source information to the PLC. Contributions with
 * data are numbered from 1, and a directory pairing each contribution id with its number is
 * serialized into the directory slot. Each contribution's bytes go to its numbered slot, and all
 * slots are set as a sparse array on the container.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AX.Welrator.Loader.MappingTreeOMS;
using AX.Welrator.Loader.MappingTreeOMS.Loadable;
using AX.Welrator.Loader.MappingTreeOMS.MappingValues;
using AX.Welrator.OMS.Commons;
using AX.Welrator.OMS.Utils.ESSourceInfo;

namespace AX.Welrator.Loader.Download.Mapping
{
    /// <summary>
    /// The ES source-information container: slot 0 holds the directory that maps each contribution
    /// id to its slot, the contributions follow from slot 1 on.
    /// </summary>
    internal sealed class ESInfoContainerMappingProvider : IMappingProvider
    {
        private readonly LoadableData m_LoadableData;

        public ESInfoContainerMappingProvider(LoadableData loadableData)
        {
            m_LoadableData = loadableData;
        }

        public Task<IEnumerable<ObjectMapping>> GetMappingsAsync()
        {
            // Contributions without data (e.g. no debug symbols) get no slot.
            var contributions = m_LoadableData.ESContributions.Where(c => c.Item2 != null).ToList();
            // With three contributions, one lacking data, the two left get numbers 1 and 2, and
            // the directory pairs their ids with 1 and 2.
            var slots = new Dictionary<uint, byte[]>
            {
                [ESSourceInfoIDs.ContentDirectoryIndex] = ESSourceInfoMap.Serialize(contributions.Select((c, i) => (c.Item1, (uint)i + 1)))
            };
            for (var i = 0; i < contributions.Count; i++)
            {
                // Slot i + 1 matches the number the directory gave contribution i, since both walk
                // the same filtered list in order.
                slots[(uint)i + 1] = contributions[i].Item2;
            }

            var container = new ObjectMapping(LoadableData.ESContributionContainerName, (uint)RuntimeId.DebugSetEsSourceInfo,
                (uint)ClassType.EsInfoSource, RuntimeId.PlcProgram);
            container.SetVariable(AttributeId.SecondaryContainer, new MappingValueSparseArray(slots));
            // The work is synchronous, so the task is already completed.
            return Task.FromResult<IEnumerable<ObjectMapping>>(new[] { container });
        }

        public ValueTask DisposeAsync() => default;
    }
}
