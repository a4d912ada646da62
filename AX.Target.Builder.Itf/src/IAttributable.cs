/*
 * The contract for objects that carry named attributes; Parameter implements it by forwarding to
 * an AttributeContainer.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf;

[PublicAPI]
public interface IAttributable
{
	[NotNull]
	IEnumerable<Attribute> GetAttributes();

	bool TryGetAttribute([NotNull] string key, out Attribute attribute);

	void AddAttribute(in Attribute attribute);
}
