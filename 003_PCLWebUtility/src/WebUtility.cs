/*
 * Public entry points that encode or decode HTML into a TextWriter by forwarding to
 * ExtendedHtmlUtility; null input writes nothing.
 */
namespace PCLWebUtility {
	using System;
	using System.IO;
	using PCLWebUtility.Internal;

	public static class WebUtility {

		public static void HtmlDecode(String value, TextWriter output){
			ExtendedHtmlUtility.HtmlDecode(value, output);
		}

		public static void HtmlEncode(String value, TextWriter output) {
			ExtendedHtmlUtility.HtmlEncode(value, output);
		}
	}
}
