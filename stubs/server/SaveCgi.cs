// Stand-in for the game's save-data server (save.cgi), not its code.
// Fields: uid (MyConfig.UID), reason (why it was sent, e.g. "ユーザーによる送信"), data (the save bytes in
// Base64). Each upload is kept in memory under the uid (the latest replaces the one before);
// the answer is "OK\n<size of the stored bytes>". Each upload is also printed on the standard output.
using System;
using System.Collections.Generic;

namespace GameServerStub {
	public class SaveCgi {
		private class Upload {
			public string Reason;
			public byte[] Data;
		}

		private readonly object lock_ = new object();
		private readonly Dictionary<string, Upload> uploads_ = new Dictionary<string, Upload>();

		public Answer Answer(Form form) {
			string uid = form.Get("uid");
			if (uid.Length == 0) throw new FormException("empty uid");
			Upload upload = new Upload();
			upload.Reason = form.Get("reason");
			try {
				upload.Data = Convert.FromBase64String(form.Get("data"));
			} catch (FormatException) {
				throw new FormException("data is not Base64");
			}
			lock (lock_) {
				uploads_[uid] = upload;
			}
			Console.Out.WriteLine("save.cgi: " + upload.Data.Length + " bytes from " + uid + " (" + upload.Reason + ")");
			return new Answer(200, "OK\n" + upload.Data.Length);
		}

		// the bytes last uploaded under uid (null: none)
		public byte[] Data(string uid) {
			lock (lock_) {
				Upload upload;
				return uploads_.TryGetValue(uid, out upload) ? upload.Data : null;
			}
		}
	}
}
