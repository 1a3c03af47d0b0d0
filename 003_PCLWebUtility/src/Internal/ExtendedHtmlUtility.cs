namespace PCLWebUtility.Internal {
	using System.Text.RegularExpressions;

	// Extended version of HtmlUtility in System.Net to match the same capabilities in System.
	// Mostly, the ability to convert to/from string and texwriter.
	// Since this is in PCLWebUtility.Internal namespace, it doesn't conflict with the actual System.Net.HtmlUtility.
	//
	internal class ExtendedHtmlUtility {
		/// <summary>
		/// Lazy match of one entity reference, named or numeric like "&amp;amp;" or "&amp;#38;",
		/// with no spaces or interior semicolons.
		/// </summary>
		static Regex entityResolver = new Regex("&#?[a-zA-Z0-9]+?;", RegexOptions.Compiled);
	}
}
