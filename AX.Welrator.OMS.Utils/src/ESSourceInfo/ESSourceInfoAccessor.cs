using AX.Welrator.OMS.Commons;
using Siemens.Automation.OMSPlus.Managed;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AX.Welrator.OMS.Utils.ESSourceInfo
{
    public static class ESSourceInfoAccessor
    {
        /// <summary>
        /// Gets the data of the specified client
        /// </summary>
        public static byte[] GetData(IClientSession clientSession, Guid clientID)
        {
            // Throws KeyNotFoundException if no data is returned for the id.
            return GetData(clientSession, new[] { (clientID) })[clientID];
        }

        /// <summary>
        /// Gets the data of the specified clients
        /// </summary>
        /// <returns>Dictionary&lt;Guid, byte[]&gt;</returns>
        public static IDictionary<Guid, byte[]> GetData(IClientSession clientSession, IEnumerable<Guid> idList)
        {
            int id = -1;
            var rid = new Rid((uint)RuntimeId.SystemResourceIndexEngineeringTask);
            Value? srVariablesES = null;
            try
            {
                OmsExtensions.Check(clientSession.GetVariableRemote(rid, new Aid((uint)AttributeId.SRVariablesES), ref srVariablesES, ref id));
                return GetData(srVariablesES, idList);
            }
            finally
            {
                // The container is disposed even when parsing throws, so returned byte arrays must
                // not depend on it.
                srVariablesES?.Dispose();
            }
        }

        /// <summary>
        /// Gets the data of the specified clients
        /// </summary>
        public static IDictionary<Guid, byte[]> GetData(Value container, IEnumerable<Guid> idList)
        {
            var map = new Dictionary<Guid, byte[]>();
            var index = TryGetESInfoDescriptionOrNull(container);

            // Session doesn't support ES source information directory
            if (index == null)
            {
                return CompatibilityBeforeInfoDirectory(container, idList);
            }

            foreach (var id in idList)
            {
                // An id that is missing from the directory throws KeyNotFoundException; it is not
                // skipped.
                var entry = index[id];
                var jsonUtf8 = GetBufferAtIndex(container, entry);
                map[id] = jsonUtf8;
            }
            return map;
        }

        /// <summary>
        /// Compatibility for S7-1500 with firmware version that does not support IV 200
        /// </summary>
        private static IDictionary<Guid, byte[]> CompatibilityBeforeInfoDirectory(Value containerValue, IEnumerable<Guid> dataList)
        {
            // Without a directory, only the symbols data and its hash can be found, at fixed slots
            // 1 and 2; any other id throws.
            var map = new Dictionary<Guid, byte[]>();

            foreach (var data in dataList)
            {
                if (data == ESSourceInfoIDs.SymbolsID)
                {
                    map[data] = GetBufferAtIndex(containerValue, 1);
                }
                else if (data == ESSourceInfoIDs.SymbolsHashID)
                {
                    map[data] = GetBufferAtIndex(containerValue, 2);
                }
                else
                {
                    throw new NotImplementedException();
                }
            }

            return map;
        }

        private static IDictionary<Guid, uint>? TryGetESInfoDescriptionOrNull(Value containerValue)
        {
            try
            {
                var jsonUtf8 = GetBufferAtIndex(containerValue, ESSourceInfoIDs.ContentDirectoryIndex);
                // attribute may not exist if ...
                // -> session doesn't support ES Info Directory or
                // -> no data has been downloaded yet
                if (jsonUtf8 == null || jsonUtf8.Length == 0)
                {
                    return null;
                }
                // Duplicate ids in the directory make ToDictionary throw; the catch below then
                // falls back to the compatibility path.
                return ESSourceInfoMap.Deserialize(jsonUtf8).ToDictionary(o => o.Item1, o => o.Item2);
            }
            catch
            {
                // json could not be read e.g. old firmware version
                return null;
            }
        }

        /// <summary>
        /// Returns null when the entry holds no data.
        /// </summary>
        private static byte[]? GetBufferAtIndex(Value container, uint index)
        {
            Value? entryValue = new Value();
            byte[]? data = null;
            try
            {
                OmsExtensions.Check(container.GetValue(index, ref entryValue));
                OmsExtensions.Check(entryValue.GetValue(ref data)); //json as byte[]
                return data;
            }
            finally
            {
                entryValue?.Dispose();
            }
        }
    }
}
