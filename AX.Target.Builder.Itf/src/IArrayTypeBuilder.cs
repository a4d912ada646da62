using System.Collections.Generic;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf;

[PublicAPI]
public interface IArrayTypeBuilder
{
	[NotNull]
	IArrayTypeBuilder AddAttribute(in Attribute attribute);

	/// <summary>
	/// Adds one dimension with inclusive bounds; each call appends another dimension.
	/// </summary>
	[NotNull]
	IArrayTypeBuilder AddDimension(int lowerBound, int upperBound);

	/// <summary>
	/// Adds initializers to the array.
	/// </summary>
	/// <param name="elementInitializers">
	/// The initilaizers for the array elements.
	/// The order of the initializers must be consecutive in a depth first order.
	/// </param>
	[NotNull]
	IArrayTypeBuilder SetInitializers([NotNull] [ItemNotNull] IEnumerable<IInitializer> elementInitializers);

	/// <summary>
	/// Produces the array type from the attributes, dimensions and initializers added so far.
	/// </summary>
	[NotNull]
	IType Build();
}
