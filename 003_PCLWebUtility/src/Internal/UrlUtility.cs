namespace PCLWebUtility.Internal {
	// Similar to System.Net.Utility


	// Want to make it as flexible as possible, while limiting the public interface from PCL.
	internal class UrlUtility {
	}
}
