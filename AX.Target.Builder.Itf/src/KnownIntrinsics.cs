/*
 * Holds six fixed intrinsic names, each prefixed "$ax.", as static readonly strings so callers
 * refer to the field instead of repeating the literal.
 */
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf;

[PublicAPI]
public class KnownIntrinsics
{
	public static readonly string StringGetAt = "$ax.GetAtST_String";

	public static readonly string WStringGetAt = "$ax.GetAtST_WString";

	public static readonly string StringSetAt = "$ax.SetAtST_String";

	public static readonly string WStringSetAt = "$ax.SetAtST_WString";

	public static readonly string LowerBound = "$ax.LowerBound";

	public static readonly string UpperBound = "$ax.UpperBound";
}
