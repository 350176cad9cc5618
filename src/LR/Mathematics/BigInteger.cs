/*
 * Wraps System.Numerics.BigInteger, parsing invariant-culture decimal strings and passing each
 * arithmetic and comparison operator through to the wrapped value.
 */
namespace LR.Mathematics
{
	using System.Globalization;
	using Big = System.Numerics.BigInteger;

	/// <summary>An integer of any size; System.Numerics does the arithmetic.</summary>
	public struct BigInteger
	{
		Big m_value;

		BigInteger( Big value ) {
			m_value = value;
		}

		public BigInteger( string s ) {
			// Only an optional leading sign is allowed, so spaces or group separators make Parse
			// throw.
			m_value = Big.Parse( s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture );
		}

		public static implicit operator BigInteger( int i ) {
			// An int converts implicitly to the wrapped type, so this calls the private
			// constructor.
			return new BigInteger( i );
		}

		public static BigInteger operator +( BigInteger a, BigInteger b ) {
			return new BigInteger( a.m_value + b.m_value );
		}

		public static BigInteger operator *( BigInteger a, BigInteger b ) {
			return new BigInteger( a.m_value * b.m_value );
		}

		public static bool operator ==( BigInteger a, BigInteger b ) {
			return a.m_value == b.m_value;
		}

		public static bool operator !=( BigInteger a, BigInteger b ) {
			return a.m_value != b.m_value;
		}

		public static bool operator >( BigInteger a, BigInteger b ) {
			return a.m_value > b.m_value;
		}

		public static bool operator <( BigInteger a, BigInteger b ) {
			return a.m_value < b.m_value;
		}

		public override string ToString() {
			return m_value.ToString();
		}

		public static void Div( BigInteger a, BigInteger b, out BigInteger q, out BigInteger r ) {
			Big rem;
			// DivRem truncates toward zero and the remainder takes the dividend's sign: -7 and 2
			// give q = -3, r = -1.
			q = new BigInteger( Big.DivRem( a.m_value, b.m_value, out rem ) );
			r = new BigInteger( rem );
		}

		/// <summary>The square root rounded down, by Newton's method.</summary>
		public BigInteger Sqrt() {
			Big x = m_value;
			Big y = ( x + 1 ) / 2;
			// Loops while the estimate still shrinks; for 10: 10→5→3→3, returning 3. Zero skips
			// the loop, so there is no division by zero.
			while ( y < x ) {
				x = y;
				y = ( x + m_value / x ) / 2;
			}
			return new BigInteger( x );
		}
	}
}
