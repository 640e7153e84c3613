namespace CustomCode
{
	/// <summary>
	/// Parameterless callback type. It is distinct from FenriVo.EmptyEventHandler, and C# does not
	/// convert between the two.
	/// </summary>
	public delegate void EmptyEventHandler();
}
