using AX.Welrator.Monitor.OMSImplementation.PlcExplore;
using AX.Welrator.OMS.Utils;
using Siemens.Automation.OMSPlus.Managed;
using System;
using System.Linq;
using System.Text;

namespace AX.Welrator.Monitor.OMSImplementation.ClientSessionExtensions
{
    public static class ExploreClientSessionExtensions
    {
        /// <summary>
        /// Queries the device's object tree for blocks and returns one entry per block that is an
        /// FC or DB; every other block kind is dropped.
        /// </summary>
        internal static IPlcBlockInfos ExploreBlocks(this ClientSession clientSession)
        {
            // Only objects whose class attribute equals the given RID are returned; the device
            // applies this filter, not the client.
            var filters = new[]
            {
                new Filter
                {
                    Operation = FilterOperation.Equals,
                    OperationValue = new Value(new Rid(2538u))
                }
            };
            // These are the attributes fetched for each object and must include every Aid that
            // Convert reads, or GetVariable on that object fails.
            var resultIds = new[]
            {
                2521u,
                233u,
                604u,
                2543u,
                7733u
            };

            Siemens.Automation.OMSPlus.Managed.Object[] results = null;
            int status = -1;
            // Check throws when the call fails, so results is only read after a successful
            // explore.
            clientSession.Explore(new Rid(3u), new Aid(0), false, filters, resultIds, ref results, ref status)
                .Check();

            return new PlcBlockInfos(results
                .Select(Convert)
                .Where(x => x != null).ToList());
        }

        /// <summary>
        /// Returns null for block kinds other than FC and DB; the caller filters those nulls out.
        /// </summary>
        private static IBlockInfo Convert(Siemens.Automation.OMSPlus.Managed.Object omsObject)
        {
            if (omsObject == null)
                throw new ArgumentNullException(nameof(omsObject));

            using (var value = new Value())
            {
                ushort blockNumber = 0;
                omsObject.GetVariable(new Aid(2521u), value).Check();
                value.GetValue(ref blockNumber).Check();
                using (var value2 = new Value())
                {
                    var fuctionName = "";
                    omsObject.GetVariable(new Aid(233u), value2).Check();
                    value2.GetValue(ref fuctionName).Check();
                    using (var value3 = new Value())
                    {
                        Rid blockType = default(Rid);
                        omsObject.GetVariable(new Aid(604u), value3).Check();
                        value3.GetValue(ref blockType).Check();
                        byte[] signature = null;
                        // FCs are identified by a 64-bit signature attribute, DBs by a timestamp;
                        // both become 8-byte arrays in machine byte order.
                        switch (blockType.RID)
                        {
                            case 2579u:
                            {
                                using (var valueFcSignature = new Value())
                                {
                                    ulong signatureValue = 0;
                                    omsObject.GetVariable(new Aid(2543u), valueFcSignature).Check();
                                    valueFcSignature.GetValue(ref signatureValue).Check();
                                    signature = BitConverter.GetBytes(signatureValue);
                                }

                                return new BlockInfo(fuctionName, blockNumber, BlockType.FC, signature);
                            }
                            case 2574u:
                            {
                                using (var valueDbSignature = new Value())
                                {
                                    Timestamp timestamp = default(Timestamp);
                                    omsObject.GetVariable(new Aid(7733u), valueDbSignature).Check();
                                    valueDbSignature.GetValue(ref timestamp).Check();
                                    signature = BitConverter.GetBytes(timestamp.Int64Value);
                                }

                                return new BlockInfo(fuctionName, blockNumber, BlockType.DB, signature);
                            }
                        }
                        return null;
                    }
                }
            }
        }
    }
}
