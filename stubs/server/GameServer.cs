// Stand-in for the game's server (and, for regist.cgi, the licence server), not their code.
// One HttpListener on the given address: POST <url>regist.cgi | rank.cgi | save.cgi with an
// application/x-www-form-urlencoded body; the answer is plain UTF-8 text, lines separated by "\n".
// Everything it answers is computed from what clients sent; nothing is kept after Stop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace GameServerStub {
	public class GameServer {
		private readonly HttpListener listener_;
		private readonly RankCgi rank_ = new RankCgi();
		private readonly SaveCgi save_ = new SaveCgi();
		private Thread thread_;

		// url: the listener prefix, e.g. "http://127.0.0.1:8642/" (must end with "/")
		public GameServer(string url) {
			listener_ = new HttpListener();
			listener_.Prefixes.Add(url);
		}

		// the save bytes last uploaded to save.cgi under uid (null: none)
		public byte[] SavedData(string uid) {
			return save_.Data(uid);
		}

		public void Start() {
			listener_.Start();
			thread_ = new Thread(Loop);
			thread_.IsBackground = true;
			thread_.Start();
		}

		public void Stop() {
			listener_.Stop();
			listener_.Close();
			if (thread_ != null) {
				thread_.Join();
				thread_ = null;
			}
		}

		private void Loop() {
			while (true) {
				HttpListenerContext context;
				try {
					context = listener_.GetContext();
				} catch (HttpListenerException) {
					return;
				} catch (ObjectDisposedException) {
					return;
				} catch (InvalidOperationException) {
					return;
				}
				try {
					Handle(context);
				} catch (Exception e) {
					Console.Error.WriteLine(e);
					try {
						context.Response.Abort();
					} catch (Exception) {
					}
				}
			}
		}

		private void Handle(HttpListenerContext context) {
			HttpListenerRequest request = context.Request;
			string path = request.Url.AbsolutePath;
			string cgi = path.Substring(path.LastIndexOf('/') + 1);

			Answer answer;
			if (cgi != "regist.cgi" && cgi != "rank.cgi" && cgi != "save.cgi") {
				answer = new Answer(404, "no such cgi: " + cgi);
			} else if (request.HttpMethod != "POST") {
				answer = new Answer(405, "POST only");
			} else {
				string body;
				using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8)) {
					body = reader.ReadToEnd();
				}
				Form form = new Form(body);
				try {
					if (cgi == "regist.cgi") {
						answer = RegistCgi.Answer(form);
					} else if (cgi == "rank.cgi") {
						answer = rank_.Answer(form);
					} else {
						answer = save_.Answer(form);
					}
				} catch (FormException e) {
					answer = new Answer(400, e.Message);
				}
			}

			byte[] bytes = Encoding.UTF8.GetBytes(answer.Text);
			HttpListenerResponse response = context.Response;
			response.StatusCode = answer.Status;
			response.ContentType = "text/plain; charset=utf-8";
			response.ContentLength64 = bytes.Length;
			response.OutputStream.Write(bytes, 0, bytes.Length);
			response.OutputStream.Close();
		}
	}

	// status and text of an answer
	public class Answer {
		public readonly int Status;
		public readonly string Text;

		public Answer(int status, string text) {
			Status = status;
			Text = text;
		}
	}

	// a field is missing or not a number: the answer is 400 with the message
	public class FormException : Exception {
		public FormException(string message) : base(message) {
		}
	}

	// the fields of an application/x-www-form-urlencoded body
	public class Form {
		private readonly Dictionary<string, string> fields_ = new Dictionary<string, string>();

		public Form(string body) {
			foreach (string pair in body.Split('&')) {
				if (pair.Length == 0) continue;
				int eq = pair.IndexOf('=');
				string name = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
				string value = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
				fields_[name] = value;
			}
		}

		// the field's text; missing -> 400
		public string Get(string name) {
			string value;
			if (!fields_.TryGetValue(name, out value)) throw new FormException("missing field: " + name);
			return value;
		}

		// the field as a whole number; missing or not a number -> 400
		public long GetLong(string name) {
			long value;
			if (!long.TryParse(Get(name), System.Globalization.NumberStyles.AllowLeadingSign,
					System.Globalization.CultureInfo.InvariantCulture, out value)) {
				throw new FormException("not a number: " + name);
			}
			return value;
		}
	}
}
