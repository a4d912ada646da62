using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AX.Welrator.Loader.MappingTreeOMS;

namespace AX.Welrator.Loader.Download.Online
{
    internal sealed class LoadData
    {
        private readonly Task<IEnumerable<ObjectMapping>> objectMappings;

        public LoadData(Func<Task<IEnumerable<ObjectMapping>>> getObjectMappings)
        {
            // The delegate runs here, in the constructor, so fetching starts when the item is
            // created; every caller of GetObjectMappingsAsync receives this same task.
            objectMappings = getObjectMappings();
        }

        /// <summary>
        /// Gets the object mappings of the loadable item to load.
        /// </summary>
        public Task<IEnumerable<ObjectMapping>> GetObjectMappingsAsync() => objectMappings;
    }
}
