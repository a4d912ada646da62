using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace AX.Welrator.GenericTaskHandling
{
    public sealed class GenericTaskExtractor
    {
        private readonly IGenericTaskInfoVerifier _verifier;

        /// <summary>
        /// The public constructor uses the RSA signature check, while the internal one lets code in
        /// the same assembly supply any other IGenericTaskInfoVerifier.
        /// </summary>
        public GenericTaskExtractor() : this(new GenericTaskInfoVerifier())
        {}

        internal GenericTaskExtractor(IGenericTaskInfoVerifier verifier)
        {
            _verifier = verifier;
        }

        public GenericTask Extract(IBoundGenericTaskInfo genericTaskInfo)
        {
            // Verification comes first so unsigned or altered content never reaches the parsers;
            // Verify throws on failure.
            _verifier.Verify(genericTaskInfo);

            var taskPragma = genericTaskInfo.Pragmas.SingleOrDefault(p => p.StartsWith("s7:task-v0:"));

            if(taskPragma == null)
                throw new FormatException("Missing task pragma on organization block configuration.");

            // Only the text after the prefix is parsed, e.g.
            // "s7:task-v0:BlockClassRid=3,EventClassRid=5" gives BlockClassRId 3 and EventClassRId
            // 5.
            var taskMeta = DeserializeTaskMetaV0(taskPragma.Substring("s7:task-v0:".Length));

            var parameters = genericTaskInfo.Parameters
                .Select(p =>
                {
                    var parameterPragma = p.pragmas.SingleOrDefault(y => y.StartsWith("s7:task-parameter-v0:"));

                    if(parameterPragma == null)
                        throw new FormatException($"Missing task parameter pragma on organization block configuration parameter '{p.attribute}'.");

                    var parameterMeta = DeserializeParameterMetaV0(parameterPragma.Substring("s7:task-parameter-v0:".Length));
                    // The value string is carried through unchanged next to its parsed meta; this
                    // method never interprets it.
                    return (parameterMeta,value: p.value);
                })
                .ToArray();

            // Parameters are split by target while keeping their input order; every parameter
            // lands in exactly one list because the target enum has only two values.
            return new GenericTask(
                taskMeta.BlockClassRId,
                taskMeta.EventClassRId,
                parameters.Where(x => x.parameterMeta.Target == VariableTargetV0.Block).Select(x => MapParameter(x.parameterMeta, x.value)),
                parameters.Where(x => x.parameterMeta.Target == VariableTargetV0.Event).Select(x => MapParameter(x.parameterMeta, x.value)));
        }

        /// <summary>
        /// Builds one public parameter from its parsed meta and raw value string; an undefined
        /// ValueKind throws from MapValueKind at this point.
        /// </summary>
        private GenericTaskParameter MapParameter(ParameterMetaV0 meta, string value)
        {
            return new GenericTaskParameter(
                MapAttributeIds(meta.AttributeIds),
                MapValueKind(meta.ValueKind),
                meta.ValueOffset,
                value);
        }

        /// <summary>
        /// Translates the wire enum to the public one by name, so reordering either enum is
        /// harmless; an undefined numeric value throws.
        /// </summary>
        private GenericTaskParameterValueKind MapValueKind(ValueKindV0 valueKind)
        {
            return valueKind switch
            {
                ValueKindV0.BitSet8FromByte => GenericTaskParameterValueKind.BitSet8AsByte,
                ValueKindV0.BlobFromUShort => GenericTaskParameterValueKind.BlobAsUShort,
                ValueKindV0.TimeSpanFromLong => GenericTaskParameterValueKind.TimeSpanFromLong,
                ValueKindV0.StartTimeFromLong => GenericTaskParameterValueKind.StartTimeFromLong,
                ValueKindV0.UInt => GenericTaskParameterValueKind.UInt,
                ValueKindV0.UShort => GenericTaskParameterValueKind.UShort,
                ValueKindV0.UInt8 => GenericTaskParameterValueKind.UInt8,
                ValueKindV0.Bool => GenericTaskParameterValueKind.Bool,
                ValueKindV0.Short => GenericTaskParameterValueKind.Short,
                ValueKindV0.Int => GenericTaskParameterValueKind.Int,
                _ => throw new ArgumentOutOfRangeException()
            };
        }

        /// <summary>
        /// Exposes the ids as a projected sequence rather than the array itself, so the uint[]
        /// cannot be cast back and changed through the returned value.
        /// </summary>
        private IEnumerable<uint> MapAttributeIds(uint[] attributeIds)
        {
            return attributeIds.Select(x => x);
        }

        /// <summary>
        /// AttributeId may repeat and at least one is required; Target and ValueKind are required;
        /// ValueOffset defaults to 0.
        /// </summary>
        private ParameterMetaV0 DeserializeParameterMetaV0(string text)
        {
            ExtractTaskParameterProperties(
                text,
                out var attributeIds,
                out var target,
                out var valueKind,
                out var valueOffset);

            // Checks run in this order, so text missing both AttributeId and Target reports only
            // AttributeId.
            if(attributeIds.Count < 1)
                throw new FormatException("Missing property 'AttributeId'.");

            if(target == null)
                throw new FormatException("Missing property 'Target'.");

            if(valueKind == null)
                throw new FormatException("Missing  property 'ValueKind'.");

            return new ParameterMetaV0
            {
                AttributeIds = attributeIds.ToArray(),
                Target = target.Value,
                ValueKind = valueKind.Value,
                ValueOffset = valueOffset ?? 0
            };
        }

        /// <summary>
        /// Repeated keys keep the last value, e.g. "BlockClassRid=1,BlockClassRid=2" yields 1 then
        /// 2, ending at 2.
        /// </summary>
        private TaskMetaV0 DeserializeTaskMetaV0(string text)
        {
            ExtractTaskProperties(text, out var blockClassRid, out var eventClassRid);

            if(blockClassRid == null)
                throw new FormatException("Missing property 'BlockClassRid'.");

            if(eventClassRid == null)
                throw new FormatException("Missing property 'EventClassRid'.");

            return new TaskMetaV0
            {
                BlockClassRId = blockClassRid.Value,
                EventClassRId = eventClassRid.Value
            };
        }

        private enum ValueKindV0
        {
            UShort,
            BlobFromUShort,
            BitSet8FromByte,
            UInt,
            TimeSpanFromLong,
            UInt8,
            StartTimeFromLong,
            Bool,
            Short,
            Int,
        }

        /// <summary>
        /// Outputs start empty or null so DeserializeParameterMetaV0 can tell an absent property
        /// from a present one.
        /// </summary>
        private static void ExtractTaskParameterProperties(string text, out List<uint> attributeIds, out VariableTargetV0? target, out ValueKindV0? valueKind, out uint? valueOffset)
        {
            attributeIds = new List<uint>();
            target = null;
            valueKind = null;
            valueOffset = null;

            foreach(var (key, val) in ExtractProperties(text))
            {
                // Keys compare case-insensitively; unknown keys throw, and repeated keys other
                // than attributeid keep the last value.
                switch (key.ToLower())
                {
                    case "attributeid":
                        // uint.Parse throws FormatException on non-numeric text and
                        // OverflowException above 4294967295.
                        attributeIds.Add(uint.Parse(val));
                        break;
                    case "target":
                        // Enum.Parse also accepts numeric strings, so "7" parses even though no
                        // member has that value; a bad ValueKind then fails later in MapValueKind.
                        target = (VariableTargetV0)Enum.Parse(typeof(VariableTargetV0), val, true);
                        break;
                    case "valuekind":
                        valueKind = (ValueKindV0)Enum.Parse(typeof(ValueKindV0), val, true);
                        break;
                    case "valueoffset":
                        // Like AttributeId, a non-numeric or out-of-range offset throws from
                        // uint.Parse.
                        valueOffset = uint.Parse(val);
                        break;
                    default:
                        throw new FormatException($"Unknown property '{key}'.");
                }
            }
        }

        /// <summary>
        /// Splits "key=value" pairs separated by commas, e.g. "Target=Block,ValueKind=UInt" gives
        /// (Target, Block) and (ValueKind, UInt); empty text yields no pairs.
        /// </summary>
        private static IEnumerable<(string key, string value)> ExtractProperties(string text)
        {
            // Values cannot contain commas, and keys keep surrounding spaces, so " Target" would
            // count as an unknown property.
            const string propertyRegex = "[,]?(?<key>[^=]*)=(?<value>[^,]*)";

            // Text with no '=' produces no matches and is silently ignored; a comma before the
            // first '=' stays in the key, e.g. "a,b=1" gives key "a,b", which then throws as
            // unknown.
            return Regex
                .Matches(text, propertyRegex)
                .Cast<Match>()
                .Select(match => {
                    var key = match.Groups["key"].Value;
                    var val = match.Groups["value"].Value;

                    return (key, val);
                });
        }

        /// <summary>
        /// Both properties are optional here; DeserializeTaskMetaV0 enforces their presence.
        /// </summary>
        private static void ExtractTaskProperties(string text, out uint? blockClassRid, out uint? eventClassRid)
        {
            // Null marks a property not yet seen, which DeserializeTaskMetaV0 turns into a
            // FormatException.
            blockClassRid = null;
            eventClassRid = null;

            foreach(var (key, val) in ExtractProperties(text))
            {
                switch (key.ToLower())
                {
                    case "blockclassrid":
                        blockClassRid = uint.Parse(val);
                        break;
                    case "eventclassrid":
                        eventClassRid = uint.Parse(val);
                        break;
                    default:
                        throw new FormatException($"Unknown property '{key}'.");
                }
            }
        }

        /// <summary>
        /// Parsed from the Target property; Extract picks the Block or Event parameter list by
        /// these two names.
        /// </summary>
        private enum VariableTargetV0
        {
            Block,
            Event
        }

        private sealed class TaskMetaV0
        {
            public uint BlockClassRId { get; set; }
            public uint EventClassRId { get; set; }
        }

        private sealed class ParameterMetaV0
        {
            public VariableTargetV0 Target { get; set; }
            public ValueKindV0 ValueKind { get; set; }
            public uint ValueOffset { get; set; }
            public uint[] AttributeIds { get; set; } = Array.Empty<uint>();
        }
    }
}
