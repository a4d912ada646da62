/*
 * Try-pattern lookup of a RidLidConfiguration for a data block name and member names.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.TypeInfos
{
  public interface ILookupRidLidConfiguration
  {
    bool TryGetRidLidConfigurationFor(string dataBlockName, string[] memberNames, out RidLidConfiguration ridLidConfiguration);
  }
}
