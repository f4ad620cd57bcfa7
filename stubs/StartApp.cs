// Stand-in for the StartApp ad SDK (namespace StartApp), which cannot be had here: it shows no ad,
// it only keeps whether one is loaded and how many were shown.
namespace StartApp {

	public static class StartAppWrapper {

		static bool loaded;

		public static int shownAds;

		public static void loadAd()
		{
			loaded = true;
		}

		// Shows the loaded ad; with none loaded, nothing is shown.
		public static bool showAd()
		{
			if (loaded == false)
			{
				return false;
			}
			loaded = false;
			shownAds++;
			return true;
		}
	}
}
