
/*
 * Runs the game form's lifecycle hooks, state switching, touch routing, view scaling, a text-entry
 * panel and the reset of the per-game fields. Finish releases the offscreen graphics and image
 * held in apdat_ and then restores orientation, while ChangeState restarts the frame counter and
 * drops any dialog on each state change. SetScale clamps a percentage between GetScaleMin and
 * GetScaleMax, and GetGameWidth and GetGameHeight divide the view size by that percentage and
 * cache the results in GameWidth and GameHeight. SetPanel picks its prompt and starting text from
 * PanelMode, and its callback writes the edited text back, clears PanelMode and refreshes the soft
 * keys. ResetGamePara replaces the arrays it sets with new fixed-size ones and puts the scalar
 * fields it sets back to their starting values.
 */
using java.lang;
using java.io;
using java.util;


using bririlin.unity.form;
using bririlin.unity.ui;
using bririlin.unity.util;
using bririlin.unity.surface;
using bririlin.unity.system;



namespace form
{
	public partial class GameForm : MyFormBase
	{

		/// <summary>
		/// Lets the base class resume first, then reports success unconditionally.
		/// </summary>
		public override bool Resume()
		{
			base.Resume();

			return true;
			
		}
		
		/// <summary>
		/// The base class finishes first, then the offscreen graphics is disposed with false and
		/// the image after it. Each field is set to null even when it was already null, so a second
		/// call skips both Dispose calls.
		/// </summary>
		public override bool Finish()
		{
			base.Finish();

			if (apdat_.graOffScreen_ != null)
				apdat_.graOffScreen_.Dispose(false);
			apdat_.graOffScreen_ = null;

			if (apdat_.imgOffScreen_ != null)
				apdat_.imgOffScreen_.Dispose();
			apdat_.imgOffScreen_ = null;

			// Orientation is reset only after both offscreen resources are released, and the
			// method then reports success.
			app_.ResetOrientation();

			return true;
		}

		/// <summary>
		/// Every state change restarts frame_ at 0, drops the current dialog and clears
		/// isBuildTrack_. The new state value is stored without any range check.
		/// </summary>
		public void ChangeState(int state)
		{
			frame_ = 0;
			dialog_ = null;
			state_ = state;
			isBuildTrack_ = false;
		}

		/// <summary>
		/// Looks up a pair of label indices for the state in MyFormBase.softLabels_ and maps them
		/// through AppData.softLabels_. For example, an entry of {2, 5} sets the left label to
		/// AppData.softLabels_[2] and the right one to AppData.softLabels_[5]. A null entry leaves
		/// the current labels untouched, and the third and fourth labels are always passed as null.
		/// </summary>
		public void SetStateSoftLabel(int state)
		{
			int[] labels = MyFormBase.softLabels_[state];
			
			if (labels != null)
			{
				int left = labels[0];
				int right = labels[1];
				
				base.SetSoftLabel(main.AppData.softLabels_[left], main.AppData.softLabels_[right], null, null);
			}
		}
		
		/// <summary>
		/// Only touches on the component with id 17 are passed to OnTouchCamera, and they return
		/// false. Every other component returns true without any handling here.
		/// </summary>
		public override bool OnTouchEvent(TouchEvent e)
		{
			if (e.component.id == 17)
			{
				OnTouchCamera(e.type, e.component.value, e);
				return false;
			}
			else
			{
				return true;
			}
		}
		
		public void OnTouchCamera(int type, int v, TouchEvent e)
		{
		}

		
		/// <summary>
		/// Fills the shared getScaleRange_tmp array and returns it, so every caller gets the same
		/// array and the next call overwrites its contents. Index 0 holds the minimum and index 1
		/// the maximum.
		/// </summary>
		private int[] GetScaleRange()
		{
			getScaleRange_tmp[0] = GetScaleMin();
			getScaleRange_tmp[1] = GetScaleMax();
			return getScaleRange_tmp;
		}
		private int GetScaleMin()
		{
			// A view wider than 240 allows zooming out only to 75 percent, while a view exactly
			// 240 wide or narrower allows 60 percent.
			return view_.GetGameWidth() > 240 ? 75 : 60;
		}
		private int GetScaleMax()
		{
			// The upper bound is fixed at 200 percent whatever the view size.
			return 200;
		}

		/**
		 * Changes scale of the screen.
		 * @param	scale is percentage of the scale. 100 means 100%, 200 means 200%.
		 */
		private void SetScale(int scale)
		{
			// The requested percentage is clamped first. For example, 250 becomes 200, and 50
			// becomes 75 on a 320-wide view or 60 on a 240-wide one. A clamped value equal to
			// scale_ returns early, so the offscreen surface is not rebuilt.
			int[] scales = GetScaleRange();
			scale = main.AppData.Clamp(scale, scales[0], scales[1]);
			if (scale == scale_)
				return;
				
			int ow; int oh;
			ow = GetGameWidth();
			oh = GetGameHeight();
			
			// The new scale is stored before the offscreen surface is reset.
			scale_ = scale;
			
			ResetOffscreen();
		}

		public int GetGameWidth()
		{
			// Converts the view width into game units with integer division. For example, a
			// 480-wide view gives 240 at scale 200 and 640 at scale 75. The result is also cached
			// in GameWidth.
			GameWidth = view_.GetGameWidth() * 100 / scale_;
			return GameWidth;
		}
		public int GetGameHeight()
		{
			// VIEW_Y is subtracted before scaling, so at scale 100 the result is the view height
			// minus VIEW_Y, and at 200 it is half of that. The result is also cached in
			// GameHeight.
			GameHeight = (view_.GetGameHeight() - VIEW_Y) * 100 / scale_;
			return GameHeight;
		}
		
		
		public void SetPanel()
		{
			// Both strings start empty, so a PanelMode other than 1, 2 or 3 opens the panel with
			// an empty prompt and value.
			string notice = string.Empty;
			string value = string.Empty;
			
			// Mode 1 edits KaishaName, mode 2 edits the GameTitle entry at GameIndex, and mode 3
			// edits the HardName entry at HardIndex.
			if (PanelMode == 1)
			{
				notice = TextFile[26];
				value = KaishaName;
			}
			else if (PanelMode == 2)
			{
				notice = TextFile[27];
				value = GameTitle[GameIndex];
			}
			else if (PanelMode == 3)
			{
				notice = TextFile[28];
				value = HardName[HardIndex];
			}
			
			kfw.panel.MainPanel panel = new kfw.panel.MainPanel(notice, value);
			// The callback tests the result argument for null, but the text it stores is read from
			// panel.result_. It still branches on PanelMode, which is only cleared at the end of
			// the callback.
			panel.Show(bririlin.unity.ui.Canvas.GetInstance(), delegate(string result) 
			{
				if (result != null)
				{
					if (PanelMode == 1)
					{
						// In mode 1 the entered name is stored, RefreshEvent[1] is set to 10, and
						// MainMode and ModeForm go back to 0. Both floor images are dropped, and
						// the current form is switched to the game form before a new game is
						// started with that name.
						KaishaName = panel.result_;
						RefreshEvent[1] = 10;
						MainMode = 0;
						ModeForm = 0;
						if (imgFloorMain != null)
						{
							imgFloorMain = null;
						}
						if (imgFloorParts != null)
						{
							imgFloorParts = null;
						}
						formMan_.ChangeCurrentForm(apdat_.frmGame_);
						
						// An exception from NewGame is only logged, so the form switch and the
						// stored name stay in place even if the new game fails to start.
						try 
						{
							apdat_.NewGame(0, KaishaName);
						}
						catch (System.Exception ex) 
						{
							Log.Info(ex);
						}
					}
					else if (PanelMode == 2)
					{
						GameTitle[GameIndex] = panel.result_;
					}
					else if (PanelMode == 3)
					{
						HardName[HardIndex] = panel.result_;
					}
				}
				else 
				{
					// A null result sets ModeFormZenkai to -1, the same starting value that
					// ResetGamePara gives it.
					ModeFormZenkai = -1;
					PanelMode = 0;
				}
				
				// PanelMode is cleared on both paths, so SoftKeyChange always runs with PanelMode
				// at 0.
				PanelMode = 0;
				
				SoftKeyChange();
				
			});
		}

		/// <summary>
		/// Every array assigned here is a newly allocated one, so its numeric entries start at 0
		/// and its string entries at null. Arrays that share a prefix share a length: the Objec
		/// group and TargetX/TargetY have 128 entries, the Syain group 96, the Game group 32, the
		/// Hard group 30 and the Human group 20. The counters ending in Max start at 0, apart from
		/// the exceptions set below.
		/// </summary>
		public void ResetGamePara()
		{
			BodyFaceMax = 0;
			// JTool.MakeArray is called with the outer size first, here 64 and then 14, and its
			// result is cast to the requested jagged array type.
			BodyFace = JTool.MakeArray<int[][]>(64, 14);
			DebugMode = new int[5];
			DM_On = new int[10];
			PanelMode = 0;
			KeyAnimeT = 0;
			KeyNext107 = 0;
			SoftLabel1 = string.Empty;
			SoftLabel2 = string.Empty;
			FormTime = 0;
			FormTime2 = 0;
			FormUnload = 0;
			FukiMax = 0;
			FukiCX = new int[64];
			FukiCY = new int[64];
			FukiWX = new int[64];
			
			// The clock fields start at TimeDay 12, TimeHour 0 and TimeDayWidth 140 rather than
			// zero, and TimeWeekHanbai and GameEndYear also start at nonzero values.
			TimeDay = 12;
			TimeHour = 0;
			TimeDayWidth = 140;
			
			TimeWeekHanbai = 10;
			GameEndYear = 20;
			
			NewsTitle = string.Empty;
			NewsMode = 0;
			NewsNextMode = 0;
			KaiwaHumanSetIndex = 0;
			KaiwaHumanSetMax = 0;
			KaiwaHumanSetName = new string[16];
			KaiwaHumanSetFaceG = new int[16];
			KaiwaHumanSetBodyG = new int[16];
			KaiwaMax = 0;
			KaiwaTime = 0;
			KaiwaPage = 0;
			KaiwaFaceG = 0;
			KaiwaBodyG = 0;
			KaiwaMoforiForm = 0;
			KaiwaNextAction = 0;
			// KaiwaNextNews starts at -1 while the other Kaiwa fields start at 0.
			KaiwaNextNews = -1;
			KaiwaNextShikin = 0;
			KaiwaNextShikinMode = 0;
			KaiwaName = string.Empty;
			KaiwaLine = new string[64];
			ObjecMax = 0;
			ObjecRefresh = 0;
			ObjecIndex = 0;
			ObjecX = new int[128];
			ObjecY = new int[128];
			ObjecCX = new int[128];
			ObjecCY = new int[128];
			ObjecWX = new int[128];
			ObjecWY = new int[128];
			ObjecZX = new int[128];
			ObjecZY = new int[128];
			ObjecSY = new int[128];
			ObjecEnabled = new int[128];
			ObjecVisible = new int[128];
			ObjecUpDown = new int[128];
			ObjecSyurui = new int[128];
			ObjecAnime = new int[128];
			ObjecPoint = new int[128];
			TargetX = new int[128];
			TargetY = new int[128];
			OfficeObjecMax = 0;
			OfficeObjecList = new int[64];
			HoukouPointNow = 0;
			HoukouPointMax = 12;
			HoukouPoint = new int[8];
			DexIndex = 0;
			DexGuest = 0;
			DexSaikoTime = 0;
			DexTaisyoMode = 0;
			DexPanelMode = 0;
			DexRndIndex = 0;
			DexPanelTime = 0;
			DexZyusyoGame = new int[5];
			TaisyoCorpMax = 0;
			TaisyoMotoCorpMax = 0;
			TaisyoCorpName = new string[64];
			TaisyoCorpMaker = new string[64];
			GameDexTime = 0;
			GameDexEndTime = 0;
			GameDexHuman = 0;
			GameDexNinki = 0;
			GameDexTimeido = 0;
			GameDexSaiko = 0;
			GameDexSpot = new int[4];

			HumanDexMax = 0;
			HumanDexX = new int[32];
			HumanDexY = new int[32];
			HumanDexPX = new int[32];
			HumanDexPY = new int[32];
			HumanDexFaceG = new int[32];
			HumanDexBodyG = new int[32];
			HumanDexMode = new int[32];
			HumanDexTime = new int[32];
			HumanDexFukiIndex = new int[32];
			HumanDexFukiTime = new int[32];
			HumanDexDegree = new int[32];
			HumanDexAnime = new int[32];
			HumanDexWalk = new int[32];
			HumanDexSpot = new int[32];

			DeskMoto = 0;
			DeskSaki = 0;
			DeskSyain = new int[50];
			DeskObjec = new int[50];
			ChairMainObjec = new int[50];
			ChairSubObjec = new int[50];
			PCObjec = new int[50];
			InfoMax = 0;
			InfoTime = 0;
			InfoLock = 0;
			InfoKeyFlag = 0;
			InfoIndex = 0;
			InfoMode = new int[32];
			InfoList = new int[32];
			KaikoMode = 0;
			KoyoSyainIndex = 0;
			KoyoListMax = 0;
			KoyoList = new int[64];
			BosyuMax = 0;
			BosyuIndex = 0;
			BosyuKetteiIndex = 0;
			BosyuKetteiDay = 0;
			BosyuName = new string[10];
			BosyuMemo = new string[10];
			BosyuEnabled = new int[10];
			BosyuHiyou = new int[10];
			BosyuDay = new int[10];
			JobTypeMax = 0;
			JobTypeName = new string[10];
			JobTypePoint = new int[10];
			JobTypeLevel = JTool.MakeArray<int[][]>(10, 6);
			JobTypeParaPer = JTool.MakeArray<int[][]>(10, 4);
			
			JobLevelMax = 0;
			// JobLevelPoint is the first three-level array here, requested with sizes 8, 4 and 4.
			// SendenZinkoMax, SendenZinkoPlus and SyusiList are made the same way.
			JobLevelPoint = JTool.MakeArray<int[][][]>(8, 4, 4);
			LevelUpData = new int[6];
			LevelSuperUp = 0;
			ChosenHiyou = 0;
			ChosenData = 0;
			ChosenMode = 0;
			ChosenSuccessOK = 0;
			ChosenSuccessPer = 0;
			ChosenPoint = 0;
			ChosenBomb = 0;
			SyainMax = 0;
			SyainIndex = 0;
			// The employee tables all hold 96 entries. SyainJobLevel adds 8 entries and SyainPara
			// and SyainEduPara add 5 entries per employee.
			SyainPoint = new int[96];
			SyainPointIndex = new int[96];
			SyainName = new string[96];
			SyainMiniName = new string[96];
			SyainMemo = new string[96];
			SyainEnabled = new int[96];
			SyainZisya = new int[96];
			SyainSyurui = new int[96];
			// The face and body graphic indices for employees are stored as sbyte arrays, while
			// the Human and HumanDex groups keep them as int.
			SyainFaceG = new sbyte[96];
			SyainBodyG = new sbyte[96];
			SyainSuperMax = new int[96];
			SyainKyuryo = new int[96];
			SyainSpeed = new int[96];
			SyainTaikyu = new int[96];
			SyainJobType = new int[96];
			SyainBosyuPoint = new int[96];
			SyainKeiyaku = new int[96];
			SyainHuman = new int[96];
			SyainJobMuchP = new int[96];
			SyainMyDesk = new int[96];
			SyainJobLevel = JTool.MakeArray<int[][]>(96, 8);
			SyainGoalHome = new int[96];
			SyainPara = JTool.MakeArray<int[][]>(96, 5);
			SyainEduPara = JTool.MakeArray<int[][]>(96, 5);
			SyainHiyou = new int[96];
			GaichuUpEnd = 0;
			GaichuColorRed = 0;
			GaichuSyurui = 0;
			GaichuFuki = 0;
			GaichuComment = string.Empty;
			GaichuUpY = new int[32];
			GaichuUpTime = new int[32];
			GaichuUpMode = new int[32];
			GaichuUpPara = new int[32];
			GaichuParaPlus = new int[32];
			GaichuParaTime = new int[32];
			GaichuMax = 0;
			GaichuNinki = new int[96];
			GaichuName = new string[96];
			GaichuHiyou = new int[96];
			GaichuKitai = new int[96];
			GaichuTimeido = new int[96];
			GaichuMemo = new string[96];
			ZisyaIndex = 0;
			ZisyaSyain = new int[12];
			ZisyaYoyakuHonou = new int[12];
			VisitorHuman = new int[2];
			VisitorMode = new int[2];
			VisitorTime = new int[2];
			ZinkoBackForm = 0;
			GameKakoZinko = 0;
			GameZinko = JTool.MakeArray<int[][]>(6, 2);
			HenkaMode = 0;
			ZinkoHenka = JTool.MakeArray<int[][]>(6, 2);
			KaishaZisyaMax = 0;
			KaishaProjectMax = 0;
			KaishaNinki = 0;
			KaishaOffice = 0;
			KaishaPC = 0;
			KaishaDesk = 0;
			KaishaChair = 0;
			KaishaData = 0;
			KaishaHardMax = 0;
			KaishaFanMax = 0;
			KaishaUriage = 0L;
			KaishaHoukouData = new int[8];
			KaishaHatubai = 0;
			KaishaDendou = 0;
			// KaishaBestGameName starts with a fixed non-empty text, unlike the other string
			// fields reset here, which start empty.
			KaishaBestGameName = "発売ｹﾞｰﾑなし";
			KaishaBestGameHonsu = 0;
			KaishaBestMax = 0;
			BestListMax = 0;
			KaishaBestName = new string[10];
			KaishaBestHonsu = new int[10];
			KaishaBestProject = new int[10];
			KaishaParaBest = new int[7];
			NewParaBest = new int[7];
			HousinMax = 0;
			HousinNameOLD = new string[6];
			HousinMemo = new string[6];
			HousinHiyou = new int[6];
			CPUMax = 0;
			CPUName = new string[6];
			CPUHiyou = new int[6];
			CPUDevPoint = new int[6];
			CPUNinki = new int[6];
			MediaMax = 0;
			MediaName = new string[6];
			MediaHiyou = new int[6];
			MediaDevPoint = new int[6];
			MediaNinki = new int[6];
			KeitaiMax = 0;
			KeitaiName = new string[6];
			KeitaiHiyou = new int[6];
			KeitaiDevPoint = new int[6];
			KeitaiNinki = new int[6];
			KikakuMax = 0;
			KikakuHiyou = 0;
			KikakuHard = 0;
			KikakuZyanru = 0;
			KikakuNaiyo = 0;
			KikakuCPU = 0;
			KikakuMedia = 0;
			KikakuKeitai = 0;
			KikakuSigotoNow = 0;
			// KikakuSigotoMax starts at 1 while KikakuSigotoNow starts at 0.
			KikakuSigotoMax = 1;
			KikakuProject = 0;
			KikakuStartDay = 0;
			KikakuMode = 0;
			KikakuSeries = 0;
			KikakuZyuchu = 0;
			KikakuNobitaZyuchu = 0;
			KikakuHousin = 0;
			KikakuStopTime = 0;
			KikakuNewHardPara = new int[4];
			KikakuEventTime = new int[20];
			KikakuZenkaiTime = new int[20];
			KikakuDevelop = 0;
			KikakuHonouYoyaku = 0;
			KikakuPara = new int[16];
			// KikakuDevSyain is a 3 by 3 table, requested the same way as the other two-level
			// arrays.
			KikakuDevSyain = JTool.MakeArray<int[][]>(3, 3);
			KikakuRenzokuZyanru = 0;
			KikakuRenzokuNaiyo = 0;
			KikakuRenzokuSyain = 0;
			KikakuUpPara = 0;
			KikakuUpTime = 0;
			KikakuUpRizumu = 0;
			KikakuUpWait = 0;
			KikakuUpEnd = 0;
			KikakuUpKaisu = 0;
			KikakuUpNext = 0;
			KikakuUpMode = 0;
			KikakuUpPower = 0;

			ParaTime = JTool.MakeArray<int[][]>(7, 3);
			ParaHonou = new int[7];

			KikakuItemTimeP = new int[16];
			AnkenMax = 0;
			AnkenName = new string[64];
			AnkenMemo = new string[64];
			AnkenPoint = new int[64];
			AnkenPointIndex = new int[64];
			AnkenHousyu = new int[64];
			AnkenOffice = new int[64];
			AnkenSimekiri = new int[64];
			AnkenNokoriDay = new int[64];
			AnkenGetData = new int[64];
			AnkenFace = new int[64];
			AnkenBody = new int[64];
			AnkenKaisu = new int[64];
			AnkenPara = JTool.MakeArray<int[][]>(64, 4);
			AnkenNextDay = new int[64];
			SendenMax = 0;
			SendenIndex = 0;
			SendenName = new string[16];
			SendenPoint = new int[16];
			SendenOffice = new int[16];
			SendenHiyou = new int[16];
			SendenBonusUpPer = new int[16];
			SendenKikakuTimeiUp = new int[16];
			SendenKikakuTimeiMax = new int[16];
			SendenZinkoMax = JTool.MakeArray<int[][][]>(16, 5, 2);
			SendenZinkoPlus = JTool.MakeArray<int[][][]>(16, 5, 2);
			EduNewNaiyo = string.Empty;
			EduMax = 0;
			EduIndex = 0;
			EduName = new string[16];
			EduPoint = new int[16];
			EduOffice = new int[16];
			EduGraph = new int[16];
			EduHiyou = new int[16];
			EduSuperRnd = new int[16];
			EduPlus = JTool.MakeArray<int[][]>(16, 5);
			EduPMax = JTool.MakeArray<int[][]>(16, 5);
			ItemMax = 0;
			ItemIndex = 0;
			ItemRaikyakuRndGo = 0;
			ItemKounyuMax = 0;
			ItemName = new string[16];
			ItemMemo = new string[16];
			ItemPoint = new int[16];
			ItemPointIndex = new int[16];
			ItemHave = new int[16];
			ItemDevMode = new int[16];
			ItemHeruka = new int[16];
			ItemHiyou = new int[16];
			ItemData = new int[16];

			ZyuchuMax = 0;
			ZyuchuIndex = 0;
			ZyuchuEnabled = new int[32];
			ZyuchuAnken = new int[32];
			ZyuchuHousyu = new int[32];
			ZyuchuSimekiri = new int[32];
			ZyuchuSimeNobi = new int[32];
			ZyuchuNokoriDay = new int[32];
			// ZyuchuPara holds 5 values for each of its 32 entries, and the TaisyoZyusyo tables
			// are 5 by 5.
			ZyuchuPara = JTool.MakeArray<int[][]>(32, 5);
			TaisyoZyusyoName = JTool.MakeArray<string[][]>(5, 5);
			TaisyoZyusyoYear = JTool.MakeArray<int[][]>(5, 5);
			TaisyoZyusyoMax = new int[5];
			MyHardEnabled = 0;
			MyHardHanbai = 0;
			MyHardNinkiLong = 0;
			MyHardBonus = 0;
			MyHardNinki = 0;
			MyHardLong = 0;
			MyHardKingaku = 0;
			MyHardMaxSyukka = 0;
			// MyHardPoint starts at 25 while the other MyHard fields start at 0.
			MyHardPoint = 25;
			GameMax = 0;
			GameIndex = 0;
			GameBestListGame = new int[32];
			GameDayListGame = new int[32];
			GameTitle = new string[32];
			GameEnabled = new int[32];
			GameSyukka = new int[32];
			GameSeisaku = new int[32];
			GameUriage = new int[32];
			GameHanbai = new int[32];
			GameCrossTen = new int[32];
			GameNinki = new int[32];
			GameHard = new int[32];
			GameZyanru = new int[32];
			GameNaiyo = new int[32];
			GameHardName = new string[32];
			GameHardGraph = new int[32];
			GameDay = new int[32];
			GameTopChart = new int[32];
			GameSeriesTime = new int[32];
			GameSeriesMoto = new string[32];
			GameSeriesGame = new int[32];
			GameSeriesEnd = new int[32];
			GameProject = new int[32];
			GamePara = JTool.MakeArray<int[][]>(32, 6);
			HanbaiGame = new int[8];
			HanbaiTime = new int[8];
			HanbaiBonus = new int[8];
			HanbaiLong = new int[8];
			HanbaiMaxLong = new int[8];
			HanbaiNinkiLong = new int[8];
			HanbaiWeekly = JTool.MakeArray<int[][]>(8, 16);
			HanbaiChart = JTool.MakeArray<int[][]>(8, 16);
			HanbaiEvent = JTool.MakeArray<int[][]>(8, 16);
			CrossTen = new int[4];
			CrossText = new string[4];
			// KumiZyanruNaiyo and KumiKakoZyanruNaiyo are 32 by 128 sbyte tables, while Zyanru
			// arrays have 24 entries and Naiyo arrays 96.
			KumiZyanruNaiyo = JTool.MakeArray<sbyte[][]>(32, 128);
			KumiKakoZyanruNaiyo = JTool.MakeArray<sbyte[][]>(32, 128);
			ZyanruNaiyoNextCheck = 0;
			ZyanruMax = 0;
			ZyanruIndex = 0;
			ZyanruName = new string[24];
			ZyanruEnabled = new int[24];
			ZyanruPoint = new int[24];
			ZyanruPointIndex = new int[24];
			ZyanruHiyou = new int[24];
			ZyanruNinkiMoto = new int[24];
			ZyanruNinkiNow = new int[24];
			ZyanruSigoto = new int[24];
			ZyanruLevel = new int[24];
			ZyanruJobPoint = new int[24];
			ZyanruJobLevel = new int[24];
			ZyanruHaveHoukou = new int[24];
			ZyanruNeedHoukou = JTool.MakeArray<int[][]>(24, 3);
			ZyanruListNinki = new int[5];
			NaiyoMax = 0;
			NaiyoIndex = 0;
			NaiyoName = new string[96];
			NaiyoEnabled = new int[96];
			NaiyoPoint = new int[96];
			NaiyoPointIndex = new int[96];
			NaiyoHiyou = new int[96];
			NaiyoNinkiMoto = new int[96];
			NaiyoNinkiNow = new int[96];
			NaiyoSigoto = new int[96];
			NaiyoHaveHoukou = new int[96];
			NaiyoNeedHoukou = JTool.MakeArray<int[][]>(96, 3);
			NaiyoPara = JTool.MakeArray<int[][]>(96, 3);
			NaiyoLevel = new int[96];
			NaiyoListNinki = new int[5];
			MakerMax = 0;
			MakerName_ = new string[16];
			HardMax = 0;
			HardIndex = 0;
			HardHappyouMode = 0;
			HardHappyouOpen = 0;
			HardHappyouHand = 0;
			HardHappyouMemo = string.Empty;
			// The Hard group all uses 30 entries, including HardList, whose filled length is
			// tracked by HardListMax.
			HardName = new string[30];
			HardCompany = new string[30];
			HardEnabled = new int[30];
			HardListMax = 0;
			HardList = new int[30];
			HardPoint = new int[30];
			HardPointIndex = new int[30];
			HardGraph = new int[30];
			HardKaihatuhi = new int[30];
			HardHiyouKeisu = new int[30];
			HardLicenseHave = new int[30];
			HardLicenseNedan = new int[30];
			HardSyukka = new int[30];
			HardSigoto = new int[30];
			HardNinki = new int[30];
			HardUpNinki = new int[30];
			HardDevelop = new int[30];
			HardDay = new int[30];
			HardYoteiDay = new int[30];
			HardEndDay = new int[30];
			HardMaker = new int[30];
			HardLiceSaiko = new int[30];
			HardLiceHatubai = new int[30];
			HardLiceShikin = new int[30];

			HumanMax = 0;
			HumanKaburanai = 0;
			HumanIndex = 0;
			HumanEnabled = new int[20];
			HumanDegree = new int[20];
			HumanObjec = new int[20];
			HumanZisya = new int[20];
			HumanSyain = new int[20];
			HumanSyurui = new int[20];
			HumanVisitor = new int[20];
			HumanFukiTime = new int[20];
			HumanFukiIndex = new int[20];
			HumanMode = new int[20];
			HumanTime = new int[20];
			HumanStop = new int[20];
			HumanWalkLong = new int[20];
			HumanSitChair = new int[20];
			HumanReaction = new int[20];
			HumanWait = new int[20];
			HumanNowPoint = new int[20];
			HumanGoalPoint = new int[20];
			HumanTairyoku = new int[20];
			HumanGoHome = new int[20];
			HumanMeetMode = new int[20];
			HumanMeetSyain = new int[20];
			HumanRequestMax = new int[20];
			HumanBallTime = new int[20];
			HumanBallMode = new int[20];
			HumanBallIndex = new int[20];
			HumanBallNumber = new int[20];
			HumanDevProcess = new int[20];
			HumanX = new int[20];
			HumanY = new int[20];
			HumanPX = new int[20];
			HumanPY = new int[20];
			HumanFaceG = new int[20];
			HumanBodyG = new int[20];
			HumanAnime = new int[20];
			HumanState = new int[20];
			// HumanAverageX and HumanAverageY keep 3 values for each of the 20 Human slots.
			HumanAverageX = JTool.MakeArray<int[][]>(20, 3);
			HumanAverageY = JTool.MakeArray<int[][]>(20, 3);
			HelpX = 0;
			HelpTalk = new short[30];
			NewsTalk = new short[80];
			// EventCall holds 200 entries, while EventMode, EventTemp and EventTemp2 hold 32.
			EventCall = new int[200];
			EventSuzi = 0;
			EventSuzi2 = 0;
			EventMax = 0;
			EventMode = new int[32];
			EventTemp = new int[32];
			EventTemp2 = new int[32];
			EventModoriForm = 0;
			EventTextTime = 0;
			EventNextGraph = 0;
			EventNextShikin = 0;
			EventNextShikinMode = 0;
			EventNextLoad = 0;
			EventActionMode = 0;
			EventHyouzyou = 0;
			// EventYesNo starts at -1 rather than 0.
			EventYesNo = -1;
			EventJumpPower = 0;
			EventJumpY = 0;
			EventGraphic = 0;
			EventStringCenter = 0;
			EventGraphAnime = new int[4];
			// Shikin starts at 5000, while KaishaUriage starts at 0 as a long.
			Shikin = 5000;
			SyusiList = JTool.MakeArray<int[][][]>(7, 2, 3);
			SyukkaList = new int[3];
			FormStatusX = new int[64];
			FormStatusY = new int[64];
			FormPageX = new int[64];
			FormPageY = new int[64];
			StatusX = 0;
			StatusY = 0;
			ListMax = 0;
			// List and JobList both hold 256 entries, with ListMax and JobListMax at 0.
			List = new int[256];
			JobListMax = 0;
			JobList = new int[256];
			TitleTime = 0;
			ModeFormBack = 0;
			MainForm = 0;
			ModeForm = 0;
			ModeNoAlpha = 0;
			// ModeFormZenkai and MainModeZenkai start at -1, while ModeForm and MainMode start at
			// 0.
			ModeFormZenkai = -1;
			MainModeZenkai = -1;
			RefreshEvent = new int[8];
			FormPageMax = 0;
			FormPageNow = 0;
			FormX = 0;
			FormY = 0;
			FormBackY = 0;
			MenuSubY = 0;
			ModeMenu = 0;
			MenuTime = new int[5];
			MenuSubTime = 0;
			ModeCaption = 0;
			YesNoX = 0;
			MainMode = 0;
			NetRank = string.Empty;
			NetTime = 0;
			NetPage = 0;
			NetPageZibun = 0;
			// NetListName and NetListKazu both hold 6 entries, while NetRank starts as an empty
			// string.
			NetListName = new string[6];
			NetListKazu = new string[6];
		}
	}
}
