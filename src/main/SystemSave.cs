using System;

namespace main
{
	/**
	 * システムセーブ (レコードストア 0 のレコード 0)
	 * [0] データのバージョン [5] 再登録までの起動回数 [13] ゲームパッドのモード [14] ドット表示
	 */
	public class SystemSave
	{
		public const int INTS_MAX = 16;

		public int[] ints = new int[INTS_MAX];

		// int を上位バイトから順に並べる
		public byte[] ToBytes()
		{
			byte[] data = new byte[ints.Length * 4];
			for (int i = 0; i < ints.Length; i++)
			{
				data[i * 4] = (byte)(ints[i] >> 24);
				data[i * 4 + 1] = (byte)(ints[i] >> 16);
				data[i * 4 + 2] = (byte)(ints[i] >> 8);
				data[i * 4 + 3] = (byte)ints[i];
			}
			return data;
		}

		public static SystemSave FromBytes(byte[] data)
		{
			SystemSave save = new SystemSave();
			int n = Math.Min(data.Length / 4, INTS_MAX);
			for (int i = 0; i < n; i++)
			{
				save.ints[i] = (data[i * 4] << 24) | (data[i * 4 + 1] << 16) | (data[i * 4 + 2] << 8) | data[i * 4 + 3];
			}
			return save;
		}
	}
}
