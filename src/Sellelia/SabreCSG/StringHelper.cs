namespace Sellelia.SabreCSG
{
	using System.Text;

	/// <summary>
	/// Utility class for converting type names etc into formatted strings for user display.
	/// </summary>
	public static class StringHelper 
	{
		/// <summary>
		/// Parses a string, which is safe for type names and converts it into a string better
		/// suited for displaying to the user.
		/// </summary>
		/// <returns>The display string.</returns>
		/// <param name="input">Input.</param>
		public static string ParseDisplayString(string input)
		{
			StringBuilder builder = new StringBuilder();

			// A null input throws here and an empty one returns an empty string. "MyCSGModel"
			// becomes "My CSGModel" because a capital that follows a capital gets no space.
			for (int i = 0; i < input.Length; i++) 
			{
				// Append a space between each case boundary eg GameObject would become Game Object
				// Don't add a space for each pair of capitals, eg MyCSGModel doesn't become My C S G Model
				if(i > 0
					&& char.IsUpper(input[i])
					&& !char.IsUpper(input[i-1]))
				{
					builder.Append(' ');
				}

				// Append the current character
				builder.Append(input[i]);
			}

			return builder.ToString();
		}
	}
}
