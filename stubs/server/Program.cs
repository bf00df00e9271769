// Stand-in for the game's server (and, for regist.cgi, the licence server), not their code.
// Runs GameServer on the address given by `--url` (default http://127.0.0.1:8642/) until Ctrl+C or SIGTERM.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace GameServerStub {
	public static class Program {
		public const string DEFAULT_URL = "http://127.0.0.1:8642/";

		public static int Main(string[] args) {
			string url = DEFAULT_URL;
			for (int i = 0; i < args.Length; i++) {
				if (args[i] == "--url" && i + 1 < args.Length) {
					url = args[++i];
				} else if (args[i].StartsWith("--url=")) {
					url = args[i].Substring("--url=".Length);
				} else {
					Console.Error.WriteLine("usage: GameServer [--url http://127.0.0.1:8642/]");
					return 2;
				}
			}
			if (!url.EndsWith("/")) url += "/";

			GameServer server = new GameServer(url);
			server.Start();
			Console.Out.WriteLine("game server stand-in on " + url);

			ManualResetEvent stop = new ManualResetEvent(false);
			Console.CancelKeyPress += delegate(object sender, ConsoleCancelEventArgs e) {
				e.Cancel = true;
				stop.Set();
			};
			using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, delegate(PosixSignalContext c) {
				c.Cancel = true;
				stop.Set();
			})) {
				stop.WaitOne();
			}
			server.Stop();
			return 0;
		}
	}
}
