namespace AX.Welrator.Loader.MappingTreeOMS.TypeInfos
{
  /// <summary>
  /// This implementation assumes no recycling of <see cref="TypeInfo"/> LIDs.
  /// Each time a LID is needed, a new LID is allocated.
  /// </summary>
  internal class TypeInfoLidGenerator
  {
    /// <summary>
    /// LIDs below this value are never handed out by this generator; the first call to GetLid
    /// returns 9.
    /// </summary>
    private const uint START_LID = 9;

    private uint m_Lid = START_LID;

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    public TypeInfoLidGenerator()
    {
    }

    /// <summary>
    /// Returns the next available <see cref="TypeInfo"/> LID.
    /// </summary>
    /// <returns></returns>
    internal uint GetLid()
    {
      // Returns the current value and then advances, so successive calls yield 9, 10, 11 and no
      // value is reused.
      var lid = m_Lid;
      m_Lid++;

      return lid;
    }
  }
}
