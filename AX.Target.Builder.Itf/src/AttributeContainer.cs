/*
 * A mutable struct that holds attributes in a list created on the first Add, so a default instance
 * is empty without allocating. Because it is a struct, it must be used through a writable field.
 * Calls on a copy made before the first Add do not reach the original.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf;

[PublicAPI]
public struct AttributeContainer : IEnumerable<Attribute>
{
	[CanBeNull]
	private ICollection<Attribute> Attributes { get; set; }

	public void Add(in Attribute attribute)
	{
		if (Attributes == null)
		{
			Attributes = new List<Attribute>();
		}
		Attributes.Add(attribute);
	}

	/// <summary>
	/// Returns the first attribute whose name equals key. A miss leaves default, whose null Name
	/// makes the result false.
	/// </summary>
	public bool TryGet([NotNull] string key, out Attribute attribute)
	{
		attribute = default;
		if (Attributes == null)
		{
			return false;
		}
		attribute = Attributes.FirstOrDefault(p => string.Equals(p.Name, key));
		return attribute.Name != null;
	}

	[NotNull]
	public IEnumerable<Attribute> GetAll()
	{
		return Attributes ?? Enumerable.Empty<Attribute>();
	}

	public IEnumerator<Attribute> GetEnumerator()
	{
		return GetAll().GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}
}
