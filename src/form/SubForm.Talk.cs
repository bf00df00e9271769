/*
 * Draws the overlay for whichever sub-screen GameForm.ModeForm selects: 14 reveals a page of four
 * text lines a few characters per call beside a portrait, 15 shows a caption with either one
 * button or a yes/no pair, 16 lists six rows of a paged list whose columns depend on FormPageNow,
 * 17 shows a confirmation screen whose layout depends on KikakuMode, and 18 shows a four-entry
 * menu. All state is read from static GameForm fields, and the only one written here is KaiwaTime
 * in mode 14, so the text reveal advances once per draw call. Touch rectangles are registered
 * through GameView.AddTouch during the same pass, at the same coordinates as the highlights and
 * rows they sit over.
 */
using java.lang;
using bririlin.unity.ui;
using bririlin.unity.util;
using bririlin.unity.surface;
using surface;

namespace form {
	public partial class SubForm : MyFormBase {
		/// <summary>
		/// Each mode block is a separate if on the same field compared to a distinct constant, so
		/// at most one of them matches for a given ModeForm value; a value outside 14 to 18 draws
		/// nothing.
		/// </summary>
		public void DrawTalkForms(Graphics g) {
			// gx and gy are only assigned and read inside the ModeForm 17 block.
			int gx, gy;
			string s = "";

			//会話中
			if (GameForm.ModeForm == 14) {
				// KaiwaTime counts revealed characters across the current page, whose four lines
				// are KaiwaLine[KaiwaPage*4] through KaiwaLine[KaiwaPage*4+3]; it grows by 3 per
				// call until it reaches their combined length.
				if (GameForm.KaiwaTime < StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4] + GameForm.KaiwaLine[GameForm.KaiwaPage*4+1] + GameForm.KaiwaLine[GameForm.KaiwaPage*4+2] + GameForm.KaiwaLine[GameForm.KaiwaPage*4+3]))
					GameForm.KaiwaTime += 3;
				// The step of 3 can overshoot, so KaiwaTime is pulled back to the total; for a
				// 40-character page, 39 becomes 42 and then 40, which keeps every per-line count
				// below within its line.
				if (GameForm.KaiwaTime > StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4] + GameForm.KaiwaLine[GameForm.KaiwaPage*4+1] + GameForm.KaiwaLine[GameForm.KaiwaPage*4+2] + GameForm.KaiwaLine[GameForm.KaiwaPage*4+3]))
					GameForm.KaiwaTime = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4] + GameForm.KaiwaLine[GameForm.KaiwaPage*4+1] + GameForm.KaiwaLine[GameForm.KaiwaPage*4+2] + GameForm.KaiwaLine[GameForm.KaiwaPage*4+3]);
				// The window is drawn first so the box, portrait and text drawn after it appear on
				// top.
				DrawWindow(g,204,132,0,GameForm.TextFile[1896]);
				DrawBox(g,25,81,214,158);
				// One touch area spanning the full 240 width from y -30 down the game height, so a
				// tap anywhere registers for this mode.
				GameView.AddTouch(g,2,0,-30,240,view_.GetGameHeight());

				// Either graphic index being non-negative draws the character; -2 draws a fixed
				// image from imgMain instead, and any other negative pair draws neither. The last
				// argument alternates between 8 and 9 every 6 ticks of KeyAnimeT.
				if(GameForm.KaiwaFaceG>=0 || GameForm.KaiwaBodyG>=0){
					apdat_.frmGame_.DrawHuman(g,182,150,GameForm.KaiwaFaceG,GameForm.KaiwaBodyG,8+GameForm.KeyAnimeT/6%2);
				}
				else if(GameForm.KaiwaFaceG==-2){
					apdat_.frmGame_.DrawImage(g,GameForm.imgMain,182,161,189,0,27,21);
				}
				apdat_.frmGame_.DrawImage(g,GameForm.imgMain,170,155,115,0,7,6);
				// shown[i] is how many characters of line i are visible; lines the reveal has not
				// reached stay at the array's default 0.
				int[] shown = new int[4];
				// KaiwaTime is split across the lines in order, filling earlier lines completely
				// first; with lengths 10, 12, 8, 5 and KaiwaTime 25, the third test passes (25 <=
				// 30), giving 10, 12, 3, 0.
				if(GameForm.KaiwaTime <= StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4])){
					shown[0]=GameForm.KaiwaTime;
				}
				else if(GameForm.KaiwaTime <= StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4+1])){
					shown[0]=StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4]);
					shown[1]=GameForm.KaiwaTime - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4]);
				}
				else if(GameForm.KaiwaTime <= StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4+1]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4+2])){
					shown[0]=StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4]);
					shown[1]=StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4+1]);
					shown[2]=GameForm.KaiwaTime - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4]) - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4+1]);
				}
				else{
					shown[0]=StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4]);
					shown[1]=StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4+1]);
					shown[2]=StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4+2]);
					shown[3]=GameForm.KaiwaTime - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4]) - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4+1]) - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4+2]);
				}
				g.SetColor(Graphics.GetColorOfRGB(30,70,170));
				if(Language.Japanese()){
					for(int i=0;i<=3;i++){
				 		apdat_.frmGame_.DrawString(g,GameForm.KaiwaLine[GameForm.KaiwaPage*4 + i].SubstringJ(0,shown[i]),36,102+16*i);
					}
				}else{
					for(int i=0;i<=3;i++){
				 		apdat_.frmGame_.DrawStringS(g,GameForm.KaiwaLine[GameForm.KaiwaPage*4 + i].SubstringJ(0,shown[i]),36,102+16*i);
					}
				}
				// Once the whole page is revealed, a marker is drawn whose source height
				// alternates between 0 and 3 every 8 ticks, so it blinks.
				if(StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage*4] + GameForm.KaiwaLine[GameForm.KaiwaPage*4+1] + GameForm.KaiwaLine[GameForm.KaiwaPage*4+2] + GameForm.KaiwaLine[GameForm.KaiwaPage*4+3]) <= GameForm.KaiwaTime){
					apdat_.frmGame_.DrawImage(g,GameForm.imgMain,197,149,60,0,6,3*(GameForm.KeyAnimeT/8%2));
				}
				g.SetColor(Graphics.GetColorOfRGB(60,100,200));
				// Throughout this method, the trailing -1 is passed with x 120, the middle of the
				// 240-wide area, and 1 with right-hand x values such as 208 to 215.
				apdat_.frmGame_.DrawString(g,GameForm.KaiwaName,104,178,-1);
			}

			//いったん中止中
			if (GameForm.ModeForm == 15) {
				// The caption text is picked by ModeCaption range; values with no matching branch
				// draw only the window, box and buttons.
				DrawWindow(g,200,110,0,GameForm.TextFile[1895]);
				DrawBox(g,26,90,213,148);
				g.SetColor(Graphics.GetColorOfRGB(30,30,30));
				// Captions 1 to 49 take two consecutive entries at 1600+2*ModeCaption, so 3 reads
				// 1606 and 1607; captions 50 to 99 take one entry at 1700+ModeCaption-50, so 62
				// reads 1712.
				if (GameForm.ModeCaption >= 1 && GameForm.ModeCaption < 50) { apdat_.frmGame_.DrawString(g,GameForm.TextFile[1600+GameForm.ModeCaption*2],120,117,-1); apdat_.frmGame_.DrawString(g,GameForm.TextFile[1600+GameForm.ModeCaption*2+1],120,133,-1); }
				if (GameForm.ModeCaption >= 50 && GameForm.ModeCaption < 100) { apdat_.frmGame_.DrawString(g,GameForm.TextFile[1700+GameForm.ModeCaption-50],120,125,-1); }
				if (GameForm.ModeCaption == 150) { apdat_.frmGame_.DrawString(g,GameForm.TextFile[2006],120,126,-1); }
				if (GameForm.ModeCaption == 151) { apdat_.frmGame_.DrawString(g,GameForm.TextFile[2007],120,117,-1); apdat_.frmGame_.DrawString(g,GameForm.TextFile[2008],120,135,-1); }
				if (GameForm.ModeCaption == 152) { apdat_.frmGame_.DrawString(g,GameForm.TextFile[2009],120,126,-1); }
				if (GameForm.ModeCaption == 153) { apdat_.frmGame_.DrawString(g,GameForm.TextFile[2010],120,117,-1); apdat_.frmGame_.DrawString(g,GameForm.TextFile[2011],120,135,-1); }
				if (GameForm.ModeCaption == 154) { apdat_.frmGame_.DrawString(g,GameForm.TextFile[2012],120,117,-1); apdat_.frmGame_.DrawString(g,GameForm.TextFile[2013],120,135,-1); }
				if (GameForm.ModeCaption == 155) { apdat_.frmGame_.DrawString(g,GameForm.TextFile[2014],120,117,-1); apdat_.frmGame_.DrawString(g,GameForm.TextFile[2015],120,135,-1); }
				if (GameForm.ModeCaption == 156) { apdat_.frmGame_.DrawString(g,GameForm.TextFile[2007],120,117,-1); apdat_.frmGame_.DrawString(g,GameForm.TextFile[2005],120,135,-1); }
				// Captions 200 and 201 substitute the selected name into their first line through
				// Replace, using SyainIndex and HardIndex respectively.
				if (GameForm.ModeCaption == 200) { apdat_.frmGame_.DrawString(g,GameForm.TextFile[1094].Replace(GameForm.SyainName[GameForm.SyainIndex]),120,117,-1); apdat_.frmGame_.DrawString(g,GameForm.TextFile[2072],120,135,-1); }
				if (GameForm.ModeCaption == 201) { apdat_.frmGame_.DrawString(g,GameForm.TextFile[1095].Replace(GameForm.HardName[GameForm.HardIndex]),120,117,-1); apdat_.frmGame_.DrawString(g,GameForm.TextFile[2016],120,133,-1); }
				// Below 150, including 0 and 100 to 149, a single button is drawn and the whole
				// screen is one touch area; from 150 up a two-button pair is drawn, with the
				// highlight at 88+YesNoX*64-25, giving x 63 for YesNoX 0 and 127 for 1.
				if (GameForm.ModeCaption < 150) { g.SetColor(Graphics.GetColorOfRGB(175,175,255)); apdat_.frmGame_.FillRect(g,101,155,38,14); g.SetColor(Graphics.GetColorOfRGB(0,0,0)); apdat_.frmGame_.DrawString(g,GameForm.TextFile[1916],120,168,-1); GameView.AddTouch(g,2,0,0,240,view_.GetGameHeight()); }
				else { g.SetColor(Graphics.GetColorOfRGB(175,175,255)); apdat_.frmGame_.FillRect(g,88+GameForm.YesNoX*64-25,155,50,14); g.SetColor(Graphics.GetColorOfRGB(0,0,0)); apdat_.frmGame_.DrawString(g,GameForm.TextFile[1917],88,168,-1); apdat_.frmGame_.DrawString(g,GameForm.TextFile[1918],152,168,-1);
					// The two touch rectangles at x 56 and 120 carry TYPE_YES_NO and TYPE_YES_NO |
					// 1, so the low bit tells which button was pressed.
					GameView.AddTouch(g,3,56,147,64,32,TYPE_YES_NO);
					GameView.AddTouch(g,3,120,147,64,32,TYPE_YES_NO | 1);
				}
			}

			//企画選択中（ページ）
			if (GameForm.ModeForm == 16) {
				// The window title comes from 1750+FormPageNow; pages 2, 3, 4, 5 and 7 append a
				// page counter, where ListMax 13 gives (12)/6+1 = 3 pages and FormX 0 shows 1/3.
				// ListMax 0 still shows one page, because C# integer division truncates -1/6 to 0.
				s=GameForm.TextFile[1750 + GameForm.FormPageNow];
				if (GameForm.FormPageNow == 2 || GameForm.FormPageNow == 3 || GameForm.FormPageNow == 4 || GameForm.FormPageNow == 5 || GameForm.FormPageNow == 7) s+= (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1);
				DrawWindow(g,218,170,11,s);
				DrawBox(g,18,85,220,195);
				g.SetColor(Graphics.GetColorOfRGB(60,100,200));
				if (GameForm.FormPageNow == 2) {
					apdat_.frmGame_.DrawString(g,GameForm.TextFile[1096],106,82);
					if (Language.Japanese()) { apdat_.frmGame_.DrawString(g,GameForm.TextFile[1097],142,82); } else { apdat_.frmGame_.DrawString(g,GameForm.TextFile[1097],139,82); }
					apdat_.frmGame_.DrawString(g,GameForm.TextFile[1098],178,82);
					// Left and right arrow touch areas whose x moves by KeyAnimeT/2%3, 0 to 2
					// pixels, outward on each side, so the arrows sway.
					GameView.AddTouch(g,23,30-GameForm.KeyAnimeT/2%3,50,4,8,16,new TouchOption().Margin(35,35,30,30));
					GameView.AddTouch(g,1,206+GameForm.KeyAnimeT/2%3,50,4,8,18,new TouchOption().Margin(35,35,30,30));
					// With DebugMode[0] set, a white box at the top left shows the lookup text for
					// the highlighted row.
					if (GameForm.DebugMode[0] >= 1) {
						g.SetColor(Graphics.GetColorOfRGB(255,255,255));
						apdat_.frmGame_.FillRect(g,8,0,60,14);
						g.SetColor(Graphics.GetColorOfRGB(255,0,0));
						// The highlighted item is FormX*6+StatusY, six rows per page; every lookup
						// through List is guarded by this range test against ListMax.
						if (GameForm.FormX * 6 + GameForm.StatusY >= 0 && GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax) {
							apdat_.frmGame_.DrawString(g,GameForm.TextFile[1360+GameForm.KumiZyanruNaiyo[GameForm.ZyanruPoint[GameForm.List[GameForm.FormX*6+GameForm.StatusY]]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]]],8,14);
						}
					}
					if (GameForm.FormX * 6 + GameForm.StatusY >= 0 && GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax) {
						g.SetColor(Graphics.GetColorOfRGB(60,100,200));
						// On page 2 the List entries index Zyanru tables, paired with the fixed
						// KikakuNaiyo; page 3 reverses this, with List entries indexing Naiyo
						// tables paired with the fixed KikakuZyanru.
						apdat_.frmGame_.DrawString(g,GameForm.TextFile[1099].Replace(GameForm.NaiyoName[GameForm.KikakuNaiyo]),24,210);
						g.SetColor(Graphics.GetColorOfRGB(30,30,30));
						// When KumiKakoZyanruNaiyo holds 0 for the pair, TextFile[1100] is shown;
						// otherwise the entry at 1360 plus the KumiZyanruNaiyo value is shown.
						if (GameForm.KumiKakoZyanruNaiyo[GameForm.ZyanruPoint[GameForm.List[GameForm.FormX*6+GameForm.StatusY]]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]] == 0) {
							apdat_.frmGame_.DrawString(g,GameForm.TextFile[1100],210,210,1);
						}
						else {
							apdat_.frmGame_.DrawString(g,GameForm.TextFile[1360+GameForm.KumiZyanruNaiyo[GameForm.ZyanruPoint[GameForm.List[GameForm.FormX*6+GameForm.StatusY]]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]]],210,210,1);
						}
					}
				}
				else if (GameForm.FormPageNow == 3) {
					apdat_.frmGame_.DrawImage(g,GameForm.imgMain,29,70,84,69,14,14);
					apdat_.frmGame_.DrawString(g,GameForm.TextFile[1096],106,82);
					if (Language.Japanese()) { apdat_.frmGame_.DrawString(g,GameForm.TextFile[1097],142,82); } else { apdat_.frmGame_.DrawString(g,GameForm.TextFile[1097],139,82); }
					apdat_.frmGame_.DrawString(g,GameForm.TextFile[1098],178,82);
					GameView.AddTouch(g,23,30-GameForm.KeyAnimeT/2%3,50,4,8,16,new TouchOption().Margin(35,35,30,30));
					GameView.AddTouch(g,1,210+GameForm.KeyAnimeT/2%3,50,4,8,18,new TouchOption().Margin(35,35,30,30));
					if (GameForm.FormX * 6 + GameForm.StatusY >= 0 && GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax) {
						g.SetColor(Graphics.GetColorOfRGB(60,100,200));
						apdat_.frmGame_.DrawString(g,GameForm.TextFile[1099].Replace(GameForm.ZyanruName[GameForm.KikakuZyanru]),24,210);
						g.SetColor(Graphics.GetColorOfRGB(30,30,30));
						if (GameForm.KumiKakoZyanruNaiyo[GameForm.ZyanruPoint[GameForm.KikakuZyanru]][GameForm.NaiyoPoint[GameForm.List[GameForm.FormX*6+GameForm.StatusY]]] == 0) {
							apdat_.frmGame_.DrawString(g,GameForm.TextFile[1100],210,210,1);
						}
						else {
							apdat_.frmGame_.DrawString(g,GameForm.TextFile[1360+GameForm.KumiZyanruNaiyo[GameForm.ZyanruPoint[GameForm.KikakuZyanru]][GameForm.NaiyoPoint[GameForm.List[GameForm.FormX*6+GameForm.StatusY]]]],210,210,1);
						}
					}
				}
				else if (GameForm.FormPageNow == 4) {
					apdat_.frmGame_.DrawString(g,GameForm.TextFile[1101],164,82);
				}
				else if (GameForm.FormPageNow == 5) {
					GameView.AddTouch(g,23,30-GameForm.KeyAnimeT/2%3,50,4,8,16,new TouchOption().Margin(35,35,30,30));
					GameView.AddTouch(g,1,206+GameForm.KeyAnimeT/2%3,50,4,8,18,new TouchOption().Margin(35,35,30,30));
					apdat_.frmGame_.DrawString(g,GameForm.TextFile[1102],32,82);
					apdat_.frmGame_.DrawString(g,GameForm.TextFile[1103],208,82,1);
					// The count of games is GameEnabled.Length converted to text and substituted
					// into entry 2003.
					apdat_.frmGame_.DrawString(g,GameForm.TextFile[2003].Replace(""+GameForm.GameEnabled.Length),120,210,-1);
				}
				else if (GameForm.FormPageNow == 6) {
					apdat_.frmGame_.DrawImage(g,GameForm.imgMain2,27,65,196+17*(GameForm.KeyAnimeT/8%2),0,17,19);
					apdat_.frmGame_.DrawString(g,GameForm.TextFile[1104],56,82);
					apdat_.frmGame_.DrawString(g,GameForm.TextFile[1098],184,82);
					// This page tests only the upper bound before indexing List.
					if (GameForm.ListMax > GameForm.FormX*6+GameForm.StatusY) {
						apdat_.frmGame_.DrawString(g,GameForm.BosyuMemo[GameForm.List[GameForm.FormX*6+GameForm.StatusY]],120,210,-1);
					}
				}
				else if (GameForm.FormPageNow == 7) {
					GameView.AddTouch(g,23,30-GameForm.KeyAnimeT/2%3,50,4,8,16,new TouchOption().Margin(35,35,30,30));
					GameView.AddTouch(g,1,206+GameForm.KeyAnimeT/2%3,50,4,8,18,new TouchOption().Margin(35,35,30,30));
					if (Language.Japanese()) { apdat_.frmGame_.DrawImage(g,
					                             GameForm.imgMain,85,68,0,84,30,14); } else { apdat_.frmGame_.DrawImage(g,GameForm.imgMain,101,68,0,84,30,14); }
					apdat_.frmGame_.DrawString(g,GameForm.TextFile[1105],32,82);
					apdat_.frmGame_.DrawString(g,GameForm.TextFile[1098],184,82);
					g.SetColor(Graphics.GetColorOfRGB(60,100,200));
					apdat_.frmGame_.DrawString(g,GameForm.TextFile[2002],120,210,-1);
				}
				else if (GameForm.FormPageNow == 8 || GameForm.FormPageNow == 9 || GameForm.FormPageNow == 10) {
					apdat_.frmGame_.DrawString(g,GameForm.TextFile[1098],184,82);
					g.SetColor(Graphics.GetColorOfRGB(60,100,200));
					apdat_.frmGame_.DrawString(g,GameForm.TextFile[1106],120,210,-1);
				}
				// Highlight bar for row StatusY at y 106+16*StatusY-13, so StatusY 2 gives 125;
				// this matches the row touch rectangles and the text baselines at 106+16*i.
				g.SetColor(Graphics.GetColorOfRGB(159,189,255));
				apdat_.frmGame_.FillRect(g,27,106+16*GameForm.StatusY-13,186,14);
				int ux;
				// ux is applied only to the price column on page 7, moving it 6 pixels right for
				// non-Japanese text.
				if (Language.Japanese()) { ux = 0; } else { ux = 6; }
				g.SetColor(Graphics.GetColorOfRGB(30,30,30));
				for (int i = 0; i < 6; i++) {
					// Six touch rows are always registered with TYPE_STATUS_Y | i; rows past the
					// end of the list get a null option instead of TouchOption.Create(16). With
					// FormX 1, row 3 maps to item 9.
					GameView.AddTouch(g,10,27,106+16*i-13,184,14,TYPE_STATUS_Y | i,GameForm.FormX*6+i < GameForm.ListMax ? TouchOption.Create(16): null);
					// j keeps 0 for rows past ListMax, but every use of it sits inside the range
					// test below, so empty rows draw no text.
					int j = 0;
					if (GameForm.FormX * 6 + i < GameForm.ListMax) {
						j = GameForm.List[GameForm.FormX * 6 + i];
						g.SetColor (Graphics.GetColorOfRGB (70, 50, 90));
						if (GameForm.FormPageNow == 2) {
							// A level under 10 draws entry 1107 in red; otherwise an icon and a
							// digit image whose source is x = level/10*10 and y =
							// 139-level/10/5*11, so level 37 reads (30, 139) and level 64 reads
							// (60, 128).
							if (GameForm.ZyanruLevel [j] < 10) {
								g.SetColor (Graphics.GetColorOfRGB (255, 55, 55));
								if (Language.Japanese()) {
								apdat_.frmGame_.DrawString (g, GameForm.TextFile [1107], 112, 106 + 16 * i);
								}
								else {
								apdat_.frmGame_.DrawStringS (g,GameForm.TextFile[1107],119,106+ 16*i,-1);
								}
							}
							else {
								apdat_.frmGame_.DrawImage (g, GameForm.imgMain, 104, 106 + 16 * i - 12 + 2, 73, 84, 16, 10);
								apdat_.frmGame_.DrawImage (g, GameForm.imgMain, 122, 106 + 16 * i - 12 + 1, 0 + GameForm.ZyanruLevel [j] / 10 * 10, 139 - GameForm.ZyanruLevel [j] / 10 / 5 * 11, 10, 11);
							}
							g.SetColor (Graphics.GetColorOfRGB (30, 30, 30));
							apdat_.frmGame_.DrawString(g,GameForm.ZyanruName[j],31,106+16*i);
							// The popularity value is shown as one of three entries, for 20 or
							// less, 21 to 35, and above 35.
							if (GameForm.ZyanruNinkiNow [j] <= 20) {
								if (Language.Japanese()) {
								apdat_.frmGame_.DrawString (g, GameForm.TextFile [1108], 154, 106 + 16 * i, -1);
								}
								else {
								apdat_.frmGame_.DrawString (g, GameForm.TextFile [1108], 149, 106 + 16 * i, -1);
								}
							}
							else if (GameForm.ZyanruNinkiNow [j] <= 35) {
								if (Language.Japanese()) {
								apdat_.frmGame_.DrawString (g, GameForm.TextFile [1109], 154, 106 + 16 * i, -1);
								}
								else {
								apdat_.frmGame_.DrawString (g, GameForm.TextFile [1109], 149, 106 + 16 * i, -1);
								}
							}
							else {
								if (Language.Japanese()) {
								apdat_.frmGame_.DrawString (g, GameForm.TextFile [1110], 154, 106 + 16 * i, -1);
								}
								else {
								apdat_.frmGame_.DrawString (g, GameForm.TextFile [1110], 149, 106 + 16 * i, -1);
								}
							}
							if (Language.Japanese()) {
							// HardHiyouKeisu/100 is an integer division done before the multiply,
							// so a coefficient of 150 multiplies the cost by 1 and 250 by 2.
							apdat_.frmGame_.DrawString (g, YEN ("万", GameForm.ZyanruHiyou [j] * (GameForm.HardHiyouKeisu [GameForm.KikakuHard] / 100)), 210, 106 + 16 * i, 1);
							}
							else {
							apdat_.frmGame_.DrawString (g, YEN ("万", GameForm.ZyanruHiyou [j] * (GameForm.HardHiyouKeisu [GameForm.KikakuHard] / 100)), 215, 106 + 16 * i, 1);
							}
						}
						else if (GameForm.FormPageNow == 3) {
							apdat_.frmGame_.DrawString (g, GameForm.NaiyoName [j], 31, 106 + 16 * i);
							if (GameForm.NaiyoLevel [j] < 10) {
								g.SetColor (Graphics.GetColorOfRGB (255, 55, 55));
								if (Language.Japanese()) {
								apdat_.frmGame_.DrawString (g, GameForm.TextFile [1107], 112, 106 + 16 * i);
								}
								else {
								apdat_.frmGame_.DrawStringS(g,GameForm.TextFile[1107],119,106+16*i,-1);
								}
							}
							else {
								apdat_.frmGame_.DrawImage (g, GameForm.imgMain, 104, 106 + 16 * i - 12 + 2, 73, 84, 16, 10);
								apdat_.frmGame_.DrawImage (g, GameForm.imgMain, 122, 106 + 16 * i - 12 + 1, 0 + GameForm.NaiyoLevel [j] / 10 * 10, 139 - GameForm.NaiyoLevel [j] / 10 / 5 * 11, 10, 11);
							}
							g.SetColor (Graphics.GetColorOfRGB (30, 30, 30));
							if (GameForm.NaiyoNinkiNow [j] <= 20) {
								if (Language.Japanese()) {
								apdat_.frmGame_.DrawString (g, GameForm.TextFile [1108], 154, 106 + 16 * i, -1);
								}
								else {
								apdat_.frmGame_.DrawString (g, GameForm.TextFile [1108], 149, 106 + 16 * i, -1);
								}
							}
							else if (GameForm.NaiyoNinkiNow [j] <= 35) {
								if (Language.Japanese()) {
								apdat_.frmGame_.DrawString (g, GameForm.TextFile [1109], 154, 106 + 16 * i, -1);
								}
								else {
								apdat_.frmGame_.DrawString (g, GameForm.TextFile [1109], 149, 106 + 16 * i, -1);
								}
							}
							else {
								if (Language.Japanese()) {
								apdat_.frmGame_.DrawString (g, GameForm.TextFile [1110], 154, 106 + 16 * i, -1);
								}
								else {
								apdat_.frmGame_.DrawString (g, GameForm.TextFile [1110], 149, 106 + 16 * i, -1);
								}
							}
							if (Language.Japanese()) {
							// The Naiyo cost adds five times its current popularity before
							// scaling; base 100 with popularity 30 gives 250, then the hardware
							// factor applies.
							apdat_.frmGame_.DrawString (g, YEN ("万", (GameForm.NaiyoHiyou [j] + GameForm.NaiyoNinkiNow [j] * 5) * (GameForm.HardHiyouKeisu [GameForm.KikakuHard] / 100)), 210, 106 + 16 * i, 1);
							}
							else {
							apdat_.frmGame_.DrawString (g, YEN ("万", (GameForm.NaiyoHiyou [j] + GameForm.NaiyoNinkiNow [j] * 5) * (GameForm.HardHiyouKeisu [GameForm.KikakuHard] / 100)), 215, 106 + 16 * i, 1);
							}
						}
						else if (GameForm.FormPageNow == 4) {
							// Each filled row on page 4 shows the same value,
							// KikakuSigotoNow*100/KikakuSigotoMax; 45 of 60 gives 75%.
							apdat_.frmGame_.DrawString (g, GameForm.KikakuSigotoNow * 100 / GameForm.KikakuSigotoMax + "%", 210, 106 + 16 * i, 1);
						}
						else if (GameForm.FormPageNow == 5) {
							// Clipping to x below 132 keeps a long title out of the right-hand
							// column, and the clip goes back to 240 by 240 for the rest of the
							// draw.
							g.SetClip (0, 0, 132, 240);
							apdat_.frmGame_.DrawString (g, GameForm.GameTitle [j], 32, 106 + 16 * i);
							g.SetClip (0, 0, 240, 240);
							if (Language.Japanese()) {
							apdat_.frmGame_.DrawString (g, GameForm.JG_hon (GameForm.GameSyukka [j]), 208, 106 + 16 * i, 1);
							}
							else {
							apdat_.frmGame_.DrawString (g, GameForm.JG_hon (GameForm.GameSyukka [j]), 208, 106 + 16 * i, 1);
							}
						}
						else if (GameForm.FormPageNow == 6) {
							apdat_.frmGame_.DrawString (g, GameForm.BosyuName [j], 32, 106 + 16 * i);
							apdat_.frmGame_.DrawString (g, YEN ("万", GameForm.BosyuHiyou [j]), 208, 106 + 16 * i, 1);
						}
						else if (GameForm.FormPageNow == 7) {
							apdat_.frmGame_.DrawString (g, GameForm.SendenName [j], 32, 106 + 16 * i);
							apdat_.frmGame_.DrawString (g, YEN ("万", GameForm.SendenHiyou [j]), 208 + ux, 106 + 16 * i, 1);
						}
						else if (GameForm.FormPageNow == 8) {
							apdat_.frmGame_.DrawString (g, GameForm.CPUName [j], 32, 106 + 16 * i);
							apdat_.frmGame_.DrawString (g, YEN ("万", GameForm.CPUHiyou [j]), 208, 106 + 16 * i, 1);
						}
						else if (GameForm.FormPageNow == 9) {
							apdat_.frmGame_.DrawString (g, GameForm.MediaName [j], 32, 106 + 16 * i);
							apdat_.frmGame_.DrawString (g, YEN ("万", GameForm.MediaHiyou [j]), 208, 106 + 16 * i, 1);
						}
						else if (GameForm.FormPageNow == 10) {
							apdat_.frmGame_.DrawString (g, GameForm.KeitaiName [j], 32, 106 + 16 * i);
							apdat_.frmGame_.DrawString (g, YEN ("万", GameForm.KeitaiHiyou [j]), 208, 106 + 16 * i, 1);
						}
					}
				}
			}

			//企画選択中（確定）
			if (GameForm.ModeForm == 17) {
				// The title depends on KikakuMode: 2 uses entry 1988, or 1989 with the series
				// title when KikakuSeries is not -1; 5 uses 2000; every other mode uses 2001.
				if (GameForm.KikakuMode == 2) {
					if (GameForm.KikakuSeries == -1) {
						DrawWindow (g, 220, 170, 11, GameForm.TextFile[1988]);
					}
					else {
						DrawWindow (g, 220, 170, 11, GameForm.TextFile[1989].Replace (GameForm.GameTitle [GameForm.KikakuSeries]));
					}
				}
				else if (GameForm.KikakuMode == 5) {
					DrawWindow (g, 220, 170, 11, GameForm.TextFile[2000]);
				}
				else {
					DrawWindow (g, 220, 170, 11, GameForm.TextFile[2001]);
				}
				DrawBox (g, 17, 85, 223, 195);
				g.SetColor (Graphics.GetColorOfRGB (60, 100, 200));
				if (GameForm.KikakuMode == 2) {
					// The hardware image is handed to SetImage_Hardware before it is drawn at its
					// own full width and height.
					apdat_.frmGame_.SetImage_Hardware (GameForm.imgHard [GameForm.HardGraph [GameForm.KikakuHard]], GameForm.HardGraph [GameForm.KikakuHard]);
					apdat_.frmGame_.DrawImage (g, GameForm.imgHard [GameForm.HardGraph [GameForm.KikakuHard]], 26, 92, 0, 0, GameForm.imgHard [GameForm.HardGraph [GameForm.KikakuHard]].GetWidth (), GameForm.imgHard [GameForm.HardGraph [GameForm.KikakuHard]].GetHeight ());
					g.SetColor (Graphics.GetColorOfRGB (159, 189, 255));
					// Two options sit at StatusX 0 and 1, with the highlight at 60+72*StatusX-8, x
					// 52 or 124, lined up with the touch rectangles below. For non-Japanese text,
					// option 0's highlight is 10 pixels wider and 6 further left, and ux moves the
					// pointer 5 pixels right to match.
					int ux=0;
					if (Language.Japanese()) {
					apdat_.frmGame_.FillRect (g, 60 + 72 * GameForm.StatusX - 2 - 6, 197, 64, 14);
					}
					else if (GameForm.StatusX == 0) {
						ux=5;
					apdat_.frmGame_.FillRect (g, 60 + 72 * GameForm.StatusX - 2 - 6-6, 197, 74, 14);
					}
					else {
					apdat_.frmGame_.FillRect (g, 60 + 72 * GameForm.StatusX - 2 - 6, 197, 64, 14);
					}
					g.SetColor (Graphics.GetColorOfRGB (30, 30, 30));
					apdat_.frmGame_.DrawString (g, GameForm.TextFile[1111], 84, 210, -1);
					apdat_.frmGame_.DrawString (g, GameForm.TextFile[1893], 156, 210, -1);
					// The touch codes TYPE_STATUS_X and TYPE_STATUS_X | 1 carry the option index
					// in the low bit.
					GameView.AddTouch(g,3,52,191,64,26,TYPE_STATUS_X);
					GameView.AddTouch(g,3,124,191,64,26,TYPE_STATUS_X | 1);
					g.SetColor (Graphics.GetColorOfRGB (30, 30, 30));
					apdat_.frmGame_.DrawString (g, GameForm.HardName [GameForm.KikakuHard] + " " + GameForm.GameTitle[GameForm.GameIndex], 120, 82, -1);
					// The pointer's x moves back by one pixel on alternate 3-tick steps of
					// KeyAnimeT, so it nudges toward the option.
					apdat_.frmGame_.DrawImage(g,GameForm.imgMain,120+72*GameForm.StatusX-6-GameForm.KeyAnimeT/3%2+ux,200,66,0,16,10);
				}
				else if (GameForm.KikakuMode < 2) {
					apdat_.frmGame_.SetImage_Hardware (GameForm.imgHard [GameForm.HardGraph [GameForm.KikakuHard]], GameForm.HardGraph [GameForm.KikakuHard]);
					apdat_.frmGame_.DrawImage (g, GameForm.imgHard [GameForm.HardGraph [GameForm.KikakuHard]], 26, 92, 0, 0, GameForm.imgHard [GameForm.HardGraph [GameForm.KikakuHard]].GetWidth (), GameForm.imgHard [GameForm.HardGraph [GameForm.KikakuHard]].GetHeight ());
					g.SetColor (Graphics.GetColorOfRGB (159, 189, 255));
					apdat_.frmGame_.FillRect (g, 60 + 72 * GameForm.StatusX - 2 - 6, 197, 64, 14);
					g.SetColor (Graphics.GetColorOfRGB (255, 30, 30));
					apdat_.frmGame_.DrawString (g, GameForm.TextFile[1892], 84, 210, -1);
					g.SetColor (Graphics.GetColorOfRGB (30, 30, 30));
					apdat_.frmGame_.DrawString (g, GameForm.TextFile[1893], 156, 210, -1);
					GameView.AddTouch(g,3,52,191,64,26,TYPE_STATUS_X);
					GameView.AddTouch(g,3,124,191,64,26,TYPE_STATUS_X | 1);
					g.SetColor (Graphics.GetColorOfRGB (30, 30, 30));
					if (GameForm.KikakuSeries == -1) {
						apdat_.frmGame_.DrawString (g, GameForm.HardName [GameForm.KikakuHard] + GameForm.TextFile[1891], 120, 82, -1);
					}
					else {
						apdat_.frmGame_.DrawString (g, GameForm.HardName [GameForm.KikakuHard] + GameForm.TextFile[1112].Replace(GameForm.GameTitle[GameForm.KikakuSeries]), 120, 82, -1);
					}
					apdat_.frmGame_.DrawImage(g,GameForm.imgMain,108+72*GameForm.StatusX-GameForm.KeyAnimeT/3%2,200,66,0,16,10);
				}
				// Mode 5 draws up to four rows, one for each ZyuchuPara entry above 0; row counts
				// only the rows drawn, so zero entries leave no gap. The same test keeps the
				// divisor in the percentage below nonzero.
				if (GameForm.KikakuMode == 5) {
					g.SetColor (Graphics.GetColorOfRGB (60, 100, 200));
					apdat_.frmGame_.DrawString (g, GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]], 120, 82, -1);
					g.SetColor(Graphics.GetColorOfRGB(30,30,30));
					apdat_.frmGame_.DrawString (g, GameForm.TextFile[1890].Replace(""+GameForm.ZyuchuSimekiri[GameForm.KikakuZyuchu]), 120, 188, -1);
					int gx1 = 108;
					gy = 100;
					int row = 0;
					for (int i = 0; i < 4; i++) {
						if (GameForm.ZyuchuPara [GameForm.KikakuZyuchu] [i] > 0) {
							apdat_.frmGame_.DrawImage (g, GameForm.imgMain, gx1, gy + 2 + 34 * row + 17, 109, 116, 11, 11);
							g.SetColor(Graphics.GetColorOfRGB(60,100,200));
							apdat_.frmGame_.DrawString (g, GameForm.TextFile[1889], 98, gy + 2 + 34 * row + 12 - 1);
							// KikakuPara is drawn right-aligned from digit images, with the ones
							// digit at gx1-10 = 98 and each higher digit 9 pixels left, up to four
							// digits; 305 draws 5 at 98, 0 at 89 and 3 at 80.
							apdat_.frmGame_.DrawImage (g, GameForm.imgMain, gx1 - 10, gy + 2 + 34 * row + 17, GameForm.KikakuPara [i] % 10 * 10, 139, 10, 11);
							if (GameForm.KikakuPara [i] >= 10)
								apdat_.frmGame_.DrawImage (g, GameForm.imgMain, gx1 - 10 - 9, gy + 2 + 34 * row + 17, GameForm.KikakuPara [i] / 10 % 10 * 10, 139, 10, 11);
							if (GameForm.KikakuPara [i] >= 100)
								apdat_.frmGame_.DrawImage (g, GameForm.imgMain, gx1 - 10 - 18, gy + 2 + 34 * row + 17, GameForm.KikakuPara [i] / 100 % 10 * 10, 139, 10, 11);
							if (GameForm.KikakuPara [i] >= 1000)
								apdat_.frmGame_.DrawImage (g, GameForm.imgMain, gx1 - 10 - 27, gy + 2 + 34 * row + 17, GameForm.KikakuPara [i] / 1000 % 10 * 10, 139, 10, 11);
							// The ZyuchuPara digits are placed from their digit count so the
							// number's left edge stays at gx1+11; 120 has 3 digits, giving ones at
							// 137, tens at 128 and hundreds at 119.
							int digits = (""+ GameForm.ZyuchuPara [GameForm.KikakuZyuchu] [i]).Length;
							apdat_.frmGame_.DrawImage (g, GameForm.imgMain, gx1 + 29 - 27 + 9 * digits, gy + 2 + 34 * row + 17, GameForm.ZyuchuPara [GameForm.KikakuZyuchu] [i] % 10 * 10, 139, 10, 11);
							if (GameForm.ZyuchuPara [GameForm.KikakuZyuchu] [i] >= 10)
								apdat_.frmGame_.DrawImage (g, GameForm.imgMain, gx1 + 29 - 27 + 9 * digits - 9, gy + 2 + 34 * row + 17, GameForm.ZyuchuPara [GameForm.KikakuZyuchu] [i] / 10 % 10 * 10, 139, 10, 11);
							if (GameForm.ZyuchuPara [GameForm.KikakuZyuchu] [i] >= 100)
								apdat_.frmGame_.DrawImage (g, GameForm.imgMain, gx1 + 29 - 27 + 9 * digits - 18, gy + 2 + 34 * row + 17, GameForm.ZyuchuPara [GameForm.KikakuZyuchu] [i] / 100 % 10 * 10, 139, 10, 11);
							apdat_.frmGame_.DrawImage (g, GameForm.imgMain, 26, gy - 3 + 34 * row, 132 + 18 * i, 111, 18, 18);
							apdat_.frmGame_.DrawImage (g, GameForm.imgMain, 48, gy - 3 + 34 * row + 5, 120, 50 + 11 * i, 48, 11);

							// The progress ratio is capped at 100 percent, and the inner bar is
							// (52-2)*percent/100 wide; KikakuPara 30 against ZyuchuPara 40 gives
							// 75 percent and 37 pixels.
							int percent = System.Math.Min(100, GameForm.KikakuPara [i] * 100 / GameForm.ZyuchuPara [GameForm.KikakuZyuchu] [i]);
							int haba = 52;
							apdat_.frmGame_.DrawImage (g,GameForm.imgMain, gx1+50, gy+34*row+3+17, 134, 148, 52, 8);
							apdat_.frmGame_.DrawImage (g,GameForm.imgMain, gx1+50+1, gy+34*row+3+17, 135, 156, (haba-2)*percent/100, 8);
							row++;
						}
					}
					g.SetColor(Graphics.GetColorOfRGB(60,100,200));
					apdat_.frmGame_.DrawString (g, GameForm.TextFile[1987], 120, 210, -1);
				}
				else {
					// Every KikakuMode other than 5 shows five parameter rows 19 pixels apart,
					// with values right-aligned from x 204 in up to four digits.
					gx = 120;
					for (int i = 0; i < 5; i++) {
						g.SetColor(Graphics.GetColorOfRGB(60,100,200));
						apdat_.frmGame_.DrawImage (g, GameForm.imgMain, gx, 95 + 19 * i, 132 + 18 * i, 111, 18, 18);
						apdat_.frmGame_.DrawImage (g, GameForm.imgMain, gx + 22, 99 + 19 * i + 1, 120, 50 + 11 * i, 48, 11);
						int digitRow = 0;
						// The fifth row reads its digits from the next strip down the image, y 150
						// instead of 139, and sets red.
						if (i == 4) { g.SetColor (Graphics.GetColorOfRGB (255, 30, 30)); digitRow = 1; } 
						 else { g.SetColor(Graphics.GetColorOfRGB(30,30,30)); }
						apdat_.frmGame_.DrawImage (g, GameForm.imgMain, gx - 24 + 108, 100 + 19 * i, GameForm.KikakuPara [i] % 10 * 10, 139 + digitRow * 11, 10, 11);
						if (GameForm.KikakuPara [i] >= 10)
							apdat_.frmGame_.DrawImage (g, GameForm.imgMain, gx - 24 + 108 - 9, 100 + 19 * i, GameForm.KikakuPara [i] / 10 % 10 * 10, 139 + digitRow * 11, 10, 11);
						if (GameForm.KikakuPara [i] >= 100)
							apdat_.frmGame_.DrawImage (g, GameForm.imgMain, gx - 24 + 108 - 18, 100 + 19 * i, GameForm.KikakuPara [i] / 100 % 10 * 10, 139 + digitRow * 11, 10, 11);
						if (GameForm.KikakuPara [i] >= 1000)
							apdat_.frmGame_.DrawImage (g, GameForm.imgMain, gx - 24 + 108 - 27, 100 + 19 * i, GameForm.KikakuPara [i] / 1000 % 10 * 10, 139 + digitRow * 11, 10, 11);
						// In mode 2, rows flagged in NewParaBest show an overlay that appears
						// while KeyAnimeT/10 is even, so it blinks.
						if (GameForm.KikakuMode == 2 && GameForm.NewParaBest [i] == 1 && GameForm.KeyAnimeT / 10 % 2 == 0)
							apdat_.frmGame_.DrawImage (g, GameForm.imgMain, gx + 22, 99 + 19 * i, 0, 125, 49, 12);
					}
					apdat_.frmGame_.DrawImage (g, GameForm.imgMain, 26, 158, 70, 69, 14, 14);
					apdat_.frmGame_.DrawImage (g, GameForm.imgMain, 26, 174, 84, 69, 14, 14);
					g.SetColor (Graphics.GetColorOfRGB (114, 51, 15));
					apdat_.frmGame_.DrawString (g, GameForm.ZyanruName [GameForm.KikakuZyanru], 44, 171);
					apdat_.frmGame_.DrawString (g, GameForm.NaiyoName [GameForm.KikakuNaiyo], 44, 187);
				}
			}
			//追加メニュー
			if (GameForm.ModeForm == 18) {
				// The four menu labels are entries 1560 to 1563; the menu's y starts at 25 plus 25
				// for each step of MenuSubY, and StatusY is passed as the selected entry.
				string[] menus={GameForm.TextFile[1560],GameForm.TextFile[1561],GameForm.TextFile[1562],GameForm.TextFile[1563]};
				DrawMenu(g,menus,84,25+GameForm.MenuSubY*25,GameForm.StatusY,75);
			}
		}




	}

}
