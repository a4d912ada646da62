/*
 * Chooses the address a variable has at a given sac from its lifetimes. Without a sac, or when the
 * sac precedes every lifetime's start, the variable's own address is used. Otherwise the lifetime
 * whose half-open StartSac..EndSac range holds the sac supplies the address. If no lifetime
 * matches, an InvalidMappingException is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Addresses;
using AX.Welrator.Debug.DebugInfoProtocol.Variable.Lifetime;

namespace AX.Welrator.Debug.Addresses.Routings.Helpers
{
    class LifetimeEvaluation
    {
        /// <summary>
        /// With lifetimes [10,20) and [30,40), sac 15 gets the first lifetime's address and sac 5
        /// the variable address, while sac 20 or 25 throws.
        /// </summary>
        internal static IAddress EvaluateLifetimeAddress(IAddress variableAddress, IReadOnlyCollection<ILifetime> lifetimes, uint? sac)
        {
            if (sac.HasValue)
            {
                var address = GetValidLifetime(lifetimes, sac.Value);

                if(address != null)
                {
                    return address;
                }
                else if(IsSacInFrontOfLifetimes(lifetimes, sac.Value))
                {
                    return variableAddress;
                }
                else
                {
                    throw new InvalidMappingException("No valid address for sac", AddressRoutingErrorCode.InvalidDataAddress);
                }
            }
            else
            {
                return variableAddress;
            }
        }

        /// <summary>
        /// Overlapping matches are accepted only when all their addresses are equal; otherwise
        /// InvalidOperationException is raised. No match returns null.
        /// </summary>
        private static IAddress GetValidLifetime(IReadOnlyCollection<ILifetime> lifetimes, uint sac)
        {
            IEnumerable<ILifetime> found = lifetimes.Where(x => SacIsInRange(x, sac));

            if (found.Any() == false)
            {
                return null;
            }

            if (found.Count() != 1)
            {
                CheckMultipleLifetimesDoNotHaveDifferentAddresses(found);
            }

            return found.First().Address;
        }

        private static bool SacIsInRange(ILifetime lifetime, uint sac) => sac >= lifetime.StartSac && sac < lifetime.EndSac;

        private static void CheckMultipleLifetimesDoNotHaveDifferentAddresses(IEnumerable<ILifetime> lifetimes)
        {
            IEnumerable<IAddress> addresses = lifetimes.Select(x => x.Address);
            IAddress firstAddress = addresses.First();
            foreach (IAddress address in addresses)
            {
                if (address.Equals(firstAddress) == false)
                {
                    throw new InvalidOperationException("Multiple lifetimes for sac differ in address");
                }
            }
        }

        /// <summary>
        /// An empty collection returns true, so a sac with no lifetimes falls back to the variable
        /// address.
        /// </summary>
        private static bool IsSacInFrontOfLifetimes(IReadOnlyCollection<ILifetime> lifetimes, uint sac)
        {
            foreach (var lifetime in lifetimes)
            {
                if (sac >= lifetime.StartSac)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
