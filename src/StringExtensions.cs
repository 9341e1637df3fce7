using System.Globalization;

namespace GarbeRel
{
	internal static class StringExtensions
	{
		/// <summary>
		/// Title case as TextInfo.ToTitleCase gives it: a word wholly in capitals stays as it is,
		/// so "ISOCPEUR" stays and "arial narrow" gives "Arial Narrow".
		/// </summary>
		internal static string ToTitle(this string text)
		{
			return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text);
		}
	}
}
