namespace PCLWebUtility.Internal {
	using System;
	using System.IO;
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

		public static void HtmlDecode(String value, TextWriter output) {
			if (value == null)
				return;

			// Each reference is resolved by System.Net's decoder, which leaves an unknown one as written.
			output.Write(entityResolver.Replace(value, m => System.Net.WebUtility.HtmlDecode(m.Value)));
		}

		public static void HtmlEncode(String value, TextWriter output) {
			if (value == null)
				return;

			foreach (char c in value) {
				switch (c) {
					case '<': output.Write("&lt;"); break;
					case '>': output.Write("&gt;"); break;
					case '&': output.Write("&amp;"); break;
					case '"': output.Write("&quot;"); break;
					case '\'': output.Write("&#39;"); break;
					default:
						if (c >= 160 && c < 256)
							output.Write("&#" + ((int)c).ToString() + ";");
						else
							output.Write(c);
						break;
				}
			}
		}
	}
}
