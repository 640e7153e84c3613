/*
 * Declares a parameterless void callback type in the FenriVo namespace.
 */
namespace FenriVo
{
	public delegate void EmptyEventHandler();
}
