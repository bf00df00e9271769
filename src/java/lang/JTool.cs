// Java の多次元配列生成 (new X[a][b][c])
using System;

namespace java.lang {

public static class JTool {
	/*
	 * dims の大きさのジャグ配列を作る。最後の次元が 0 でも全段を確保する
	 * 例: MakeArray<int[][]>(64, 14)
	 */
	public static T MakeArray<T>(params int[] dims) {
		return (T)(object)Make(typeof(T), dims, 0);
	}

	private static Array Make(Type type, int[] dims, int level) {
		Type elem = type.GetElementType();
		Array a = Array.CreateInstance(elem, dims[level]);
		if (level + 1 < dims.Length) {
			for (int i = 0; i < a.Length; i++) a.SetValue(Make(elem, dims, level + 1), i);
		}
		return a;
	}
}

}
