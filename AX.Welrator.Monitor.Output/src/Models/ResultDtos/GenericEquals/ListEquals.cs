/*
 * Compares two lists element by element in order. A null list and an empty list count as equal;
 * otherwise differing counts, or any unequal pair, give false.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AX.Welrator.Monitor.Output.Models.ResultDtos.GenericEquals
{
	public class ListEquals
	{
		public static bool Equals<TListType>(List<TListType> compare, List<TListType> with) where TListType : IEquatable<TListType>
		{
			if ((compare == null || !compare.Any())
			 && (with == null || !with.Any()))
				return true;

			if ((compare == null) != (with == null))
				return false;

			if (compare.Count != with.Count)
				return false;

			for (int i = 0; i < compare.Count; i++)
				if (!compare[i].Equals(with[i]))
					return false;

			return true;
		}
	}
}
