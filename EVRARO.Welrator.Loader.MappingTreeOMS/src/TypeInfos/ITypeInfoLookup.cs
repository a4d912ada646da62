/*
 * Resolves type RIDs either for a data block, which may fail, or by type name.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.TypeInfos
{
  using AX.Welrator.Loadable.Format;

  internal interface ITypeInfoLookup
  {
    bool TryGetTypeRidFor(DataBlock dataBlock, out uint typeRid);

    uint GetTypeRidFor(string typeName);
  }
}
