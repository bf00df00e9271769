using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;

using bririlin.unity.form;
using bririlin.unity.io;
using bririlin.unity.ui;

using form;

namespace main
{
	/**
	 * アプリ全体のデータ (フォーム、システムセーブ、リソース、共通の処理)
	 */
	public class AppData
	{
		// ソフトキーのラベル (0 は空)
		public static readonly String[] softLabels_ = {
			"", "メニュー", "戻る", "閉じる", "決定", "はい", "いいえ", "次へ", "中止", "製品版",
		};

		// リソースのファイル名 [レコードストア][レコード]。[1][3] はサウンドのフォルダ
		public static readonly String[][] RSFILENAMESS = {
			new String[]{"system"},
			new String[]{"text", "common", "game", "sound"},
		};

		// サウンドパックの中の番号 (BGM 0～6, SE 0～10)
		public static readonly int[] BGM = {0, 1, 2, 3, 4, 5, 6};
		public static readonly int[] SE = {7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17};

		private static AppData instance_;
		private static HttpClient http_ = new HttpClient();

		public GameForm frmGame_;
		public TitleForm frmTitle_;

		public SystemSave sysSave_;

		public ResourceManager resCom_;
		public ResourceManager resGame_;
		public ResourceManager resSound_;

		public Graphics graOffScreen_;
		public Image imgOffScreen_;

		private String httpErrorText_ = "";

		public AppData()
		{
			// フォームの生成より先に公開する (MyFormBase が参照する)
			instance_ = this;
			frmGame_ = new GameForm();
			frmTitle_ = new TitleForm();
		}

		public static AppData GetInstance()
		{
			return instance_;
		}

		//
		// システムセーブ
		//
		public bool LoadSystem()
		{
			RecordStore store = RecordStore.OpenRecordStore(0);
			byte[] data;
			try
			{
				data = store.ReadRecord(0);
			}
			finally
			{
				store.CloseRecordStore();
			}
			if (data == null)
			{
				return false;
			}
			sysSave_ = SystemSave.FromBytes(data);
			return true;
		}

		public void SaveSystem()
		{
			RecordStore store = RecordStore.OpenRecordStore(0);
			try
			{
				store.SetRecord(0, sysSave_.ToBytes());
			}
			finally
			{
				store.CloseRecordStore();
			}
		}

		public void InitSystemSaveData()
		{
			sysSave_ = new SystemSave();
			sysSave_.ints[5] = 30;	// 再登録までの起動回数
			sysSave_.ints[13] = 0;	// ゲームパッドなし
			sysSave_.ints[14] = 0;
		}

		//
		// 読み込んだリソースから画像をファイル名で探す
		//
		public Image GetImage(String file)
		{
			Image img = FindImage(resCom_, file);
			if (img == null)
			{
				img = FindImage(resGame_, file);
			}
			return img;
		}

		private static Image FindImage(ResourceManager res, String file)
		{
			if (res == null)
			{
				return null;
			}
			for (int i = 0; i < res.img.Length; i++)
			{
				if (res.img[i] != null && file.Equals(res.img[i].GetName()))
				{
					return res.img[i];
				}
			}
			return null;
		}

		//
		// 通信 (SERVER_URL + cgi に POST。200 以外と接続の失敗は例外)
		//
		public byte[] Post(String cgi, String args)
		{
			HttpResponseMessage res;
			try
			{
				HttpRequestMessage req = new HttpRequestMessage(HttpMethod.Post, MyConfig.SERVER_URL + cgi);
				req.Content = new StringContent(args, Encoding.UTF8, "application/x-www-form-urlencoded");
				res = http_.Send(req);
			}
			catch (Exception)
			{
				httpErrorText_ = "サーバーに接続できませんでした。";
				throw;
			}
			using (res)
			{
				if (res.StatusCode != HttpStatusCode.OK)
				{
					httpErrorText_ = "通信に失敗しました (HTTP " + (int)res.StatusCode + ")。";
					throw new HttpRequestException(httpErrorText_, null, res.StatusCode);
				}
				MemoryStream data = new MemoryStream();
				res.Content.ReadAsStream().CopyTo(data);
				return data.ToArray();
			}
		}

		// ライセンスの登録
		public byte[] CgiRegist(String a, String b)
		{
			String args = "a=" + Uri.EscapeDataString(a) + "&b=" + Uri.EscapeDataString(b)
				+ "&uid=" + Uri.EscapeDataString(MyConfig.UID) + "&pid=" + MyConfig.PID;
			try
			{
				return Post("regist.cgi", args);
			}
			catch (HttpRequestException e)
			{
				if (e.StatusCode != null)
				{
					httpErrorText_ = "ライセンスを確認できませんでした (HTTP " + (int)e.StatusCode + ")。";
				}
				throw;
			}
		}

		public String GetHttpErrorText()
		{
			return httpErrorText_;
		}

		//
		// 新しい会社
		//
		public void NewGame(int mode, String name)
		{
			frmGame_.NewGamePara();
			GameForm.KaishaName = name;
			GameForm.MainMode = 0;
			GameForm.ModeForm = 0;
			frmGame_.AddEvent(14, 0, 0);
			frmGame_.SoftKeyChange();
		}

		//
		// フォーム
		//
		public bool IsTopForm(FormBase f)
		{
			return FormManager.GetInstance().GetTopForm() == f;
		}

		// softLabels_[idx] が出ているソフトキーがこのフレームで押されたか
		public bool IsPushSoftLabel(int idx)
		{
			FormBase top = FormManager.GetInstance().GetTopForm();
			if (top == null)
			{
				return false;
			}
			Canvas canvas = Canvas.GetInstance();
			String label = softLabels_[idx];
			if (label.Equals(top.leftSoftLabel_) && canvas.CheckKeyPulse(0x200000))
			{
				return true;
			}
			if (label.Equals(top.rightSoftLabel_) && canvas.CheckKeyPulse(0x400000))
			{
				return true;
			}
			return false;
		}

		public void PlayJingle(int id)
		{
			frmGame_.SoundPlay(1, id);
		}

		//
		// コマンドのボタン (anchor: -1 中央, 0 左, 1 右)。選択中は明るく、カーソルは点滅
		// 戻り値 {x, y, w, h}
		//
		public int[] DrawCommand(Graphics g, String s, int x, int y, int anchor, bool active, int margin, bool cursor, SubForm owner, int frame)
		{
			Font font = g.GetFont(GameForm.font);
			int w = font.StringWidth(s) + (margin + 4) * 2;
			int h = 16;
			if (anchor == -1)
			{
				x -= w / 2;
			}
			else if (anchor == 1)
			{
				x -= w;
			}

			if (active)
			{
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
			}
			else
			{
				g.SetColor(Graphics.GetColorOfRGB(240, 242, 250));
			}
			frmGame_.FillRect(g, x, y, w, h);
			g.SetColor(Graphics.GetColorOfRGB(72, 76, 79));
			g.DrawRect(x, y, w - 1, h - 1);

			g.SetColor(Graphics.GetColorOfRGB(23, 40, 91));
			frmGame_.DrawString(g, s, x + w / 2, y + h - 3, -1);

			if (cursor && active && frame / 8 % 2 == 0)
			{
				frmGame_.DrawImage(g, GameForm.imgMain, x - 17, y + 3, 66, 0, 16, 10);
			}
			return new int[]{x, y, w, h};
		}

		public static int Clamp(int v, int min, int max)
		{
			if (v < min)
			{
				return min;
			}
			if (v > max)
			{
				return max;
			}
			return v;
		}

		public static int ClampMax(int v, int max)
		{
			return v > max ? max : v;
		}
	}
}
