/*
 * A no-op debug-info builder. One shared instance serves as the root scope, every namespace scope,
 * and the function, class, struct and enum builders, so each call that returns a scope or builder
 * returns that same object. Each Add method only checks its reference arguments, throwing
 * ArgumentNullException for null, and records nothing. The Build methods do nothing. Code written
 * against these builder interfaces can therefore run end to end without producing debug info,
 * while null arguments still fail.
 */
using System;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf.DebugInfo;

public class NullDebugInfoBuilder : IDebugInfoBuilder, IDebugScope, IFunctionDIBuilder, IClassDIBuilder, IStructDIBuilder, IEnumDIBuilder
{
	/// <summary>
	/// Private so that Instance is the only object. It holds no state, so sharing it between
	/// callers has no effect across them.
	/// </summary>
	private NullDebugInfoBuilder()
	{
	}

	[NotNull]
	public static IDebugInfoBuilder Instance { get; } = new NullDebugInfoBuilder();

	/// <summary>
	/// The root scope is this same object, so scope-level calls land on the no-op methods below.
	/// </summary>
	public IDebugScope GetRootScope()
	{
		return this;
	}

	/// <summary>
	/// Nested namespace scopes collapse into the one instance as well; only a null name is
	/// rejected.
	/// </summary>
	public IDebugScope AddNamespaceDI(string name)
	{
		if (name == null)
		{
			throw new ArgumentNullException(nameof(name));
		}
		return this;
	}

	public void AddGlobalVariableDI(string name, IType type, DebugLocation location)
	{
		if (name == null)
		{
			throw new ArgumentNullException(nameof(name));
		}
		if (type == null)
		{
			throw new ArgumentNullException(nameof(type));
		}
		if (location == null)
		{
			throw new ArgumentNullException(nameof(location));
		}
	}

	public void AddRetentiveVariableDI(string name, IType type, DebugLocation location)
	{
		if (name == null)
		{
			throw new ArgumentNullException(nameof(name));
		}
		if (type == null)
		{
			throw new ArgumentNullException(nameof(type));
		}
		if (location == null)
		{
			throw new ArgumentNullException(nameof(location));
		}
	}

	/// <summary>
	/// Returns itself as the function builder, so later Add calls and Build on it stay no-ops.
	/// </summary>
	public IFunctionDIBuilder AddFunctionDI(IFunction function, DebugLocation location)
	{
		if (function == null)
		{
			throw new ArgumentNullException(nameof(function));
		}
		if (location == null)
		{
			throw new ArgumentNullException(nameof(location));
		}
		return this;
	}

	public IClassDIBuilder AddClassDI(IType classType, DebugLocation location)
	{
		if (classType == null)
		{
			throw new ArgumentNullException(nameof(classType));
		}
		if (location == null)
		{
			throw new ArgumentNullException(nameof(location));
		}
		return this;
	}

	public IStructDIBuilder AddStructDI(IType structType, DebugLocation location)
	{
		if (structType == null)
		{
			throw new ArgumentNullException(nameof(structType));
		}
		if (location == null)
		{
			throw new ArgumentNullException(nameof(location));
		}
		return this;
	}

	public void AddArrayDI(IType arrayType, DebugLocation location)
	{
		if (arrayType == null)
		{
			throw new ArgumentNullException(nameof(arrayType));
		}
		if (location == null)
		{
			throw new ArgumentNullException(nameof(location));
		}
	}

	public void AddStringDI(IType stringType, DebugLocation location)
	{
		if (stringType == null)
		{
			throw new ArgumentNullException(nameof(stringType));
		}
		if (location == null)
		{
			throw new ArgumentNullException(nameof(location));
		}
	}

	public IEnumDIBuilder AddEnumDI(IType enumType, DebugLocation location)
	{
		if (enumType == null)
		{
			throw new ArgumentNullException(nameof(enumType));
		}
		if (location == null)
		{
			throw new ArgumentNullException(nameof(location));
		}
		return this;
	}

	/// <summary>
	/// Takes no location, unlike most methods here, so only the type and the type name are checked.
	/// </summary>
	public void AddScalarDI(IType scalarType, string typeName)
	{
		if (scalarType == null)
		{
			throw new ArgumentNullException(nameof(scalarType));
		}
		if (typeName == null)
		{
			throw new ArgumentNullException(nameof(typeName));
		}
	}

	/// <summary>
	/// Has no location parameter either; only the name and type are checked.
	/// </summary>
	public void AddThisDI(string name, IType type)
	{
		if (name == null)
		{
			throw new ArgumentNullException(nameof(name));
		}
		if (type == null)
		{
			throw new ArgumentNullException(nameof(type));
		}
	}

	public void AddReturnDI(string name, IType type, DebugLocation location)
	{
		if (name == null)
		{
			throw new ArgumentNullException(nameof(name));
		}
		if (type == null)
		{
			throw new ArgumentNullException(nameof(type));
		}
		if (location == null)
		{
			throw new ArgumentNullException(nameof(location));
		}
	}

	public void AddParameterDI(string name, IType type, DebugLocation location)
	{
		if (name == null)
		{
			throw new ArgumentNullException(nameof(name));
		}
		if (type == null)
		{
			throw new ArgumentNullException(nameof(type));
		}
		if (location == null)
		{
			throw new ArgumentNullException(nameof(location));
		}
	}

	public void AddLocalVariableDI(string name, IType type, DebugLocation location)
	{
		if (name == null)
		{
			throw new ArgumentNullException(nameof(name));
		}
		if (type == null)
		{
			throw new ArgumentNullException(nameof(type));
		}
		if (location == null)
		{
			throw new ArgumentNullException(nameof(location));
		}
	}

	/// <summary>
	/// Delegates to AddLocalVariableDI so static and local variables get identical null checks.
	/// </summary>
	public void AddStaticVariableDI(string name, IType type, DebugLocation location)
	{
		AddLocalVariableDI(name, type, location);
	}

	public void AddMemberDI(string name, DebugLocation location)
	{
		if (name == null)
		{
			throw new ArgumentNullException(nameof(name));
		}
		if (location == null)
		{
			throw new ArgumentNullException(nameof(location));
		}
	}

	/// <summary>
	/// The numeric value is a long and needs no check; only the name and location are validated.
	/// </summary>
	public void AddValue(string name, long value, DebugLocation location)
	{
		if (name == null)
		{
			throw new ArgumentNullException(nameof(name));
		}
		if (location == null)
		{
			throw new ArgumentNullException(nameof(location));
		}
	}

	/// <summary>
	/// The Build methods are explicit implementations, reachable only through the enum, struct or
	/// function builder interface, and they finish nothing.
	/// </summary>
	void IEnumDIBuilder.Build()
	{
	}

	void IStructDIBuilder.Build()
	{
	}

	/// <summary>
	/// Methods are handled like functions: the same checks run and the same instance is returned.
	/// </summary>
	public IFunctionDIBuilder AddMethodDI(IFunction method, DebugLocation location)
	{
		if (method == null)
		{
			throw new ArgumentNullException(nameof(method));
		}
		if (location == null)
		{
			throw new ArgumentNullException(nameof(location));
		}
		return this;
	}

	void IFunctionDIBuilder.Build()
	{
	}
}
