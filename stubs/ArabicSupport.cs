// Stand-in for the ArabicSupport text shaper (ArabicFixer): text is returned as is, unshaped.
namespace ArabicSupport
{
	public static class ArabicFixer
	{
		/// <summary>The real one rewrites Arabic letters into their joined display forms (and optionally
		/// the digits into Hindi ones) for renderers that can't shape; here the text is kept as written.</summary>
		public static string Fix(string text)
		{
			return Fix(text, false, false);
		}

		public static string Fix(string text, bool tashkeel, bool hinduNumbers)
		{
			return text;
		}
	}
}
