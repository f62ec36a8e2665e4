/*
 * Splits an enum value into the named members whose bits compose it: GetFlags may return combined
 * members, while GetIndividualFlags returns only single-bit ones. Both share a greedy
 * decomposition that returns nothing when any bits are left unmatched.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evrino.MadDogs.Game.Ai.TacticalClass
{
    public static class EnumExtensions
    {
        public static IEnumerable<Enum> GetFlags(this Enum value)
        {
            return GetFlags(value, Enum.GetValues(value.GetType()).Cast<Enum>().ToArray());
        }

        public static IEnumerable<Enum> GetIndividualFlags(this Enum value)
        {
            return GetFlags(value, GetFlagValues(value.GetType()).ToArray());
        }

        private static IEnumerable<Enum> GetFlags(Enum value, Enum[] values)
        {
            ulong bits = Convert.ToUInt64(value);
            var result = new List<Enum>();
            // Walks from the largest member down, since Enum.GetValues sorts by unsigned value, so
            // combined members are taken first: for A=1, B=2, AB=3 and value 3 this returns AB
            // alone, while GetIndividualFlags returns A and B.
            for (int i = values.Length - 1; i >= 0; i--)
            {
                ulong mask = Convert.ToUInt64(values[i]);
                // A zero member at index 0 would match any value, so it is skipped here.
                if (i == 0 && mask == 0L)
                    break;
                if ((bits & mask) == mask)
                {
                    result.Add(values[i]);
                    bits -= mask;
                }
            }

            if (bits != 0L)
                return Enumerable.Empty<Enum>();

            if (Convert.ToUInt64(value) != 0L)
                return result.Reverse<Enum>();

            // Reached only for value 0, where it returns the zero-valued member if one exists.
            if (bits == Convert.ToUInt64(value) && values.Length > 0 && Convert.ToUInt64(values[0]) == 0L)
                return values.Take(1);

            return Enumerable.Empty<Enum>();
        }

        private static IEnumerable<Enum> GetFlagValues(Type enumType)
        {
            ulong flag = 0x1;
            foreach (var value in Enum.GetValues(enumType).Cast<Enum>())
            {
                ulong bits = Convert.ToUInt64(value);
                if (bits == 0L)
                    continue;

                while (flag < bits) flag <<= 1;

                if (flag == bits)
                    yield return value;
            }
        }
    }
}
