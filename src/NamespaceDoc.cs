namespace Shell.NET.Factor
{
	/// <summary>This very small util prints out the prime
	/// factors of any positive decimal integer.
	/// Input/output format intends to comply with Unix
	/// command <c>/usr/bin/factor</c>.
	///	</summary>
	/// <remarks>
	/// Input numbers must fit into the <see cref="LR.Mathematics.BigInteger"/>
	/// type.<br/>
	/// Switch <c>-v</c> verifies the result and emits a notice on mismatch.
	/// </remarks>
	internal class NamespaceDoc
	{	}
}
