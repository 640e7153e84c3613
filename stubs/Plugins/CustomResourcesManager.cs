// Stand-in for the custom-code plugin: it has nothing to prepare here, so it is ready at once.
namespace CustomCode
{
	public static class CustomResourcesManager
	{
		/// <summary>
		/// Calls back once the plugin is ready.
		/// </summary>
		public static void isInitPlugin(EmptyEventHandler callback)
		{
			callback();
		}
	}
}
