using System;

namespace main
{
	/**
	 * 描画で使う作業用の配列 (GameForm が最初に使う時に作る)
	 */
	public static class Anim
	{
		public static int[] TJump;
		public static int[][] TTop;
		public static int[] TPururu;

		// 全部 0 にする
		public static void Init(int[][] a)
		{
			for (int i = 0; i < a.Length; i++)
			{
				Init(a[i]);
			}
		}

		public static void Init(int[] a)
		{
			Array.Clear(a, 0, a.Length);
		}
	}
}
