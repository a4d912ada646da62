using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AX.Welrator.Loader.MappingTreeOMS;

namespace AX.Welrator.Loader.Download.Mapping
{
    /// <summary>
    /// Hands on the object mappings of one kind of content that a load creates on the PLC.
    /// </summary>
    internal interface IMappingProvider : IAsyncDisposable
    {
        Task<IEnumerable<ObjectMapping>> GetMappingsAsync();
    }
}
