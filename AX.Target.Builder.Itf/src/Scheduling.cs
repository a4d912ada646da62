/*
 * Describes when a task runs: cyclically, at a fixed interval in nanoseconds, or on an interrupt
 * trigger, each with an optional priority. The constructor is private, and each of the three
 * factories sets at most one of interval and interrupt.
 */
using System;
using JetBrains.Annotations;

namespace AX.Target.Builder.Itf;

[PublicAPI]
public readonly struct Scheduling
{
	private Scheduling(uint? priority, ulong? interval, [CanBeNull] IValue interrupt)
	{
		Priority = priority;
		Interval = interval;
		Interrupt = interrupt;
	}

	public uint? Priority { get; }

	public ulong? Interval { get; }

	[CanBeNull]
	public IValue Interrupt { get; }

	/// <summary>
	/// Cyclic means neither is set, so default(Scheduling) is cyclic with no priority. An interval
	/// of 1000 with priority 2 prints as "Interval 1000ns 2".
	/// </summary>
	public bool IsCyclic => !Interval.HasValue && Interrupt == null;

	public bool IsInterval => Interval.HasValue;

	public bool IsInterrupt => Interrupt != null;

	public static Scheduling NewCyclic(uint? priority = null)
	{
		return new Scheduling(priority, null, null);
	}

	public static Scheduling NewInterval(ulong timeNs, uint? priority = null)
	{
		return new Scheduling(priority, timeNs, null);
	}

	public static Scheduling NewInterrupt([NotNull] IValue trigger, uint? priority = null)
	{
		if (trigger == null)
		{
			throw new ArgumentNullException(nameof(trigger));
		}
		return new Scheduling(priority, null, trigger);
	}

	public override string ToString()
	{
		string priorityText = Priority.HasValue ? " " + Priority.ToString() : string.Empty;
		if (IsCyclic)
		{
			return "Cyclic" + priorityText;
		}
		if (IsInterval)
		{
			return $"Interval {Interval}ns{priorityText}";
		}
		return "Interrupt" + priorityText;
	}
}
