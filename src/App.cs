/*
 * Reads decimal integers from the command line and prints each as "n = " followed by its prime
 * factors, found by trial division. With -v it multiplies the printed factors back together and
 * reports when the product differs from the input.
 */
namespace Shell.NET.Factor
{
	using LR.App;
	using LR.Mathematics;
	using System;

	//
	//	USAGE:		Factor [options] number+
	//
	//	OPTIONS:	-v		verify back the factors
	
	public class App : CmdLineApp
	{
		[STAThread]
		static void Main( string[] args ) {
			CmdLineApp app = new App();
			Environment.Exit( app.Enter( args )	);
		}

		protected App() {
			AddCmdLineOption( "verify", 'v', false, false, "false", "-v", "verify back the factors" );
		}

		protected override string[] UsageLines {
			get {
				string[] lines = { "usage: Factor [options] number+" };
				return lines;
			}
		}

		protected override int Main() {
			// With no numbers after the options it prints usage and returns 2; a parse or
			// factoring exception is passed to Fatal with code 2.
			if ( m_opttail == null || m_opttail.Length < 1 ) {
				Usage();
				return 2;
			}
			foreach ( string num in m_opttail ) {
				BigInteger n;
				try {
					n = new BigInteger( num );
					StdOut.Write( "{0} = ", n );
					Factorize( n );
					StdOut.WriteLine( "" );
				}
				catch( Exception e ) {
					Fatal( 2, e,  "Invalid number: '{0}'", num );
				}
			}
			return 0;
		}

		void Factorize( BigInteger n ) {
			bool verify = IsOptionSet( 'v' );
			BigInteger n0 = n;
			BigInteger n1 = 1;
			// The divisor tries 2, then 3, then odd values only; sq bounds the search and is
			// recomputed after each division.
			BigInteger d = 2;
			BigInteger sq = n.Sqrt();
			BigInteger n2;
			while ( n > 1 ) {
				BigInteger rem;
				BigInteger.Div( n, d, out n2, out rem );
				if ( rem == 0 ) {
					StdOut.Write( "{0} ", d );
					n = n2;
					sq = n.Sqrt();
					if ( verify ) {
						n1 *= d;
					}
				}
				else {
					if ( d == 2 ) {
						d = 3;
					}
					else if ( ( d += 2 ) > sq ) {
						StdOut.Write( "{0} ", n );
						if ( verify ) {
							n1 *= n;
						}
						break;
					}
				}
			}
			// n1 accumulates only the printed factors.
			if ( verify && n0 != n1 ) {
				StdOut.WriteLine( "" );
				StdOut.WriteLine( "{0} [refactorized]", n1 );
				StdOut.WriteLine( "REFACTORING ERROR !" );
			}
		}

	}	// class App

}
