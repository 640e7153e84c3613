/*
 * Names the two kinds of JSON data: project info and build params.
 */
namespace DraviRa
{
	public enum TypeJson
	{
		ProjectInfo,
		BuildParams
	}
}
