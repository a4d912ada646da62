/*
 * Converts a dictionary from index to bytes into an OMS sparse array of blobs, where each key
 * becomes an element index.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.MappingValues
{
  using System.Collections.Generic;
  using System.Diagnostics;
  using global::AX.Welrator.OMS.Utils;
  using Siemens.Automation.OMSPlus.Managed;
  using ManagedValueType = Siemens.Automation.OMSPlus.Managed.ValueType;

  [DebuggerDisplay("SparseArray: '{Value}'")]
  public class MappingValueSparseArray : MappingValue
  {
    public IDictionary<uint, byte[]> DataToStore { get; }

    public MappingValueSparseArray(IDictionary<uint, byte[]> dataToStoreAsDictionary)
    {
      DataToStore = dataToStoreAsDictionary;
    }

    public override Value GetOmsValue()
    {
      var obj = new Value();
      var valueType = new ManagedValueType(ScalarValueType.Blob, ArrayValueType.Sparse);
      // The array is created with the entry count, so keys 3 and 10 fill indices 3 and 10 of an
      // array created with count 2.
      obj.SetEmptyArrayValue(valueType, (uint)DataToStore.Count).Check();

      foreach (KeyValuePair<uint, byte[]> data in DataToStore)
      {
        Value variantValue = new Value();
        // Each element is first typed as an empty blob scalar and then given the entry's bytes.
        variantValue.SetEmptyValueScalar(ScalarValueType.Blob).Check();
        variantValue.SetValue(data.Value).Check();

        obj.SetValue(data.Key, variantValue).Check();
      }

      return obj;
    }
  }
}
