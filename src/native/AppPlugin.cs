using System;

namespace native
{
	/**
	 * ゲーム側のネイティブプラグイン (アクセス解析)
	 */
	public static class AppPlugin
	{
		public static void TrackPageView(bool packageName, String id, String pagePath)
		{
			BririlinNative.NativePlugin.TrackPageView(packageName, id, pagePath);
		}

		public static void DispatchPageView()
		{
			BririlinNative.NativePlugin.DispatchPageView();
		}
	}
}
