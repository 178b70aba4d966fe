// Stand-in for Unity UI's Text: the string a label shows.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
