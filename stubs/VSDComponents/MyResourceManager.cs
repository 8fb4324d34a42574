// Stand-in for the maker's resource helper: reads one object from a form's resources.
using System.Resources;

namespace VSDComponents
{
	public class MyResourceManager
	{
		/// <summary>The object stored under name, or null when the resources do not have it.</summary>
		public static object GetResourceObject(ResourceManager resources, string name)
		{
			try
			{
				return resources.GetObject(name);
			}
			catch (MissingManifestResourceException)
			{
				return null;
			}
		}
	}
}
