// レコードストア (MIDP の RecordStore)
// レコードは <persistentDataPath>/RecordStore/<id>/<record>.dat
// ファイルのないレコードは同梱の Resources "RecordStore/<id>_<record>" を読む
using System;
using System.IO;
using UnityEngine;

namespace bririlin.unity.io {

public class RecordStore {
	private static readonly object writeLock_ = new object();

	private int id_;
	private bool open_;

	private RecordStore(int id) {
		id_ = id;
		open_ = true;
	}

	/*
	 * 初回起動時: 保存先のフォルダを作る (まだ書いていないレコードは同梱データを読む)
	 */
	public static void CreateRecordStore() {
		Directory.CreateDirectory(RootDir());
	}

	public static RecordStore OpenRecordStore(int id) {
		return new RecordStore(id);
	}

	public void CloseRecordStore() {
		open_ = false;
	}

	public byte[] ReadRecord(int recordId) {
		CheckOpen();
		return ReadRecord(id_, recordId);
	}

	/*
	 * レコードの内容。保存も同梱もなければ null
	 */
	public static byte[] ReadRecord(int storeId, int recordId) {
		string file = RecordFile(RootDir(), storeId, recordId);
		lock (writeLock_) {
			if (File.Exists(file)) return File.ReadAllBytes(file);
		}
		return Storage.ReadResource("RecordStore/" + storeId + "_" + recordId);
	}

	/*
	 * レコードを書く (一時ファイルに書いてから置き換えるので、途中で止まっても前の内容が残る)
	 */
	public void SetRecord(int recordId, byte[] data) {
		CheckOpen();
		string file = RecordFile(RootDir(), id_, recordId);
		lock (writeLock_) {
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			string tmp = file + ".tmp";
			File.WriteAllBytes(tmp, data);
			File.Move(tmp, file, true);
		}
	}

	private void CheckOpen() {
		if (!open_) throw new InvalidOperationException("RecordStore " + id_ + " is closed");
	}

	private static string RootDir() {
		return (string)Storage.RunOnUiThread(delegate() {
			return Path.Combine(Application.persistentDataPath, "RecordStore");
		});
	}

	private static string RecordFile(string root, int storeId, int recordId) {
		return Path.Combine(root, storeId.ToString(), recordId + ".dat");
	}
}

}
