namespace AX.Languages.Iec.Symbols
{
	/// <summary>
	/// Ordered from widest to narrowest; Public is 0, so it is the default value.
	/// </summary>
	public enum AccessModifiers
	{
		/// <summary>
		/// Access is allowed from everywhere
		/// </summary>
		Public,

		/// <summary>
		/// Access is only allowed within the same Library project (includes tests)
		/// </summary>
		Internal,

		/// <summary>
		/// Access is only allowed from inned OO hirachies
		/// </summary>
		Protected,

		/// <summary>
		/// Access is only allowed from the same declaration context
		/// </summary>
		Private
	}
}
