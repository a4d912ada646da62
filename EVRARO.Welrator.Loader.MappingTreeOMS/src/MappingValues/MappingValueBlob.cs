/*
 * Wraps a byte array and converts it on request into an OMS Value holding that blob.
 */
namespace AX.Welrator.Loader.MappingTreeOMS.MappingValues
{
  using System;
  using System.Diagnostics;
  using global::AX.Welrator.OMS.Utils;
  using Siemens.Automation.OMSPlus.Managed;

  [DebuggerDisplay("blob: '{Value}'")]
  public class MappingValueBlob : MappingValue
  {
    public byte[] Value { get; }

    public MappingValueBlob(params byte[] value)
    {
      // A null array is rejected here; params also allows passing single bytes, so new
      // MappingValueBlob(1, 2) holds two bytes.
      Value = value ?? throw new ArgumentNullException(nameof(value));
    }

    public override Value GetOmsValue()
    {
      var value = new Value();
      value.SetValue(Value).Check();
      return value;
    }
  }
}
