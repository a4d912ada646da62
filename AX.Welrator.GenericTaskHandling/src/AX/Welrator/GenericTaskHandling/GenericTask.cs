/*
 * Immutable task description made of a block class id, an event class id and two ordered parameter
 * lists, all set once by the constructor.
 */
using System.Collections.Generic;
using System.Linq;

namespace AX.Welrator.GenericTaskHandling
{
    public sealed class GenericTask
    {
        public uint BlockClassRId { get; }
        public uint EventClassRId { get; }

        public IReadOnlyList<GenericTaskParameter> BlockParameters { get; }

        public IReadOnlyList<GenericTaskParameter> EventParameters { get; }

        public GenericTask(
            uint blockClassRId,
            uint eventClassRId,
            IEnumerable<GenericTaskParameter> blockParameters,
            IEnumerable<GenericTaskParameter> eventParameters)
        {
            this.BlockClassRId = blockClassRId;
            this.EventClassRId = eventClassRId;
            // ToList enumerates each sequence once into a new list, so later changes to the
            // caller's collection don't show here; a null sequence throws.
            this.BlockParameters = blockParameters.ToList();
            this.EventParameters = eventParameters.ToList();
        }
    }
}
