/*
 * A bit offset split into whole bytes and leftover bits. For example, 19 bits gives Bytes 2 and
 * Bits 3, printed as "2.3".
 */
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf;

[PublicAPI]
public readonly struct Offset
{
	public Offset(ulong offsetBits)
	{
		OffsetBits = offsetBits;
	}

	public ulong OffsetBits { get; }

	public ulong Bytes => OffsetBits >> 3;

	public ulong Bits => OffsetBits % 8;

	public void Deconstruct(out ulong bytes, out ulong bits)
	{
		bytes = Bytes;
		bits = Bits;
	}

	public override string ToString()
	{
		return $"{Bytes}.{Bits}";
	}
}
