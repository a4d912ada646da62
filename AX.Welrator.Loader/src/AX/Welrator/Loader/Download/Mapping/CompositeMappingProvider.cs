/*
 * Merges the mappings of several providers into one sequence. Each inner provider's fetch starts
 * at once, all are awaited together, and the results are flattened in provider order. Disposal
 * awaits each provider in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AX.Welrator.Loader.MappingTreeOMS;

namespace AX.Welrator.Loader.Download.Mapping
{
    internal sealed class CompositeMappingProvider : IMappingProvider, IAsyncDisposable
    {
        private readonly IEnumerable<IMappingProvider> m_InnerMappingProviders;
        public CompositeMappingProvider(IEnumerable<IMappingProvider> innerMappingProviders)
        {
            m_InnerMappingProviders = innerMappingProviders;
        }

        public async Task<IEnumerable<ObjectMapping>> GetMappingsAsync()
        {
            // Task.WhenAll keeps results in provider order. If any fetch fails, this await
            // rethrows and no mappings are returned.
            IEnumerable<IEnumerable<ObjectMapping>> mappingsPerProvider = await Task.WhenAll(m_InnerMappingProviders.Select(x => x.GetMappingsAsync()));
            return mappingsPerProvider.SelectMany(x => x);
        }

        public async ValueTask DisposeAsync()
        {
            foreach (IMappingProvider provider in m_InnerMappingProviders)
            {
                // A provider that throws here stops the disposal of those after it.
                await provider.DisposeAsync();
            }
        }
    }
}
