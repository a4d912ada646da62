/*
 * An immutable description of a function parameter: its type, name, direction, passing mode,
 * instance flag and optional default initializer. Its attributes are the only mutable part.
 * Mangling reads its direction, passing, type name and name to build signatures.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf;

[PublicAPI]
public class Parameter : IAttributable
{
	/// <summary>
	/// This field must not be readonly. AttributeContainer is a mutable struct, and on a readonly
	/// field each Add would act on a defensive copy.
	/// </summary>
	private AttributeContainer attributes;

	public Parameter([NotNull] IType type, [NotNull] string name, ParameterDirection direction, ParameterPassing passing, bool instance = false, [CanBeNull] IInitializer defaultValue = null)
	{
		Type = type ?? throw new ArgumentNullException(nameof(type));
		Name = name ?? throw new ArgumentNullException(nameof(name));
		Direction = direction;
		Passing = passing;
		IsInstance = instance;
		DefaultValue = defaultValue;
	}

	[NotNull]
	public IType Type { get; }

	[NotNull]
	public string Name { get; }

	public ParameterDirection Direction { get; }

	public ParameterPassing Passing { get; }

	public bool IsInstance { get; }

	[CanBeNull]
	public IInitializer DefaultValue { get; }

	public IEnumerable<Attribute> GetAttributes()
	{
		return attributes.GetAll();
	}

	public bool TryGetAttribute(string key, out Attribute attribute)
	{
		return attributes.TryGet(key, out attribute);
	}

	public void AddAttribute(in Attribute attribute)
	{
		attributes.Add(in attribute);
	}

	public override string ToString()
	{
		return string.Format("{0} {1} {2} : {3}", Direction, Passing, Name, Type);
	}
}
