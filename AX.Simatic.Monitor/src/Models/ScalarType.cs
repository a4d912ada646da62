/*
 * Serves as the base for all scalar types. Each type carries a name, a signedness flag, a bit
 * width supplied by the subclass and a converter from text to raw bits packed in a long.
 * Subclasses usually build that converter with GetParseBlindCastConverter, which parses the text
 * and passes the value to BlindCast. Equality uses the runtime type and the name, and ordering
 * uses the name alone.
 */
using System;
using System.Runtime.InteropServices;

namespace AX.Welrator.Monitor.Models
{
    public abstract class ScalarType : IComparable
    {
        public abstract int BitWidth { get; }

        public string Name { get; }
        public bool Signed { get; }

        private readonly Func<string, long> _convert;

        protected ScalarType(string name, bool signed, Func<string, long> convert)
        {
            Name = name;
            Signed = signed;
            _convert = convert;
        }

        /// <summary>
        /// The returned delegate runs the parser on every call, so parse exceptions surface from
        /// Convert.
        /// </summary>
        protected static Func<string, long> GetParseBlindCastConverter<T>(Func<string, T> parser) where T : struct
        {
            return value => BlindCast(parser(value));
        }
        

        public long Convert(string value)
        {
            return _convert(value);
        }

        public override string ToString()
        {
            return Name;
        }

        public override bool Equals(object obj)
        {
            var typedObj = obj as ScalarType;
            if (typedObj == null)
            {
                return false;
            }

            // Types with the same name but different classes are not equal; for example, an
            // UnknownScalarType named "BOOL" does not equal BitTypeDefinition.Bool.
            var sameType = GetType() == obj.GetType();
            var nameMatches = Name.Equals(typedObj.Name);
            return sameType && nameMatches;


        }

        public override int GetHashCode()
        {
            return 1234567 + (341 * StringComparer.InvariantCulture.GetHashCode(Name)) +
                   (1131 * StringComparer.InvariantCulture.GetHashCode(BitWidth));
        }

        /// <summary>
        /// Copies the bytes of T into the low-order end of a zeroed long, with no sign extension.
        /// For example, float 1.0f becomes 1065353216 and sbyte -1 becomes 255. A T wider than 8
        /// bytes makes the copy throw.
        /// </summary>
        public static long BlindCast<T>(T input) where T : struct
        {
            Span<long> result = new long[1];
            var resultAsByteSpan = MemoryMarshal.Cast<long, byte>(result);
            Span<T> inputAsSpan = new[] { input };
            var inputAsByteSpan = MemoryMarshal.Cast<T, byte>(inputAsSpan);
            // On big-endian hosts the low-order bytes sit at the end of the long, so the input
            // goes into its last bytes.
            if (!BitConverter.IsLittleEndian)
            {
                inputAsByteSpan.CopyTo(resultAsByteSpan.Slice(resultAsByteSpan.Length - inputAsByteSpan.Length));
            }
            else
            {
                inputAsByteSpan.CopyTo(resultAsByteSpan);
            }
            return result[0];
        }

        /// <summary>
        /// Orders by name with an ordinal comparison. A null or non-ScalarType argument throws
        /// instead of comparing.
        /// </summary>
        public int CompareTo(object other)
        {
            return string.Compare(Name, ((ScalarType) other).Name, StringComparison.Ordinal);
        }
    }
}
