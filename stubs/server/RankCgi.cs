// Stand-in for the game's ranking server (rank.cgi), not its code.
// Players are kept in memory by uid. Fields (all from GameForm):
//   uid     MyConfig.UID
//   kidou   KidouKaisuu (boot count)
//   game    KirokuName[0], the best-selling title   honsu  KirokuSuzi[0], its copies
//   company KirokuName[1] (or KaishaName)           money  KirokuSuzi[1], the best money (万円)
//   houkou  KirokuHoukouPoint
// Categories (NetMode): 0 = copies (named by the title), 1 = money, 2 = houkou points, 3 = boot count
// (named by the company). Only values above 0 are ranked; ties keep the order players first came in.
//
// mode=1  uid, kidou                          registers the player  -> "OK\n<id>"
// mode=2  uid + records (kidou game company honsu money houkou)
//                                             stores them           -> "OK\n<rank cat 0>\n…\n<rank cat 3>" (0 = not ranked)
// mode=0  uid + records, cat, page, zibun     stores them and answers a page of cat:
//         "OK\n<page>\n<next page, 0 = none>\n<page of the player>\n<player's rank, 0 = not ranked>"
//         then up to 6 lines "<name>\t<value>". page < 0 is the first page; zibun=1 asks the player's page.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace GameServerStub {
	public class RankCgi {
		public const int CATEGORY_MAX = 4;
		public const int PAGE_SIZE = 6;

		private class Player {
			public string Uid;
			public string Id;
			public long Order;
			public string Game = "";
			public string Company = "";
			public long[] Value = new long[CATEGORY_MAX];
		}

		private readonly object lock_ = new object();
		private readonly Dictionary<string, Player> players_ = new Dictionary<string, Player>();
		private long order_;

		public Answer Answer(Form form) {
			string mode = form.Get("mode");
			lock (lock_) {
				if (mode == "1") {
					Player p = Find(form.Get("uid"));
					p.Value[3] = form.GetLong("kidou");
					return new Answer(200, "OK\n" + p.Id);
				}
				if (mode == "2") {
					Player p = Store(form);
					StringBuilder sb = new StringBuilder("OK");
					for (int cat = 0; cat < CATEGORY_MAX; cat++) {
						sb.Append('\n').Append(RankOf(Ranking(cat), p));
					}
					return new Answer(200, sb.ToString());
				}
				if (mode == "0") {
					Player p = Store(form);
					long cat = form.GetLong("cat");
					if (cat < 0 || cat >= CATEGORY_MAX) throw new FormException("no such category: " + cat);
					return new Answer(200, Page((int)cat, p, form.GetLong("page"), form.GetLong("zibun") == 1));
				}
				throw new FormException("no such mode: " + mode);
			}
		}

		// the player with this uid; a new one is registered
		private Player Find(string uid) {
			if (uid.Length == 0) throw new FormException("empty uid");
			Player p;
			if (!players_.TryGetValue(uid, out p)) {
				p = new Player();
				p.Uid = uid;
				p.Id = IdOf(uid);
				p.Order = order_++;
				players_[uid] = p;
			}
			return p;
		}

		// the records sent with mode 2 and 0
		private Player Store(Form form) {
			Player p = Find(form.Get("uid"));
			long kidou = form.GetLong("kidou");
			long honsu = form.GetLong("honsu");
			long money = form.GetLong("money");
			long houkou = form.GetLong("houkou");
			p.Game = Clean(form.Get("game"));
			p.Company = Clean(form.Get("company"));
			p.Value[0] = honsu;
			p.Value[1] = money;
			p.Value[2] = houkou;
			p.Value[3] = kidou;
			return p;
		}

		private string Page(int cat, Player me, long page, bool zibun) {
			List<Player> list = Ranking(cat);
			int rank = RankOf(list, me);
			int zibunPage = rank > 0 ? (rank - 1) / PAGE_SIZE : 0;
			int last = list.Count > 0 ? (list.Count - 1) / PAGE_SIZE : 0;
			if (zibun && rank > 0) page = zibunPage;
			if (page < 0) page = 0;
			if (page > last) page = last;
			int next = (page + 1) * PAGE_SIZE < list.Count ? (int)page + 1 : 0;

			StringBuilder sb = new StringBuilder("OK");
			sb.Append('\n').Append(page);
			sb.Append('\n').Append(next);
			sb.Append('\n').Append(zibunPage);
			sb.Append('\n').Append(rank);
			for (int i = (int)page * PAGE_SIZE; i < list.Count && i < (page + 1) * PAGE_SIZE; i++) {
				Player p = list[i];
				sb.Append('\n').Append(NameOf(cat, p)).Append('\t').Append(p.Value[cat].ToString(CultureInfo.InvariantCulture));
			}
			return sb.ToString();
		}

		// the players ranked in cat, best first
		private List<Player> Ranking(int cat) {
			List<Player> list = new List<Player>();
			foreach (Player p in players_.Values) {
				if (p.Value[cat] > 0) list.Add(p);
			}
			list.Sort(delegate(Player a, Player b) {
				int c = b.Value[cat].CompareTo(a.Value[cat]);
				return c != 0 ? c : a.Order.CompareTo(b.Order);
			});
			return list;
		}

		// 1-based place in the ranking, 0 = not in it
		private static int RankOf(List<Player> list, Player p) {
			return list.IndexOf(p) + 1;
		}

		// copies are named by the title, the rest by the company; the id when the name is empty
		private static string NameOf(int cat, Player p) {
			string name = cat == 0 ? p.Game : p.Company;
			return name.Length > 0 ? name : p.Id;
		}

		// names go into "\t" / "\n" separated answers
		private static string Clean(string s) {
			return s.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
		}

		// 8 digits from the uid (FNV-1a)
		private static string IdOf(string uid) {
			uint h = 2166136261;
			foreach (byte b in Encoding.UTF8.GetBytes(uid)) {
				h ^= b;
				h *= 16777619;
			}
			return (h % 100000000).ToString("D8", CultureInfo.InvariantCulture);
		}
	}
}
