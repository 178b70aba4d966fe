// Stand-in for Unity's Application: the version is the running program's, as its build file sets it.
using System.Reflection;

namespace UnityEngine
{
	public static class Application
	{
		public static string version
		{
			get { return Assembly.GetEntryAssembly().GetName().Version.ToString(3); }
		}
	}
}
