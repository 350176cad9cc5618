/*
 * Parses leading single-letter switches from the argument array, records which were given, keeps
 * the remaining arguments in m_opttail and then runs the subclass's Main. Subclasses must register
 * letters with AddCmdLineOption before Enter is called, or every switch is rejected.
 */
namespace LR.App
{
	using System;
	using System.IO;

	/// <summary>Base of a command-line program: its options, usage and entry.</summary>
	public abstract class CmdLineApp
	{
		protected TextWriter StdOut = Console.Out;
		protected string[] m_opttail;
		string m_letters = "";
		string m_set = "";
		string m_help = "";

		protected abstract string[] UsageLines { get; }

		protected abstract int Main();

		/// <summary>
		/// Appends the letter to the accepted set and a tab-separated usage line to the help text
		/// printed by Usage.
		/// </summary>
		protected void AddCmdLineOption( string name, char letter, bool hasValue, bool required, string defaultValue, string syntax, string help ) {
			m_letters += letter;
			m_help += "\t" + syntax + "\t" + help + "\n";
		}

		protected bool IsOptionSet( char letter ) {
			return m_set.IndexOf( letter ) >= 0;
		}

		protected void Usage() {
			foreach ( string line in UsageLines ) {
				Console.Error.WriteLine( line );
			}
			Console.Error.Write( m_help );
		}

		protected void Fatal( int code, Exception e, string format, params object[] args ) {
			Console.Error.WriteLine( string.Format( format, args ) + ": " + e.Message );
			Environment.Exit( code );
		}

		public int Enter( string[] args ) {
			int i = 0;
			// Scanning stops at the first argument not starting with '-', so {"-v","f","-q"} sets
			// "v" and leaves tail {"f","-q"}.
			for ( ; i < args.Length && args[i].StartsWith( "-" ); i++ ) {
				// A switch must be a dash plus one registered letter; "-vq" or a bare "-" prints
				// usage and returns 2 without running Main.
				if ( args[i].Length != 2 || m_letters.IndexOf( args[i][1] ) < 0 ) {
					Usage();
					return 2;
				}
				m_set += args[i][1];
			}
			m_opttail = new string[ args.Length - i ];
			Array.Copy( args, i, m_opttail, 0, m_opttail.Length );
			return Main();
		}
	}
}
