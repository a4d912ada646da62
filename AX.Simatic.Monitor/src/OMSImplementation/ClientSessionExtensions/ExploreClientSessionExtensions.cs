/*
 * Lists the blocks under the PLC program object through an OMS client session and turns each one
 * into a block info record. ExploreBlocks asks Explore for child objects of the block class and
 * requests five attributes for each of them. Convert reads those attributes back from each
 * returned object. For an FC the interface-modified value becomes the signature, and for a DB the
 * structure-modified timestamp does. Objects of any other class convert to null and are filtered
 * out before the results are wrapped in PlcBlockInfos.
 */
using AX.Welrator.Monitor.OMSImplementation.PlcExplore;
using AX.Welrator.OMS.Commons;
using AX.Welrator.OMS.Utils;
using Siemens.Automation.OMSPlus.Managed;
using System;
using System.Linq;
using System.Text;

namespace AX.Welrator.Monitor.OMSImplementation.ClientSessionExtensions
{
    public static class ExploreClientSessionExtensions
    {
        internal static IPlcBlockInfos ExploreBlocks(this ClientSession clientSession)
        {
            // The single filter keeps only objects whose class equals the block class RID, so
            // Explore yields blocks and not other program children.
            var filters = new[]
            {
                new Filter
                {
                    Operation = FilterOperation.Equals,
                    OperationValue = new Value(new Rid((uint)ClassType.Block))
                }
            };
            // These are the attributes Explore returns with each object, and Convert reads only
            // these, so any attribute Convert starts reading must be added here as well.
            var resultIds = new[]
            {
                (uint)AttributeId.BlockNumber,
                (uint)AttributeId.Name,
                (uint)AttributeId.ClassRid,
                (uint)AttributeId.InterfaceModified,
                (uint)AttributeId.StructureModified
            };

            Siemens.Automation.OMSPlus.Managed.Object[] results = null;
            int status = -1;
            // Explore fills results and status through ref parameters, and its return code goes
            // through Check before the results are used.
            clientSession.Explore(new Rid((uint)RuntimeId.PlcProgram), new Aid(0), false, filters, resultIds, ref results, ref status)
                .Check();

            // Convert returns null for classes other than FC and DB, so the collection ends up
            // holding FC and DB entries only.
            return new PlcBlockInfos(results
                .Select(Convert)
                .Where(x => x != null).ToList());
        }

        /// <summary>
        /// Reads the number, name and class RID in that order, each into its own disposable Value,
        /// and then chooses the signature attribute by class; a null object throws instead of being
        /// skipped.
        /// </summary>
        private static IBlockInfo Convert(Siemens.Automation.OMSPlus.Managed.Object omsObject)
        {
            if (omsObject == null)
                throw new ArgumentNullException(nameof(omsObject));

            using (var value = new Value())
            {
                ushort blockNumber = 0;
                omsObject.GetVariable(new Aid((uint)AttributeId.BlockNumber), value).Check();
                value.GetValue(ref blockNumber).Check();
                using (var nameValue = new Value())
                {
                    var blockName = "";
                    omsObject.GetVariable(new Aid((uint)AttributeId.Name), nameValue).Check();
                    nameValue.GetValue(ref blockName).Check();
                    using (var classRidValue = new Value())
                    {
                        Rid blockType = default(Rid);
                        omsObject.GetVariable(new Aid((uint)AttributeId.ClassRid), classRidValue).Check();
                        classRidValue.GetValue(ref blockType).Check();
                        byte[] signature = null;
                        // The class RID decides both the BlockType and which attribute is read as
                        // the signature.
                        switch (blockType.RID)
                        {
                            case (uint)ClassType.FC:
                            {
                                using (var valueFcSignature = new Value())
                                {
                                    ulong signatureValue = 0;
                                    omsObject.GetVariable(new Aid((uint)AttributeId.InterfaceModified), valueFcSignature).Check();
                                    valueFcSignature.GetValue(ref signatureValue).Check();
                                    // BitConverter yields eight bytes in machine byte order; for
                                    // example, a value of 1 on a little-endian host gives 01
                                    // followed by seven 00 bytes.
                                    signature = BitConverter.GetBytes(signatureValue);
                                }

                                return new BlockInfo(blockName, blockNumber, BlockType.FC, signature);
                            }
                            case (uint)ClassType.DB:
                            {
                                using (var valueDbSignature = new Value())
                                {
                                    Timestamp timestamp = default(Timestamp);
                                    omsObject.GetVariable(new Aid((uint)AttributeId.StructureModified), valueDbSignature).Check();
                                    valueDbSignature.GetValue(ref timestamp).Check();
                                    // The timestamp's Int64Value is packed the same way, so DB
                                    // signatures are also eight bytes long.
                                    signature = BitConverter.GetBytes(timestamp.Int64Value);
                                }

                                return new BlockInfo(blockName, blockNumber, BlockType.DB, signature);
                            }
                        }
                        return null;
                    }
                }
            }
        }
    }
}
