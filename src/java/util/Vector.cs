// Java の Vector (同期化されたリスト)
using System;
using System.Collections.Generic;

namespace java.util {

public class Vector<T> {
	private readonly List<T> list_ = new List<T>();

	public int Size() {
		lock (list_) return list_.Count;
	}

	/*
	 * i 番目の要素。範囲外は例外
	 */
	public T ElementAt(int i) {
		lock (list_) return list_[i];
	}

	/*
	 * 最初に見つかった位置 (Java と同じく Equals で比較)。なければ -1
	 */
	public int IndexOf(T o) {
		lock (list_) return list_.IndexOf(o);
	}

	public void AddElement(T o) {
		lock (list_) list_.Add(o);
	}

	/*
	 * index の前に挿入 (index == Size() なら末尾)
	 */
	public void InsertElementAt(T o, int index) {
		lock (list_) list_.Insert(index, o);
	}

	public void RemoveElementAt(int i) {
		lock (list_) list_.RemoveAt(i);
	}

	public bool RemoveElement(T o) {
		lock (list_) return list_.Remove(o);
	}

	/*
	 * 先頭と末尾の要素。空なら例外
	 */
	public T FirstElement() {
		lock (list_) {
			if (list_.Count == 0) throw new InvalidOperationException("Vector is empty");
			return list_[0];
		}
	}

	public T LastElement() {
		lock (list_) {
			if (list_.Count == 0) throw new InvalidOperationException("Vector is empty");
			return list_[list_.Count - 1];
		}
	}

	public void RemoveAllElements() {
		lock (list_) list_.Clear();
	}
}

/*
 * 型指定のない Vector (要素は object)
 */
public class Vector : Vector<object> {
}

}
