/*
 * The exception type raised by builder code, such as Mangling when it cannot resolve a name or
 * type. It adds no members.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf;

[Serializable]
[PublicAPI]
public class BuilderException : Exception
{
	public BuilderException()
	{
	}

	public BuilderException([NotNull] string message)
		: base(message)
	{
	}

	public BuilderException([NotNull] string message, [CanBeNull] Exception innerException)
		: base(message, innerException)
	{
	}

	/// <summary>
	/// Serialization constructor for the [Serializable] type; it restores state through the base
	/// Exception.
	/// </summary>
	protected BuilderException([NotNull] SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
	}
}
