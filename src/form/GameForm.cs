/*
 * Runs the main game form. Update polls keys and calls MainProcess each frame, which advances the
 * office clock and, whenever a week ends, runs sales, money, orders and calendar events before
 * moving office people and development work. Draw calls _draw, which paints the scene chosen by
 * MainMode: 3 and 4 are full-screen event scenes, and 0 is the office, copied from an Offscreen
 * that RenderOffice redraws, with a header, message stack and bottom info bar. Nearly all state is
 * static and shared, so AddEvent only queues work and mode changes are detected against values
 * saved at the end of _draw. Saving and loading share one field order through SaveIO.
 */
using System;
using System.Globalization;
using System.IO;
using java.lang;
using bririlin.unity.form;
using bririlin.unity.graphics;
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.util;
using surface;
using main;
using Graphics = bririlin.unity.ui.Graphics;
namespace form {
	public partial class GameForm : MyFormBase {
		/// <summary>
		/// Paints one frame. Until Init sets GameStart to 1, nothing happens beyond the black
		/// clear. Every scene centres a 240x240 layout by moving the origin, so most coordinates
		/// below are layout coordinates. Several counters advance here rather than in MainProcess
		/// (FormTime, DexPanelTime, HardHappyouOpen, DexSaikoTime, the visitor bubble timers and
		/// ParaTime), so those animations run at the drawing rate. At the end, MainMode and
		/// ModeForm are stored so the next frame can tell when either changed.
		/// </summary>
		public void _draw(Graphics g) {
			string s = "";
			// VIEW_W and VIEW_H take the game size each frame. The office Offscreen is later drawn
			// to exactly this size from a source of the same size, so it is copied 1:1.
			VIEW_W = GetGameWidth();
			VIEW_H = GetGameHeight();
			SmartBeginPaint(g);
			if (GameStart == 1) {
				g.SetFont(font);
				g.SetClip(0, 0, DisplayX, DisplayY);
				g.ClearClip();
				// Centres the 240x240 layout: a 320x480 view gives an origin of (40, 120).
				g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);
				// MainMode 3 scene: a black backdrop with the event picture, a title line, an
				// optional candidate panel driven by DexPanelMode, and an announcement memo with
				// an opening hardware panel.
				if (MainMode == 3) {
					g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
					FillRect(g, 0, 0, 240, 240);
					DrawImage(g, imgEvent, 0, 35, 0, 0, 240, 170);
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					// DexIndex 0 puts the maker of hardware HardIndex into the title text. Any
					// other value puts in the year, counted as TimeDay / 48 + 1, so TimeDay 100
					// shows year 3.
					if (DexIndex == 0) {
						DrawString(g, StringUtil.Replace(TextFile[1461], MakerName(HardMaker[HardIndex])), 120, 24, -1);
					} else {
						DrawString(g, StringUtil.Replace(TextFile[1462], "" + (TimeDay / 48 + 1)), 120, 24, -1);
					}
					// FormTime counts drawn frames of this scene and drives the memo fade and the
					// blinking arrow below.
					FormTime++;
					int alpha = 0;
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					// From DexPanelMode 1, the label TextFile[1350 + DexTaisyoMode] is shown with
					// one icon on each side, placed from the label's measured width so they hug
					// it. iy picks the icon column: 0 for DexTaisyoMode 4, 2 for mode 2 and 1
					// otherwise.
					if (DexPanelMode >= 1) {
						int iy = 1;
						if (DexTaisyoMode == 4) {
							iy = 0;
						} else if (DexTaisyoMode == 2) {
							iy = 2;
						}
						DrawImage(g, imgMain2, 120 - font.StringWidth(TextFile[1350 + DexTaisyoMode]) / 2 - 22, 58, 0 + 16 * iy, 176, 16, 17);
						DrawImage(g, imgMain2, 120 + font.StringWidth(TextFile[1350 + DexTaisyoMode]) / 2 + 6, 58, 0 + 16 * iy, 176, 16, 17);
						DrawString(g, TextFile[1350 + DexTaisyoMode], 120, 74, -1);
					}
					if (DexPanelMode == 2) {
						// Mode 2 is a roulette: every fourth frame a new random candidate from the
						// first TaisyoCorpMax names is shown.
						if (FormTime % 4 == 0) {
							DexRndIndex = Rndm(TaisyoCorpMax);
						}
						DrawString(g, StringUtil.Replace(TextFile[71], TaisyoCorpName[DexRndIndex]), 120, 94, -1);
					}
					if (DexPanelMode >= 3) {
						// From mode 3 the result fades in at 20 levels per frame and reaches full
						// white on the 13th frame (13 * 20 = 260, capped to 255).
						DexPanelTime++;
						alpha = DexPanelTime * 20;
						if (alpha > 255) {
							alpha = 255;
						}
						g.SetColor(Graphics.GetColorOfRGB(alpha, alpha, alpha));
						// A non-negative DexZyusyoGame entry is one of the company's own games and
						// is shown with KaishaName. A negative entry holds a candidate index as
						// -(index + 1), so -3 selects TaisyoCorpName[2] and TaisyoCorpMaker[2].
						if (DexZyusyoGame[DexTaisyoMode] >= 0) {
							DrawString(g, StringUtil.Replace(TextFile[71], GameTitle[DexZyusyoGame[DexTaisyoMode]]), 120, 94, -1);
							DrawString(g, KaishaName, 120, 114, -1);
						} else {
							int k = -DexZyusyoGame[DexTaisyoMode] - 1;
							DrawString(g, StringUtil.Replace(TextFile[71], TaisyoCorpName[k]), 120, 94, -1);
							DrawString(g, TaisyoCorpMaker[k], 120, 114, -1);
						}
					}
					// The memo fades in at 26 levels per frame and is fully white from FormTime
					// 10.
					alpha = FormTime * 26;
					if (alpha > 255) {
						alpha = 255;
					}
					g.SetColor(Graphics.GetColorOfRGB(alpha, alpha, alpha));
					// The memo may hold line breaks written as <br>. A single line sits at y 228;
					// several lines start at 221 and step down 15 pixels each.
					string[] line = StringUtil.Split(HardHappyouMemo, "<br>");
					if (line.Length == 1) {
						DrawString(g, HardHappyouMemo, 120, 228, -1);
					} else {
						for (int i = 0; i < line.Length; i++) {
							DrawString(g, line[i], 120, 221 + i * 15, -1);
						}
					}
					// Once HardHappyouOpen is above 0 it counts up every frame. step stops at 14
					// and blends the panel colour from (30,30,30) to (255,246,241), since 30 + 225
					// = 255, 30 + 216 = 246 and 30 + 211 = 241. After the count passes 11, the
					// hardware image is loaded if missing and drawn inside the panel.
					if (HardHappyouOpen > 0) {
						HardHappyouOpen++;
						int step = HardHappyouOpen;
						if (step > 14) {
							step = 14;
						}
						g.SetColor(Graphics.GetColorOfRGB(30 + 225 * step / 14, 30 + 216 * step / 14, 30 + 211 * step / 14));
						FillRect(g, 53, 44, 133, 86);
						if (HardHappyouOpen > 11) {
							SetImage_Hardware(imgHard[HardGraph[HardIndex]], HardGraph[HardIndex]);
							DrawImage(g, imgHard[HardGraph[HardIndex]], 79, 55, 0, 0, 80, 64);
						}
					}
					// The hand sprite switches to its second pose exactly when the opening count
					// is 6, and HardHappyouHand keeps it there afterwards.
					if (HardHappyouOpen == 6) {
						HardHappyouHand = 1;
					}
					if (HardHappyouHand == 1) {
						DrawImage(g, imgEvent, 158, 112, 17, 170, 26, 24);
					} else {
						DrawImage(g, imgEvent, 167, 112, 0, 170, 17, 24);
					}
					// The prompt arrow appears from FormTime 7 and then blinks 8 frames on, 8
					// frames off.
					if (FormTime >= 7 && (FormTime - 7) / 8 % 2 == 0) {
						DrawImage(g, imgMain, 224, 230, 60, 4, 6, 3);
					}
					// The origin goes back to 0 so touch area 4 is registered in screen
					// coordinates: x 0 to 240 and the whole view height.
					g.SetOrigin(0, 0);
					GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
				}
				// MainMode 4 scene: the game show, drawn from the state DexProcess advances, with
				// the year in the title as in mode 3.
				if (MainMode == 4) {
					g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
					FillRect(g, 0, 0, 240, 240);
					DrawImage(g, imgEvent, 0, 35, 0, 0, 240, 170);
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					DrawString(g, StringUtil.Replace(TextFile[1463], "" + (TimeDay / 48 + 1)), 120, 24, -1);
					// While DexSaikoTime is between 1 and 60 it counts up here and the record
					// notice blinks 10 frames on, 10 off. Otherwise, including once it passes 60,
					// the company line is shown instead.
					if (DexSaikoTime > 0 && DexSaikoTime <= 60) {
						DexSaikoTime++;
						if (DexSaikoTime / 10 % 2 == 0) {
							DrawString(g, TextFile[1862], 16, 228);
						}
					} else {
						DrawString(g, StringUtil.Replace(TextFile[1051], KaishaName), 16, 228);
					}
					// Visitor total GameDexHuman, right-aligned at x 224.
					DrawString(g, StringUtil.Replace(TextFile[1052], UNI("", GameDexHuman)), 224, 228, 1);
					// The booth is dressed according to DexIndex: any value from 1 draws the
					// centre prop, and exactly 2, 3 or 4 each add their own set of staff or props.
					// Staff frames toggle between 4 and 5, or 8 and 9, every 6 KeyAnimeT ticks.
					if (DexIndex >= 1) {
						DrawImage(g, imgEvent, 112, 136, 148, 196, 16, 31);
					}
					if (DexIndex == 2) {
						DrawHuman(g, 82, 136, 40, 23, 4 + KeyAnimeT / 6 % 2);
						DrawHuman(g, 142, 136, 40, 23, 8 + KeyAnimeT / 6 % 2);
					}
					if (DexIndex == 3) {
						DrawImage(g, imgEvent, 82, 137, 132, 196, 16, 31);
						DrawImage(g, imgEvent, 142, 137, 164, 196, 16, 31);
					}
					if (DexIndex == 4) {
						DrawHuman(g, 76, 136, 40, 23, 4 + KeyAnimeT / 6 % 2);
						DrawImage(g, imgEvent, 94, 137, 132, 196, 16, 31);
						DrawImage(g, imgEvent, 130, 137, 164, 196, 16, 31);
						DrawHuman(g, 148, 136, 32, 20, 8 + KeyAnimeT / 6 % 2);
					}
					// From GameDexTime 20, five small sprites cycle through three frames, one step
					// every 20 frames, by moving the source x: 189 + (GameDexTime / 20 % 3) * 15
					// gives 189, 204 or 219.
					if (GameDexTime >= 20) {
						DrawImage(g, imgEvent, 15, 143, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);
						DrawImage(g, imgEvent, 45, 143, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);
						DrawImage(g, imgEvent, 176, 143, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);
						DrawImage(g, imgEvent, 206, 143, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);
						DrawImage(g, imgEvent, 236, 143, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);
					}
					// Visitors are drawn in order of foot y so lower ones overlap higher ones. The
					// insertion sort covers only the first HumanDexMax entries and ends each inner
					// pass at the first pair already in order, so equal y keeps index order.
					int[] sortIndex = new int[HumanDexX.Length];
					for (int i = 0; i < HumanDexMax; i++) {
						sortIndex[i] = i;
					}
					for (int i = 0; i < HumanDexMax; i++) {
						for (int j = i; j > 0; j--) {
							if (HumanDexY[sortIndex[j]] < HumanDexY[sortIndex[j - 1]]) {
								int tmp = sortIndex[j - 1];
								sortIndex[j - 1] = sortIndex[j];
								sortIndex[j] = tmp;
							} else {
								break;
							}
						}
					}
					for (int i = 0; i < HumanDexMax; i++) {
						// Visitor positions are kept in tenths of a pixel at the feet. Dividing by
						// 10 and subtracting 8 and 30 gives the top-left of the 16x32 sprite, so
						// (1050, 1820) draws at (97, 152).
						int x = HumanDexX[sortIndex[i]] / 10 - 8;
						int y = HumanDexY[sortIndex[i]] / 10 - 30;
						DrawHuman(g, x, y, HumanDexFaceG[sortIndex[i]], HumanDexBodyG[sortIndex[i]], HumanDexAnime[sortIndex[i]]);
						int fuki = HumanDexFukiIndex[sortIndex[i]];
						// A bubble shows while its timer is positive, and the timer goes down
						// here, once per drawn frame. It is built from four pieces: the left and
						// right halves of a frame fw = FukiWX + 24 wide, the text strip from
						// imgFukidasi, and a tail. For FukiWX 60, fw is 84 with halves 43 and 42
						// wide. HumanDexSpot % 2 * 15 shifts the bubble vertically by a
						// spot-dependent amount.
						if (fuki >= 0 && HumanDexFukiTime[sortIndex[i]] > 0) {
							HumanDexFukiTime[sortIndex[i]]--;
							DrawImage(g, imgMain, x + 10 - (FukiWX[fuki] + 24) / 2, y - 1 - 21 - HumanDexSpot[sortIndex[i]] % 2 * 15, 0, 195, (FukiWX[fuki] + 24) / 2 + 1, 18);
							DrawImage(g, imgMain, x + 10 - (FukiWX[fuki] + 24) / 2 + (FukiWX[fuki] + 24) - (FukiWX[fuki] + 24) / 2, y - 1 - 21 - HumanDexSpot[sortIndex[i]] % 2 * 15, 72 - (FukiWX[fuki] + 24) / 2, 195, (FukiWX[fuki] + 24) / 2, 18);
							DrawImage(g, imgFukidasi, x + 10 - (FukiWX[fuki] + 24) / 2 + 12, y - 1 - 21 + 4 - HumanDexSpot[sortIndex[i]] % 2 * 15, FukiCX[fuki], FukiCY[fuki], FukiWX[fuki], 10);
							DrawImage(g, imgMain, x + 10 - 2, y - 1 - 21 + 16 - HumanDexSpot[sortIndex[i]] % 2 * 15, 95, 0, 5, 4);
						}
					}
					// Fixed stage end pieces at both edges of the layout.
					DrawImage(g, imgEvent, 0, 189, 0, 196, 68, 16);
					DrawImage(g, imgEvent, 172, 189, 0, 196, 68, 16);
					// The banner slides in from x 210 by 3 pixels per GameDexTime frame and stays
					// at x 30 from frame 60 on.
					int dx = 210 - GameDexTime * 3;
					if (dx < 30) {
						dx = 30;
					}
					DrawImage(g, imgEvent, dx, 69, 0, 170, 188, 26);
					g.SetOrigin(0, 0);
					GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
				} else if (MainMode == 0) {
					// The office touch area is registered only when no form or menu is open and
					// GameForm is the top form.
					if (MainMode == 0 && ModeForm == 0 && ModeMenu == 0 && FormManager.GetInstance().GetTopForm() == this) {
						GameView.AddTouch(g, 4, 0, -50, 240, view_.GetGameHeight(), 22);
					}
					// Layout origin for the office. Each later test overrides the earlier ones,
					// and OfficeOffsetY repeats the same rules to line up the Offscreen, so both
					// must change together. Example: pad mode 0 and a 480-high view match the last
					// rule, giving y = (480 - 240) / 2 - 45 = 75.
					g.SetOrigin((view_.GetGameWidth() - 240) / 2, (GetGameHeight() - 240) / 2 - VIEW_Y);
					if (GamePad.GetInstance().GetMode() == 0 || GetGameHeight() <= 240 + 10) {
						g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2 - 50);
					}
					if (GetGameHeight() <= 240 + 10 && GamePad.GetInstance().GetMode() != 0) {
						g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2 - 50 - 6);
					}
					if (GetGameHeight() >= 350 && GamePad.GetInstance().GetMode() != 0) {
						g.SetOrigin((view_.GetGameWidth() - 240) / 2, (GetGameHeight() - 240) / 2 - 36 + VIEW_Y + 11);
					}
					if (GetGameHeight() >= 280 && GamePad.GetInstance().GetMode() == 0) {
						g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2 - 56 + 11);
					}
					// If MainMode changed since the last frame, ModeFormZenkai is forced to -1 so
					// the ModeForm check below also sees a change and clears RefreshEvent.
					if (MainModeZenkai != MainMode) {
						ModeFormZenkai = -1;
					}
					// EventCall[3] above 0 is the blackout state: the area is filled dark grey and
					// no floor is drawn. Debug flag 3 hides the floor otherwise.
					if (EventCall[3] > 0) {
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						FillRect(g, 0, -30, 240, view_.GetGameHeight() + 100);
					} else if (!MyConfig.DEBUG || !MyConfig.debugFlag_[3]) {
						g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
						// The floor top sits at viewWidth - 41 - 240, for example 39 for a
						// 320-wide view. RenderOffice draws its floor 70 pixels higher inside the
						// Offscreen, which is placed at y 70, so both floors land on the same
						// screen rows.
						DrawImage(g, imgFloorMain, 0, view_.GetGameWidth() - 41 - 240, 0, 0, 240, imgFloorMain.GetHeight());
					}
					// The Offscreen painted by RenderOffice is placed 70 pixels below the layout
					// origin.
					g.DrawScaledImage(offGameScreen_.Image, 0, 70, VIEW_W, VIEW_H, 0, 0, GetGameWidth(), GetGameHeight());
					// The header keeps only the horizontal centring, with y measured from the top
					// of the view.
					g.SetOrigin((view_.GetGameWidth() - 240) / 2, 0);
					if (!MyConfig.DEBUG || !MyConfig.debugFlag_[4]) {
						// len shifts the digit sprites by the text width of KaishaData scaled by
						// 9/6; for example, a width of 18 gives 27.
						int len = font.StringWidth(KaishaData + "") / 6 * 9;
						// The shared animation tables in main.Anim are created once and cleared
						// every frame by Init. TJump is a 9-step jump curve, TTop holds vertical
						// offsets for the ones and tens digit of each value, and TPururu holds a
						// shake offset per icon. Index 6 belongs to KaishaData; indexes 0 to 4 are
						// read later by the info bar for KikakuPara.
						if (main.Anim.TJump == null) {
							main.Anim.TJump = new int[] { 2, 3, 3, 3, 2, 1, 0, 0, 0 };
						}
						if (main.Anim.TTop == null) {
							main.Anim.TTop = new int[7][];
							for (int i = 0; i < 7; i++) {
								main.Anim.TTop[i] = new int[2];
								for (int j = 0; j < 2; j++) {
									main.Anim.TTop[i][j] = 0;
								}
							}
						} else {
							main.Anim.Init(main.Anim.TTop);
						}
						if (main.Anim.TPururu == null) {
							main.Anim.TPururu = new int[7];
						} else {
							main.Anim.Init(main.Anim.TPururu);
						}
						// Animations advance only while no form or menu is open; otherwise every
						// offset stays at the cleared 0.
						if (ModeForm == 0 && ModeMenu == 0) {
							for (int i = 0; i < 7; i++) {
								main.Anim.TTop[i][0] = 0;
								main.Anim.TTop[i][1] = 0;
								// ParaTime[i][0] is the frame of the ones-digit jump, and its
								// offset is minus TJump[t - 1], so frames 1 to 9 lift the digit by
								// 2,3,3,3,2,1,0,0,0 pixels. At frame 3 the tens digit starts its
								// own jump, which gives a ripple. Each counter returns to 0 after
								// frame 9. BallArrive starts a jump by setting ParaTime[p][0] to
								// 1.
								if (ParaTime[i][0] > 0) {
									main.Anim.TTop[i][0] = -main.Anim.TJump[ParaTime[i][0] - 1];
									ParaTime[i][0]++;
									if (ParaTime[i][0] == 3) {
										ParaTime[i][1] = 1;
									}
									if (ParaTime[i][0] > 9) {
										ParaTime[i][0] = 0;
									}
								}
								if (ParaTime[i][1] > 0) {
									main.Anim.TTop[i][1] = -main.Anim.TJump[ParaTime[i][1] - 1];
									ParaTime[i][1]++;
									if (ParaTime[i][1] > 9) {
										ParaTime[i][1] = 0;
									}
								}
								// A parameter with ParaHonou set shakes on a 5-tick cycle of -1,
								// -2, -2, -1, 0 pixels. WeekProcess clears every flag each week.
								if (ParaHonou[i] == 1) {
									if (KeyAnimeT % 5 == 0) {
										main.Anim.TPururu[i] = -1;
									}
									if (KeyAnimeT % 5 == 1) {
										main.Anim.TPururu[i] = -2;
									}
									if (KeyAnimeT % 5 == 2) {
										main.Anim.TPururu[i] = -2;
									}
									if (KeyAnimeT % 5 == 3) {
										main.Anim.TPururu[i] = -1;
									}
									if (KeyAnimeT % 5 == 4) {
										main.Anim.TPururu[i] = 0;
									}
								}
							}
						}
						// KaishaData is drawn as an icon plus up to three digit sprites. Each
						// sprite is 10x11 from row 139, with digit d at source x d * 10, and they
						// are placed right to left 9 pixels apart; the hundreds digit has no jump
						// offset. DebugDrawMax counts the sprites drawn.
						DrawImage(g, imgMain, 2, 24 + main.Anim.TPururu[6], 132, 129, 18, 18);
						DebugDrawMax++;
						DrawImage(g, imgMain, 15 + len, 28 + main.Anim.TTop[6][0], KaishaData % 10 * 10, 139, 10, 11);
						DebugDrawMax++;
						if (KaishaData >= 10) {
							DrawImage(g, imgMain, 6 + len, 28 + main.Anim.TTop[6][1], KaishaData / 10 % 10 * 10, 139, 10, 11);
							DebugDrawMax++;
						}
						if (KaishaData >= 100) {
							DrawImage(g, imgMain, -3 + len, 28, KaishaData / 100 % 10 * 10, 139, 10, 11);
							DebugDrawMax++;
						}
					}
					// Messages are clipped below the header. Slots are packed from 0, so the loop
					// ends at the first empty or expired slot. While slot 0 is new it slides down:
					// ty = 38 - (16 - MessageTime[0]), so time 4 gives 26. Every row below moves
					// with it, 17 pixels apart.
					g.SetClip(0, 26, 240, 214);
					int ty = 38;
					for (int i = 0; i < MessageTime.Length; i++) {
						if (MessageTime[i] > 0 && MessageMaxTime[i] - MessageTime[i] > 0) {
							if (i == 0 && MessageTime[i] < 16) {
								ty = 38 - (16 - MessageTime[i]);
							}
							int add = 0;
							// An icon adds 18 pixels to the box width.
							if (MessageGraph[i] >= 0) {
								add = 18;
							}
							// With ModeNoAlpha 0 the box is blended at alpha 180 over the scene,
							// and the render mode is then restored; otherwise it is opaque white.
							// The box ends at x 236 and is text width + icon + 8 wide.
							if (ModeNoAlpha == 0) {
								int alpha = 180;
								g.SetColor(Graphics.GetColorOfRGB(241, 238, 230));
								g.SetRenderMode(1, alpha, 255 - alpha);
								g.FillRect(236 - (font.StringWidth(MessageText[i]) + add + 8), ty + 17 * i - 14, font.StringWidth(MessageText[i]) + add + 8, 16);
								g.SetRenderMode(0, 255, 0);
							} else {
								g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
								FillRect(g, 236 - (font.StringWidth(MessageText[i]) + add + 8), ty + 17 * i - 14, font.StringWidth(MessageText[i]) + add + 8, 16);
							}
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							DrawString(g, MessageText[i], 240 + add - (font.StringWidth(MessageText[i]) + add + 8), ty + 17 * i);
							// MessageGraph 1 and 2 select icons at source x 70 and 84. Other
							// non-negative values reserve the space but draw no icon.
							if (MessageGraph[i] == 1 || MessageGraph[i] == 2) {
								DrawImage(g, imgMain, 240 - (font.StringWidth(MessageText[i]) + add + 8), ty + 17 * i - 12, 70 + 14 * (MessageGraph[i] - 1), 69, 14, 14);
							}
						} else {
							break;
						}
					}
					g.SetClip(0, 0, GetGameWidth(), view_.GetGameHeight());
					// RefreshEvent caches values the header and info bar last drew (TimeDay, clock
					// tick, Shikin, info position). A ModeForm change resets all eight entries to
					// -1.
					if (ModeFormZenkai != ModeForm) {
						for (int i = 0; i < 8; i++) {
							RefreshEvent[i] = -1;
						}
					}
					if (!MyConfig.DEBUG || !MyConfig.debugFlag_[5]) {
						g.SetOrigin(0, 0);
						g.SetColor(Graphics.GetColorOfRGB(51, 26, 89));
						int yoko = 0;
						g.ClearClip();
						// The date is passed as year, month and week separated by tabs for
						// TextFile[1053] to place. TimeDay 57 gives year 57/48 + 1 = 2, month 57/4
						// - 12 + 1 = 3 and week 57 % 4 + 1 = 2.
						s = (TimeDay / 48 + 1) + "\t" + (TimeDay / 4 - TimeDay / 48 * 12 + 1) + "\t" + (TimeDay % 4 + 1);
						s = StringUtil.Replace(TextFile[1053], s);
						DrawImage(g, imgInterface, 0, 0 - yoko, 0, 0, 120, VIEW_Y);
						DrawString(g, s, 8, 17 - yoko);
						RefreshEvent[3] = TimeDay;
						DrawImage(g, imgInterface, font.StringWidth(s) + 12, 0 - yoko, font.StringWidth(s) + 12, 0, 2, VIEW_Y);
						// The clock tick is a 2x2 dot that moves down one pixel per tenth of the
						// week: TimeDayWidth 600 and TimeHour 300 give 5. TimeDayWidth has to be
						// at least 10 for the divisor to be non-zero.
						int tick = TimeHour / (TimeDayWidth / 10);
						FillRect(g, font.StringWidth(s) + 12, 6 + tick - yoko, 2, 2);
						RefreshEvent[2] = TimeHour / (TimeDayWidth / 10);
						g.SetColor(Graphics.GetColorOfRGB(51, 26, 89));
						RefreshEvent[0] = Shikin;
						// Shikin is formatted by YEN with its unit and right-aligned at x 232.
						s = YEN("万円", Shikin) + "";
						DrawImage(g, imgInterface, 120, 0 - yoko, 120, 0, 120, VIEW_Y);
						DrawString(g, s, 232, 17, 1);
					} else {
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						g.FillRect(0, 0, 240, 22);
					}
					if (!MyConfig.DEBUG || !MyConfig.debugFlag_[6]) {
						int yoko = 0;
						// The bottom bar's origin is set so layout rows 199 to 240 line up with
						// the bottom of the view. Touch id 14 covers the bar and accepts vertical
						// drags for scrolling.
						g.SetOrigin((view_.GetGameWidth() - 240) / 2, view_.GetGameHeight() - 240);
						g.ClearClip();
						GameView.AddTouch(g, 14, 0, 199, 240, 41, 0, bririlin.unity.surface.TouchOption.Drag(0, 10, 4));
						DrawImage(g, imgInterface, 0, 199, 0, 22, 240, 42);
						g.SetClip(0, 202, 238, 36);
						// InfoMax is at least 1 whenever SetInfoList has run, since the money
						// panel is always entry 0. ni is the item to draw and t the slide frame.
						// While InfoLock is 1 and a project runs, the bar is pinned to item 1 with
						// no slide; the lock drops once the project ends.
						if (InfoMax > 0) {
							int ni = InfoIndex;
							int t = InfoTime;
							if (InfoLock == 1) {
								if (KikakuSigotoNow > 0) {
									ni = 1;
									t = 0;
								} else {
									InfoLock = 0;
								}
							} else {
								t = InfoTime;
							}
							int y_dif = 0;
							// InfoTime counts down in MainProcess, and y_dif eases the slide: t
							// from 6 down to 1 gives 32, 24, 18, 8, 3 and 1 pixels. The table has
							// entries only up to t = 6.
							if (t > 0) {
								int[] y_dif_buff = { 0, 1, 3, 8, 18, 24, 32 };
								y_dif = y_dif_buff[t];
							}
							// A first touch on the bar that is not a scroll drag shows the pressed
							// bar image; otherwise only the right-hand strip is redrawn.
							if (touchPanel_.CheckFirstTouch(14) && !bottomBarScrollMode_) {
								DrawImage(g, imgInterface, 0, 199, 0, 63, 240, 41);
							} else {
								DrawImage(g, imgInterface, 233, 199, 233, 22, 7, 41);
							}
							// The scroll thumb shows one visible item out of InfoMax at position
							// ni, and is highlighted while the bar is being dragged.
							DrawScrollBarY(g, 233, 207, 26, 1, ni, InfoMax, touchPanel_.CheckFirstTouch(14) && bottomBarScrollMode_);
							DrawImage(g, imgMain, 233, 203, 54, 0, 6, 3);
							DrawImage(g, imgMain, 233, 234, 60, 0, 6, 3);
							// RefreshEvent[4] stores ni + InfoMax, so a change in either alters
							// the cached value.
							RefreshEvent[4] = ni + InfoMax;
							// k = 0 always draws; k = 1 draws only during a slide. For InfoKeyFlag
							// 1, k = 1 is the selected InfoIndex sliding down into y 205 from
							// above, while k = 0, InfoIndex + 1, moves below the clip. For flag 3
							// the selected item rises from below while InfoIndex - 1 leaves above.
							// Both wrap modulo InfoMax, so with 3 items and InfoIndex 0, flag 3
							// shows item 2 leaving.
							for (int k = 0; k < 2; k++) {
								if (k == 0 || k > 0 && t > 0) {
									if (t > 0) {
										if (InfoKeyFlag == 1) {
											ni = (InfoIndex + 1 - k + InfoMax) % InfoMax;
										} else if (InfoKeyFlag == 3) {
											ni = (InfoIndex - 1 + k + InfoMax) % InfoMax;
										}
									}
									// An out-of-range position falls back to the first item and
									// resets the selection.
									if (ni >= InfoMax) {
										InfoIndex = 0;
										ni = 0;
									}
									int oi = 0;
									if (t == 0) {
										oi = 205;
									} else if (InfoKeyFlag == 1) {
										oi = 205 + 36 - k * 36 - y_dif;
									} else if (InfoKeyFlag == 3) {
										oi = 169 + k * 36 + y_dif;
									}
									// InfoMode 2, the money panel. urisyoku is income minus
									// expense over every SyusiList category in the current period,
									// shown red when negative, next to the copies shipped this
									// period. The right half shows the running project.
									if (InfoMode[ni] == 2) {
										int urisyoku = 0;
										for (int i = 0; i < SyusiList.Length; i++) {
											urisyoku += SyusiList[i][0][0];
											urisyoku -= SyusiList[i][1][0];
										}
										g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
										DrawString(g, TextFile[1072], 8, oi + 12 + yoko);
										DrawString(g, TextFile[1073], 8, oi + 12 + 17 + yoko);
										if (urisyoku >= 0) {
											g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
										} else {
											g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
										}
										DrawString(g, YEN("万", urisyoku), 134, oi + 12 + 17 + yoko, 1);
										g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
										if (Language.Japanese()) {
											DrawString(g, UNI("本", SyukkaList[0]), 134, oi + 12 + yoko, 1);
										} else {
											DrawString(g, UNI("本", SyukkaList[0]), 134, oi + 12 + yoko, 1);
										}
										g.SetColor(Graphics.GetColorOfRGB(191, 203, 218));
										FillRect(g, 140, oi, 1, 17 + 14);
										if (KikakuSigotoNow == 0) {
											g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
											DrawString(g, TextFile[1861], 152, oi + 12 + 8 + yoko);
										}
										if (KikakuSigotoNow > 0) {
											if (KikakuMode <= 2) {
												g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
												if (KikakuSeries == -1) {
													if (Language.Japanese()) {
														DrawString(g, TextFile[1859], 146, oi + 12 + yoko);
													} else {
														DrawString(g, TextFile[1859], 141, oi + 12 + yoko);
													}
												} else {
													if (Language.Japanese()) {
														DrawString(g, TextFile[1860], 146, oi + 12 + yoko);
													} else {
														DrawString(g, TextFile[1860], 141, oi + 12 + yoko);
													}
												}
												if (KikakuMode == 0) {
													// KikakuMode 0 shows work done as a percentage:
													// KikakuSigotoNow 1200 of 3000 gives 40, and the
													// 52-pixel bar is filled to (52 - 2) * 40 / 100 = 20
													// pixels.
													int p = KikakuSigotoNow * 100 / KikakuSigotoMax;
													g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
													if (Language.Japanese()) {
														DrawString(g, p + "%", 230, oi + 12 + yoko, 1);
													} else {
														DrawString(g, p + "%", 234, oi + 12 + yoko, 1);
													}
													int inW = 52;
													DrawImage(g, imgMain, 149, oi + 17 + 3, 134, 148, 52, 8);
													DrawImage(g, imgMain, 150, oi + 17 + 3, 135, 156, (inW - 2) * p / 100, 8);
												} else {
													g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
													DrawString(g, TextFile[1075], 173, oi + 12 + 17 + yoko);
													DrawString(g, "" + KikakuPara[4], 227, oi + 12 + 17, 1 + yoko);
												}
											} else if (KikakuMode == 5) {
												g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
												if (Language.Japanese()) {
													DrawString(g, TextFile[1076], 146, oi + 12 + yoko);
												} else {
													DrawString(g, TextFile[1076], 141, oi + 12 + yoko);
												}
												g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
												if (Language.Japanese()) {
													DrawString(g, StringUtil.Replace(TextFile[1054], ZyuchuSimekiri[KikakuZyuchu] + ""), 230, oi + 12, 1 + yoko);
												} else {
													DrawString(g, StringUtil.Replace(TextFile[1054], ZyuchuSimekiri[KikakuZyuchu] + ""), 233, oi + 12, 1 + yoko);
												}
												// Order progress counts only the parameters the
												// order requires. Goals 40, 20, 0, 10 with values
												// 20, 20, 5, 0 give now 40 and max 70, so 57
												// percent; parameter 2 is skipped because its goal
												// is 0.
												int max = 0;
												int now = 0;
												for (int i = 0; i < 4; i++) {
													if (ZyuchuPara[KikakuZyuchu][i] > 0) {
														max += ZyuchuPara[KikakuZyuchu][i];
														now += KikakuPara[i];
													}
												}
												int p = now * 100 / max;
												g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
												DrawString(g, p + "%", 158, oi + 12 + 17, -1 + yoko);
												int inW = 52;
												DrawImage(g, imgMain, 178, oi + 17 + 2, 134, 148, 52, 8);
												DrawImage(g, imgMain, 179, oi + 17 + 2, 135, 156, (inW - 2) * p / 100, 8);
											} else if (KikakuMode == 7 || KikakuMode == 8) {
												g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
												if (KikakuMode == 7) {
													DrawString(g, TextFile[1857], 146, oi + 12 + yoko);
												} else {
													DrawString(g, TextFile[1858], 146, oi + 12 + yoko);
												}
												// Hardware development uses the same sum against
												// KikakuNewHardPara. Stage 1 (mode 7) has goals only
												// on parameters 0 and 1, and stage 2 (mode 8) only
												// on 2 and 3.
												int max = 0;
												int now = 0;
												for (int i = 0; i < 4; i++) {
													if (KikakuNewHardPara[i] > 0) {
														max += KikakuNewHardPara[i];
														now += KikakuPara[i];
													}
												}
												int p = now * 100 / max;
												g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
												DrawString(g, p + "%", 158, oi + 12 + 17 + yoko, -1);
												int inW = 52;
												DrawImage(g, imgMain, 178, oi + 17 + 2, 134, 148, 52, 8);
												DrawImage(g, imgMain, 179, oi + 17 + 2, 135, 156, (inW - 2) * p / 100, 8);
											}
										}
									} else if (InfoMode[ni] == 0) {
										if (KikakuMode <= 2) {
											if (KikakuMode == 1) {
												g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
												DrawImage(g, imgMain, 4, oi + 12 + 6, 40, 180, 41, 11);
											} else {
												int p = KikakuSigotoNow * 100 / KikakuSigotoMax;
												if (p >= 100) {
													DrawImage(g, imgMain, 8, oi + 17 + 1, 112, 139, 20, 11);
												} else {
													DrawImage(g, imgMain, 18, oi + 17 + 1, 0 + 10 * (p % 10), 139, 10, 11);
													if (p >= 10) {
														DrawImage(g, imgMain, 8, oi + 17 + 1, 0 + 10 * (p / 10 % 10), 139, 10, 11);
													}
												}
												DrawImage(g, imgMain, 28, oi + 17 + 1, 101, 139, 11, 11);
											}
											g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
											if (KikakuSeries == -1) {
												DrawString(g, TextFile[1078], 11, oi + 12 + 1 + yoko);
											} else {
												if (Language.Japanese()) {
													DrawString(g, TextFile[1079], 11, oi + 12 + 1 + yoko);
												} else {
													DrawString(g, TextFile[1079], 25, oi + 12 + 1 + yoko, -1);
												}
											}
											g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
											DrawString(g, TextFile[1080], 52, oi + 12 + 17 + yoko);
											DrawString(g, TextFile[1081], 118, oi + 12 + 17 + yoko);
											g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
											DrawString(g, KikakuPara[5] + "", 106, oi + 12 + 17 + yoko, 1);
											DrawString(g, KikakuPara[6] + "", 172, oi + 12 + 17 + yoko, 1);
											// Parameters 0 to 3 share one row. Each is an icon
											// with the TPururu shake and up to three digits with
											// the TTop jumps set up in the header. Parameter 4
											// sits on the second row and uses the digit set at
											// source row 150.
											for (int i = 0; i < 4; i++) {
												DrawImage(g, imgMain, 48 + 47 * i, oi - 2 + main.Anim.TPururu[i], 132 + 18 * i, 111, 18, 18);
												DrawImage(g, imgMain, 52 + 46 * i + 30, oi + 3 + main.Anim.TTop[i][0], KikakuPara[i] % 10 * 10, 139, 10, 11);
												if (KikakuPara[i] >= 10) {
													DrawImage(g, imgMain, 52 + 46 * i + 30 - 9, oi + 3 + main.Anim.TTop[i][1], KikakuPara[i] / 10 % 10 * 10, 139, 10, 11);
												}
												if (KikakuPara[i] >= 100) {
													DrawImage(g, imgMain, 52 + 46 * i + 30 - 18, oi + 3, KikakuPara[i] / 100 % 10 * 10, 139, 10, 11);
												}
											}
											int idx = 4;
											DrawImage(g, imgMain, 174 + 16, oi - 2 + 17 + main.Anim.TPururu[idx], 132 + 18 * idx, 111, 18, 18);
											DrawImage(g, imgMain, 174 + 16 + 30, oi + 3 + 17 - 1 + main.Anim.TTop[idx][0], KikakuPara[idx] % 10 * 10, 150, 10, 11);
											if (KikakuPara[idx] >= 10) {
												DrawImage(g, imgMain, 174 + 16 + 30 - 9, oi + 3 + 17 - 1 + main.Anim.TTop[idx][1], KikakuPara[idx] / 10 % 10 * 10, 150, 10, 11);
											}
											if (KikakuPara[idx] >= 100) {
												DrawImage(g, imgMain, 174 + 16 + 30 - 18, oi + 3 + 17 - 1, KikakuPara[idx] / 100 % 10 * 10, 150, 10, 11);
											}
										} else if (KikakuMode == 5) {
											g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
											DrawString(g, TextFile[1771], 8, oi + 12);
											g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
											if (Language.Japanese()) {
												DrawString(g, TextFile[1077], 8, oi + 12 + 17);
												DrawString(g, StringUtil.Replace(TextFile[1055], ZyuchuSimekiri[KikakuZyuchu] + ""), 56, oi + 12 + 17 + yoko, 1);
											} else {
												DrawString(g, TextFile[1077], 4, oi + 12 + 17);
												DrawString(g, StringUtil.Replace(TextFile[1055], ZyuchuSimekiri[KikakuZyuchu] + ""), 68, oi + 12 + 17 + yoko, 1);
											}
											// Order mode lists one row per required parameter, and
											// kk counts rows so skipped parameters leave no gap.
											// The current value ends left of the separator at x
											// 116 and the goal follows it: the goal's ones digit
											// goes at 118 + 9 * digits, so a 3-digit goal covers x
											// 127 to 155. The bar uses value * 100 / goal; the row
											// test keeps goal positive.
											int kk = 0;
											for (int i = 0; i < 4; i++) {
												if (ZyuchuPara[KikakuZyuchu][i] > 0) {
													int sepX = 116;
													DrawImage(g, imgMain, sepX, oi + 2 + 17 * kk, 109, 116, 11, 11);
													DrawImage(g, imgMain, sepX - 10, oi + 2 + 17 * kk + main.Anim.TTop[i][0], KikakuPara[i] % 10 * 10, 139, 10, 11);
													if (KikakuPara[i] >= 10) {
														DrawImage(g, imgMain, sepX - 10 - 9, oi + 2 + 17 * kk + main.Anim.TTop[i][1], KikakuPara[i] / 10 % 10 * 10, 139, 10, 11);
													}
													if (KikakuPara[i] >= 100) {
														DrawImage(g, imgMain, sepX - 10 - 18, oi + 2 + 17 * kk, KikakuPara[i] / 100 % 10 * 10, 139, 10, 11);
													}
													int digits = ("" + ZyuchuPara[KikakuZyuchu][i]).Length;
													DrawImage(g, imgMain, sepX + 29 - 27 + 9 * digits, oi + 2 + 17 * kk, ZyuchuPara[KikakuZyuchu][i] % 10 * 10, 139, 10, 11);
													if (ZyuchuPara[KikakuZyuchu][i] >= 10) {
														DrawImage(g, imgMain, sepX + 29 - 27 + 9 * digits - 9, oi + 2 + 17 * kk, ZyuchuPara[KikakuZyuchu][i] / 10 % 10 * 10, 139, 10, 11);
													}
													if (ZyuchuPara[KikakuZyuchu][i] >= 100) {
														DrawImage(g, imgMain, sepX + 29 - 27 + 9 * digits - 18, oi + 2 + 17 * kk, ZyuchuPara[KikakuZyuchu][i] / 100 % 10 * 10, 139, 10, 11);
													}
													DrawImage(g, imgMain, 66, oi - 3 + 17 * kk + main.Anim.TPururu[i], 132 + 18 * i, 111, 18, 18);
													int p = KikakuPara[i] * 100 / ZyuchuPara[KikakuZyuchu][i];
													int inW = 52;
													DrawImage(g, imgMain, 166, oi + 17 * kk + 3, 134, 148, 52, 8);
													DrawImage(g, imgMain, 167, oi + 17 * kk + 3, 135, 156, (inW - 2) * p / 100, 8);
													kk++;
												}
											}
										} else if (KikakuMode == 7 || KikakuMode == 8) {
											g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
											DrawString(g, TextFile[1558], 8, oi + 12 + yoko);
											if (KikakuMode == 7) {
												DrawString(g, TextFile[1082], 8, oi + 12 + 17 + yoko);
											} else {
												DrawString(g, TextFile[1083], 8, oi + 12 + 17 + yoko);
											}
											// Hardware development rows use the same layout
											// against KikakuNewHardPara.
											int kk = 0;
											for (int i = 0; i < 4; i++) {
												if (KikakuNewHardPara[i] > 0) {
													int sepX = 116;
													DrawImage(g, imgMain, sepX, oi + 2 + 17 * kk, 109, 116, 11, 11);
													DrawImage(g, imgMain, sepX - 10, oi + 2 + 17 * kk + main.Anim.TTop[i][0], KikakuPara[i] % 10 * 10, 139, 10, 11);
													if (KikakuPara[i] >= 10) {
														DrawImage(g, imgMain, sepX - 10 - 9, oi + 2 + 17 * kk + main.Anim.TTop[i][1], KikakuPara[i] / 10 % 10 * 10, 139, 10, 11);
													}
													if (KikakuPara[i] >= 100) {
														DrawImage(g, imgMain, sepX - 10 - 18, oi + 2 + 17 * kk, KikakuPara[i] / 100 % 10 * 10, 139, 10, 11);
													}
													int digits = ("" + KikakuNewHardPara[i]).Length;
													DrawImage(g, imgMain, sepX + 29 - 27 + 9 * digits, oi + 2 + 17 * kk, KikakuNewHardPara[i] % 10 * 10, 139, 10, 11);
													if (KikakuNewHardPara[i] >= 10) {
														DrawImage(g, imgMain, sepX + 29 - 27 + 9 * digits - 9, oi + 2 + 17 * kk, KikakuNewHardPara[i] / 10 % 10 * 10, 139, 10, 11);
													}
													if (KikakuNewHardPara[i] >= 100) {
														DrawImage(g, imgMain, sepX + 29 - 27 + 9 * digits - 18, oi + 2 + 17 * kk, KikakuNewHardPara[i] / 100 % 10 * 10, 139, 10, 11);
													}
													DrawImage(g, imgMain, 66, oi - 3 + 17 * kk + main.Anim.TPururu[i], 132 + 18 * i, 111, 18, 18);
													int p = KikakuPara[i] * 100 / KikakuNewHardPara[i];
													int inW = 52;
													DrawImage(g, imgMain, 166, oi + 17 * kk + 3, 134, 148, 52, 8);
													DrawImage(g, imgMain, 167, oi + 17 * kk + 3, 135, 156, (inW - 2) * p / 100, 8);
													kk++;
												}
											}
										}
									} else if (InfoMode[ni] == 1) {
										// InfoMode 1, a game on sale: InfoList holds the sales
										// slot, and HanbaiGame maps the slot to the game. The
										// title is clipped at x 114 so it cannot run into the
										// copies figure, then the clip is widened again.
										g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
										int add = 18;
										DrawImage(g, imgMain, 2 + 4, oi - 1, 0, 69, 14, 14);
										if (Language.Japanese()) {
											DrawString(g, UNI("本", GameSyukka[HanbaiGame[InfoList[ni]]]), 8 + add + 45 + 39, oi + 12 + 17, 1);
										} else {
											DrawString(g, JG_hon(GameSyukka[HanbaiGame[InfoList[ni]]]), 8 + add + 45 + 39, oi + 12 + 17, 1);
										}
										g.SetClip(0, 202, 114, 36);
										DrawString(g, GameTitle[HanbaiGame[InfoList[ni]]], 8 + add, oi + 12 + yoko);
										g.SetClip(0 + 1, 202, 238, 36);
										g.SetColor(Graphics.GetColorOfRGB(191, 203, 218));
										FillRect(g, 8 + add + 45 + 39 + 6, oi, 1, 17 + 14);
										if (GameEnabled[HanbaiGame[InfoList[ni]]] <= 3) {
											// The bar scale is the 12-week peak rounded up to the
											// next of 1000, 5000, 10000, 50000, 100000, 300000,
											// 500000, 750000 or 1000000; a peak of a million or
											// more is used as it is. A peak of 7200 gives 10000,
											// and a week of 7200 then draws 7200 * 31 / 10000 = 22
											// pixels.
											int max = 0;
											for (int i = 0; i < 12; i++) {
												if (max < HanbaiWeekly[GameHanbai[HanbaiGame[InfoList[ni]]]][i]) {
													max = HanbaiWeekly[GameHanbai[HanbaiGame[InfoList[ni]]]][i];
												}
											}
											if (max < 1000) {
												max = 1000;
											} else if (max < 5000) {
												max = 5000;
											} else if (max < 10000) {
												max = 10000;
											} else if (max < 50000) {
												max = 50000;
											} else if (max < 100000) {
												max = 100000;
											} else if (max < 300000) {
												max = 300000;
											} else if (max < 500000) {
												max = 500000;
											} else if (max < 750000) {
												max = 750000;
											} else if (max < 1000000) {
												max = 1000000;
											}
											// Week i is drawn at x 221 - 9 * i, so this week is
											// rightmost and older weeks go left. The chart rank is
											// drawn at height 31 - rank, where 31 means unranked
											// and 0 means no data. Consecutive ranked weeks are
											// joined with a green line.
											for (int i = 0; i < 12; i++) {
												int y = HanbaiWeekly[GameHanbai[HanbaiGame[InfoList[ni]]]][i] * 31 / max;
												DrawImage(g, imgMain, 221 - 9 * i, oi + 31 - y, 84, 183, 6, y);
												y = 31 - HanbaiChart[GameHanbai[HanbaiGame[InfoList[ni]]]][i];
												if (HanbaiChart[GameHanbai[HanbaiGame[InfoList[ni]]]][i] > 0 && i - 1 >= 0 && HanbaiChart[GameHanbai[HanbaiGame[InfoList[ni]]]][i - 1] > 0) {
													int y2 = 31 - HanbaiChart[GameHanbai[HanbaiGame[InfoList[ni]]]][i - 1];
													g.SetColor(Graphics.GetColorOfRGB(5, 255, 5));
													g.DrawLine(221 - 9 * i + 2 - 1 + 1 + 1, oi + 30 - y - 1 + 1, 221 - 9 * i + 2 - 1 + 1 + 9 + 1, oi + 30 - y2 - 1 + 1, 1);
												}
											}
											// This second pass draws a marker on each ranked week
											// after all the lines, so the markers sit on top.
											for (int i = 0; i < 12; i++) {
												int y = HanbaiWeekly[GameHanbai[HanbaiGame[InfoList[ni]]]][i] * 31 / max;
												y = 31 - HanbaiChart[GameHanbai[HanbaiGame[InfoList[ni]]]][i];
												if (HanbaiChart[GameHanbai[HanbaiGame[InfoList[ni]]]][i] > 0) {
													g.SetColor(Graphics.GetColorOfRGB(40, 185, 40));
													FillRect(g, 221 - 9 * i + 2 - 1, oi + 30 - y - 1, 4, 3);
													g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
													FillRect(g, 221 - 9 * i + 2 - 1 + 1, oi + 30 - y - 1 + 1, 2, 1);
												}
											}
											// While on sale (GameEnabled 2 or less), the status
											// reads TextFile[1056] when last week has no rank or
											// the game came out within a week and EventCall[0] is
											// 0. It reads 1057 when last week was out of the chart
											// (above 30), and otherwise puts last week's rank into
											// 1058. A game with GameEnabled 3 shows 1084.
											if (GameEnabled[HanbaiGame[InfoList[ni]]] <= 2) {
												g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
												if (HanbaiChart[GameHanbai[HanbaiGame[InfoList[ni]]]][1] == 0 || EventCall[0] == 0 && (TimeDay - GameDay[HanbaiGame[InfoList[ni]]] <= 1)) {
													DrawString(g, TextFile[1056], 122, oi + 12 + yoko);
												} else {
													if (HanbaiChart[GameHanbai[HanbaiGame[InfoList[ni]]]][1] > 30) {
														DrawString(g, TextFile[1057], 122, oi + 12 + yoko);
													} else {
														DrawString(g, StringUtil.Replace(TextFile[1058], HanbaiChart[GameHanbai[HanbaiGame[InfoList[ni]]]][1] + ""), 122, oi + 12 + yoko);
													}
												}
											} else {
												g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
												DrawString(g, TextFile[1084], 122, oi + 12 + yoko);
											}
										}
									} else if (InfoMode[ni] == 3) {
										// InfoMode 3, the company's own hardware in slot 999: its
										// name, units shipped and 12 weekly bars scaled like the
										// game chart, with any non-zero week drawn at least 1
										// pixel tall.
										g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
										int add = 18;
										DrawImage(g, imgMain, 2 + 4, oi - 1, 98, 69, 14, 14);
										DrawString(g, StringUtil.Replace(TextFile[1059], UNI("", HardSyukka[HardPointIndex[MyHardPoint]])), 8 + add + 45 + 39, oi + 12 + 17 + yoko, 1);
										DrawString(g, HardName[HardPointIndex[MyHardPoint]], 8 + add, oi + 12 + yoko);
										g.SetColor(Graphics.GetColorOfRGB(191, 203, 218));
										FillRect(g, 8 + add + 45 + 39 + 6, oi, 1, 17 + 14);
										int max = 0;
										for (int i = 0; i < 12; i++) {
											if (max < HanbaiWeekly[MyHardHanbai][i]) {
												max = HanbaiWeekly[MyHardHanbai][i];
											}
										}
										if (max < 1000) {
											max = 1000;
										} else if (max < 5000) {
											max = 5000;
										} else if (max < 10000) {
											max = 10000;
										} else if (max < 50000) {
											max = 50000;
										} else if (max < 100000) {
											max = 100000;
										} else if (max < 300000) {
											max = 300000;
										} else if (max < 500000) {
											max = 500000;
										} else if (max < 750000) {
											max = 750000;
										} else if (max < 1000000) {
											max = 1000000;
										}
										for (int i = 0; i < 12; i++) {
											int y = HanbaiWeekly[MyHardHanbai][i] * 31 / max;
											if (HanbaiWeekly[MyHardHanbai][i] > 0 && y == 0) {
												y = 1;
											}
											DrawImage(g, imgMain, 221 - 9 * i, oi + 31 - y, 84, 183, 6, y);
										}
									}
								}
							}
						}
					}
					g.SetClip(0, 0, GetGameWidth(), view_.GetGameHeight());
				}
				// Saved for change detection on the next frame.
				ModeFormZenkai = ModeForm;
				MainModeZenkai = MainMode;
				PaintNow = 0;
				// DM_On[1] shows timings in milliseconds: update, draw and the gap between
				// updates, then the form manager's measured fps and target_fps.
				if (DM_On[1] == 1) {
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					g.FillRect(7, 39, 18, 62);
					g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
					g.DrawString(update_time + "", 22, 40, Graphics.RIGHT);
					g.DrawString(draw_time + "", 22, 52, Graphics.RIGHT);
					g.DrawString(cycle_time + "", 22, 64, Graphics.RIGHT);
					g.DrawString(formMan_.GetFps() + "", 22, 76, Graphics.RIGHT);
					g.DrawString(target_fps + "", 22, 88, Graphics.RIGHT);
				}
				g.ClearClip();
				errLine_ = 0;
				g.SetOrigin(0, 0);
			}
			g.SetOrigin(0, 0);
		}

		//################################################################################
		// 定数
		//################################################################################
		public const int CrossDendo = 32;
		public const int DDBGM = 7;
		/// <summary>
		/// DDBody through DDTitle index IMG_LIST: body_0 to body_24 start at 0, main is at 25 and
		/// floor_0 at 27, then pc at 32, chair 33, desk 34, jobtype 35, interface 36 and title 37.
		/// Init's DDFloor + 3 therefore selects floor_3.
		/// </summary>
		public const int DDBody = 0;
		public const int DDChair = 33;
		public const int DDDesk = 34;
		public const int DDFloor = 27;
		public const int DDInterface = 36;
		public const int DDJobType = 35;
		public const int DDMain = 25;
		public const int DDPC = 32;
		public const int DDSE = 11;
		public const int DDTEXT = 0;
		public const int DDTitle = 37;
		public const int DebugBodyMax = 25;
		public const int DebugFaceMax = 48;
		/// <summary>
		/// GameLoad modes: the system record 0, or a game slot.
		/// </summary>
		public const int LOAD_MODE_GAME = 1;
		public const int LOAD_MODE_SYSTEM = 0;
		/// <summary>
		/// Header height in pixels. The header image is drawn this tall, and the office origin
		/// formulas subtract or add it.
		/// </summary>
		public const int VIEW_Y = 22;

		//################################################################################
		// ゲームの状態 (static)
		//################################################################################
		public static int[] AnkenBody;
		public static int[] AnkenFace;
		public static int[] AnkenGetData;
		public static int[] AnkenHousyu;
		public static int[] AnkenKaisu;
		public static int AnkenMax;
		public static string[] AnkenMemo;
		public static string[] AnkenName;
		public static int[] AnkenNextDay;
		public static int[] AnkenNokoriDay;
		public static int[] AnkenOffice;
		public static int[][] AnkenPara;
		public static int[] AnkenPoint;
		public static int[] AnkenPointIndex;
		public static int[] AnkenSimekiri;
		public static int[][] atantbl = JTool.MakeArray<int[][]>(16, 16);
		public static int BestListMax;
		public static int[][] BodyFace;
		public static int BodyFaceMax;
		public static int[] BosyuDay;
		public static int[] BosyuEnabled;
		public static int[] BosyuHiyou;
		public static int BosyuIndex;
		public static int BosyuKetteiDay;
		public static int BosyuKetteiIndex;
		public static int BosyuMax;
		public static string[] BosyuMemo;
		public static string[] BosyuName;
		public static int BririlinServer;
		public static Image bugEff_;
		public static int[][] ChairImgData;
		public static int[] ChairMainObjec;
		public static int[] ChairSubObjec;
		public static int ChosenBomb;
		public static int ChosenData;
		public static int ChosenHiyou;
		public static int ChosenMode;
		public static int ChosenPoint;
		public static int ChosenSuccessOK;
		public static int ChosenSuccessPer;
		public static int[] costbl = new int[240];
		public static int[] CPUDevPoint;
		public static int[] CPUHiyou;
		public static int CPUMax;
		public static string[] CPUName;
		public static int[] CPUNinki;
		public static int[] CrossTen;
		public static string[] CrossText;
		public static int DDCount;
		public static int DebugBackForm;
		public static int DebugBodyIndex;
		/// <summary>
		/// Counts sprites drawn by the header code.
		/// </summary>
		public static int DebugDrawMax;
		public static int DebugEventX;
		public static int DebugFaceIndex;
		public static int DebugFormY;
		public static int DebugHikkosiX;
		public static int DebugHumanDirec;
		public static int DebugHumanMode;
		public static int DebugKumiFormY;
		public static int DebugKumiX;
		public static int DebugKumiY;
		public static int[] DebugMode;
		public static int DebugNextDendo;
		public static int DebugStatusY;
		public static int DebugTargetPaint;
		public static int DebugTitleSkip;
		public static int DebugVisKage;
		public static int DebugVisNumber;
		public static int DebugVisSyurui;
		public static int DebugZougakuX;
		public static int[][] DeskImgData;
		public static int DeskMoto;
		public static int[] DeskObjec;
		public static int DeskSaki;
		public static int[] DeskSyain;
		public static int DexGuest;
		public static int[] DexHiyou;
		public static int DexIndex;
		public static int DexPanelMode;
		public static int DexPanelTime;
		public static int DexRndIndex;
		public static int DexSaikoTime;
		public static int DexTaisyoMode;
		public static int[] DexZyusyoGame;
		public static int DisplayX;
		public static int DisplayY;
		/// <summary>
		/// DM_On[1] turns on the timing overlay at the end of _draw.
		/// </summary>
		public static int[] DM_On;
		public static int[] EduGraph;
		public static int[] EduHiyou;
		public static int EduIndex;
		public static int EduMax;
		public static string[] EduName;
		public static string EduNewNaiyo;
		public static int[] EduOffice;
		public static int[][] EduPlus;
		public static int[][] EduPMax;
		public static int[] EduPoint;
		public static int[] EduSuperRnd;
		public static int EventActionMode;
		/// <summary>
		/// EventCall[3] is the blackout counter: WeekProcess sets it to 1, MainProcess counts it up
		/// and queues event 16 at 30, and both office renderers paint dark while it is positive.
		/// EventCall[0] is read by the sales status text.
		/// </summary>
		public static int[] EventCall;
		public static int[] EventGraphAnime;
		public static int EventGraphic;
		public static int EventHyouzyou;
		public static int EventJumpPower;
		public static int EventJumpY;
		public static int EventMax;
		public static int[] EventMode;
		public static int EventModoriForm;
		public static int EventNextGraph;
		public static int EventNextLoad;
		public static int EventNextShikin;
		public static int EventNextShikinMode;
		public static int EventStringCenter;
		public static int EventSuzi;
		public static int EventSuzi2;
		public static int[] EventTemp;
		public static int[] EventTemp2;
		public static int EventTextTime;
		public static int EventYesNo;
		public static Font font;
		public static int FormBackY;
		public static int FormPageMax;
		public static int FormPageNow;
		public static int[] FormPageX;
		public static int[] FormPageY;
		public static int[] FormStatusX;
		public static int[] FormStatusY;
		/// <summary>
		/// Advances once per frame drawn in MainMode 3.
		/// </summary>
		public static int FormTime;
		public static int FormTime2;
		public static int FormUnload;
		public static int FormX;
		public static int FormY;
		public static int[] FukiCX;
		public static int[] FukiCY;
		public static int FukiMax;
		public static int[] FukiWX;
		public static int GaichuColorRed;
		public static string GaichuComment;
		public static int GaichuFuki;
		public static int[] GaichuHiyou;
		public static int[] GaichuKitai;
		public static int GaichuMax;
		public static string[] GaichuMemo;
		public static string[] GaichuName;
		public static int[] GaichuNinki;
		public static int[] GaichuParaPlus;
		public static int[] GaichuParaTime;
		public static int GaichuSyurui;
		public static int[] GaichuTimeido;
		public static int GaichuUpEnd;
		public static int[] GaichuUpMode;
		public static int[] GaichuUpPara;
		public static int[] GaichuUpTime;
		public static int[] GaichuUpY;
		public static int[] GameBestListGame;
		public static int[] GameCrossTen;
		public static int[] GameDay;
		public static int[] GameDayListGame;
		public static int GameDexEndTime;
		public static int GameDexHuman;
		public static int GameDexNinki;
		public static int GameDexSaiko;
		public static int[] GameDexSpot;
		public static int GameDexTime;
		public static int GameDexTimeido;
		public static int GameDownload;
		public static int[] GameEnabled;
		public static int GameEndYear;
		public static int[] GameHanbai;
		public static int[] GameHard;
		public static int[] GameHardGraph;
		public static string[] GameHardName;
		public static int GameHeight;
		public static int GameIndex;
		public static int GameInstall;
		public static int GameKakoZinko;
		public static int GameMax;
		public static int[] GameNaiyo;
		public static int[] GameNinki;
		public static int[][] GamePara;
		public static int[] GameProject;
		public static int[] GameSeisaku;
		public static int[] GameSeriesEnd;
		public static int[] GameSeriesGame;
		public static string[] GameSeriesMoto;
		public static int[] GameSeriesTime;
		public static int GameSpeed;
		public static int GameStart;
		public static int[] GameSyukka;
		public static string[] GameTitle;
		public static int[] GameTopChart;
		public static int[] GameUriage;
		public static int GameWidth;
		public static int[][] GameZinko;
		public static int[] GameZyanru;
		public static int[] HanbaiBonus;
		/// <summary>
		/// HanbaiChart[slot][week] holds the chart rank per week: index 0 is this week, 31 is
		/// unranked and 0 means sales had not begun. HanbaiWeekly holds copies per week with the
		/// same indexing.
		/// </summary>
		public static int[][] HanbaiChart;
		public static int[][] HanbaiEvent;
		public static int[] HanbaiGame;
		public static int[] HanbaiLong;
		public static int[] HanbaiMaxLong;
		public static int[] HanbaiNinkiLong;
		public static int[] HanbaiTime;
		public static int[][] HanbaiWeekly;
		public static string[] HardCompany;
		public static int[] HardDay;
		public static int[] HardDevelop;
		public static int[] HardEnabled;
		public static int[] HardEndDay;
		public static int[] HardGraph;
		public static int HardHappyouHand;
		public static string HardHappyouMemo;
		public static int HardHappyouMode;
		public static int HardHappyouOpen;
		public static int[] HardHiyouKeisu;
		public static int HardIndex;
		public static int[] HardKaihatuhi;
		public static int[] HardLiceHatubai;
		public static int[] HardLicenseHave;
		public static int[] HardLicenseNedan;
		public static int[] HardLiceSaiko;
		public static int[] HardLiceShikin;
		public static int[] HardList;
		public static int HardListMax;
		public static int[] HardMaker;
		public static int HardMax;
		public static string[] HardName;
		public static int[] HardNinki;
		public static int[] HardPoint;
		public static int[] HardPointIndex;
		public static int[] HardSigoto;
		public static int[] HardSyukka;
		public static int[] HardUpNinki;
		public static int[] HardYoteiDay;
		public static short[] HelpTalk;
		public static int HelpX;
		public static int HenkaMode;
		public static string[] HoukouName;
		public static int[] HoukouPoint;
		public static int HoukouPointMax;
		public static int HoukouPointNow;
		public static int[] HousinHiyou;
		public static int HousinMax;
		public static string[] HousinMemo;
		public static string[] HousinNameOLD;
		public static int[] HumanAnime;
		public static int[][] HumanAverageX;
		public static int[][] HumanAverageY;
		public static int[] HumanBallIndex;
		public static int[] HumanBallMode;
		public static int[] HumanBallNumber;
		public static int[] HumanBallTime;
		public static int[] HumanBodyG;
		public static int[] HumanDegree;
		public static int[] HumanDevProcess;
		public static int[] HumanDexAnime;
		public static int[] HumanDexBodyG;
		public static int[] HumanDexDegree;
		public static int[] HumanDexFaceG;
		public static int[] HumanDexFukiIndex;
		public static int[] HumanDexFukiTime;
		public static int HumanDexMax;
		public static int[] HumanDexMode;
		public static int[] HumanDexPX;
		public static int[] HumanDexPY;
		public static int[] HumanDexSpot;
		public static int[] HumanDexTime;
		public static int[] HumanDexWalk;
		public static int[] HumanDexX;
		public static int[] HumanDexY;
		public static int[] HumanEnabled;
		public static int[] HumanFaceG;
		public static int[] HumanFukiIndex;
		public static int[] HumanFukiTime;
		public static int[] HumanGoalPoint;
		public static int[] HumanGoHome;
		public static int HumanIndex;
		public static int HumanKaburanai;
		public static int HumanMax;
		public static int[] HumanMeetMode;
		public static int[] HumanMeetSyain;
		public static int[] HumanMode;
		public static int[] HumanNowPoint;
		public static int[] HumanObjec;
		public static int[] HumanPX;
		public static int[] HumanPY;
		public static int[] HumanReaction;
		public static int[] HumanRequestMax;
		public static int[] HumanSitChair;
		public static int[] HumanState;
		public static int[] HumanStop;
		public static int[] HumanSyain;
		public static int[] HumanSyurui;
		public static int[] HumanTairyoku;
		public static int[] HumanTime;
		public static int[] HumanVisitor;
		public static int[] HumanWait;
		public static int[] HumanWalkLong;
		public static int[] HumanX;
		public static int[] HumanY;
		public static int[] HumanZisya;
		/// <summary>
		/// Image names without extension in a fixed order; the DD constants and EventGChange index
		/// into this list.
		/// </summary>
		public static readonly string[] IMG_LIST = {
			"body_0", "body_1", "body_2", "body_3", "body_4", "body_5", "body_6", "body_7", "body_8", "body_9",
			"body_10", "body_11", "body_12", "body_13", "body_14", "body_15", "body_16", "body_17", "body_18", "body_19",
			"body_20", "body_21", "body_22", "body_23", "body_24",
			"main", "main2",
			"floor_0", "floor_1", "floor_2", "floor_3", "fukidasi",
			"pc", "chair", "desk", "jobtype", "interface", "title", "title_parts"
		};
		public static Image[] imgBihin_ = new Image[3];
		/// <summary>
		/// One body sheet per body entry in IMG_LIST.
		/// </summary>
		public static Image[] imgBody = new Image[25];
		public static Image imgBririlin;
		public static Image imgEvent;
		public static Image[] imgFace;
		public static Image imgFloorMain;
		public static Image imgFloorParts;
		public static Image imgFukidasi;
		/// <summary>
		/// Hardware pictures, loaded on first use by SetImage_Hardware.
		/// </summary>
		public static Image[] imgHard = new Image[30];
		public static Image imgInterface;
		public static Image imgJobType;
		public static Image imgMain;
		public static Image imgMain2;
		public static int InfoIndex;
		public static int InfoKeyFlag;
		public static int[] InfoList;
		public static int InfoLock;
		/// <summary>
		/// InfoMax, InfoMode and InfoList are rebuilt by SetInfoList every frame.
		/// </summary>
		public static int InfoMax;
		public static int[] InfoMode;
		public static int InfoTime;
		public static int[] ItemData;
		public static int[] ItemDevMode;
		public static int[] ItemHave;
		public static int[] ItemHeruka;
		public static int[] ItemHiyou;
		public static int ItemIndex;
		public static int ItemKounyuMax;
		public static int ItemMax;
		public static string[] ItemMemo;
		public static string[] ItemName;
		public static int[] ItemPoint;
		public static int[] ItemPointIndex;
		public static int ItemRaikyakuRndGo;
		public static int JobLevelMax;
		public static int[][][] JobLevelPoint;
		public static int[] JobList;
		public static int JobListMax;
		public static int[][] JobTypeLevel;
		public static int JobTypeMax;
		public static string[] JobTypeName;
		public static int[][] JobTypeParaPer;
		public static int[] JobTypePoint;
		public static int KaikoMode;
		public static int KaishaBestGameHonsu;
		public static string KaishaBestGameName;
		public static int[] KaishaBestHonsu;
		public static int KaishaBestMax;
		public static string[] KaishaBestName;
		public static int[] KaishaBestProject;
		public static int KaishaChair;
		public static int KaishaData;
		public static int KaishaDendou;
		public static int KaishaDesk;
		public static int KaishaFanMax;
		public static int KaishaHardMax;
		public static int KaishaHatubai;
		public static int[] KaishaHoukouData;
		public static string KaishaName;
		public static int KaishaNinki;
		public static int KaishaOffice;
		public static int[] KaishaParaBest;
		public static int KaishaPC;
		public static int KaishaProjectMax;
		public static long KaishaUriage;
		public static int KaishaZisyaMax;
		public static int KaiwaBodyG;
		public static int KaiwaFaceG;
		public static int[] KaiwaHumanSetBodyG;
		public static int[] KaiwaHumanSetFaceG;
		public static int KaiwaHumanSetIndex;
		public static int KaiwaHumanSetMax;
		public static string[] KaiwaHumanSetName;
		public static string[] KaiwaLine;
		public static int KaiwaMax;
		public static int KaiwaMoforiForm;
		public static string KaiwaName;
		public static int KaiwaNextAction;
		public static int KaiwaNextNews;
		public static int KaiwaNextShikin;
		public static int KaiwaNextShikinMode;
		public static int KaiwaPage;
		public static int KaiwaTime;
		public static int[] KeitaiDevPoint;
		public static int[] KeitaiHiyou;
		public static int KeitaiMax;
		public static string[] KeitaiName;
		public static int[] KeitaiNinki;
		/// <summary>
		/// Frame counter for idle animations; wraps at 100000.
		/// </summary>
		public static int KeyAnimeT;
		public static int[] KeyDown = new int[5];
		public static int KeyFlag;
		public static int KeyNext107;
		public static int KeyPress;
		public static int KeyRunOK;
		public static int KeyTime;
		public static int KidouKaisuu;
		public static int KikakuCPU;
		public static int KikakuDevelop;
		public static int[][] KikakuDevSyain;
		public static int[] KikakuEventTime;
		public static int KikakuHard;
		public static int KikakuHiyou;
		public static int KikakuHonouYoyaku;
		public static int KikakuHousin;
		public static int[] KikakuItemTimeP;
		public static int KikakuKeitai;
		public static int KikakuMax;
		public static int KikakuMedia;
		public static int KikakuMode;
		public static int KikakuNaiyo;
		public static int[] KikakuNewHardPara;
		public static int KikakuNobitaZyuchu;
		public static int[] KikakuPara;
		public static int KikakuProject;
		public static int KikakuRenzokuNaiyo;
		public static int KikakuRenzokuSyain;
		public static int KikakuRenzokuZyanru;
		public static int KikakuSeries;
		public static int KikakuSigotoMax;
		public static int KikakuSigotoNow;
		public static int KikakuStartDay;
		public static int KikakuStopTime;
		public static int KikakuUpEnd;
		public static int KikakuUpKaisu;
		public static int KikakuUpMode;
		public static int KikakuUpNext;
		public static int KikakuUpPara;
		public static int KikakuUpPower;
		public static int KikakuUpRizumu;
		public static int KikakuUpTime;
		public static int KikakuUpWait;
		public static int[] KikakuZenkaiTime;
		public static int KikakuZyanru;
		public static int KikakuZyuchu;
		public static int KirokuHoukouPoint;
		public static int KirokuLoadAuto;
		public static int KirokuLoadAutoDay;
		public static int KirokuLoadAutoMoney;
		public static string KirokuLoadAutoName;
		public static int KirokuLoadGame;
		public static int KirokuLoadGameDay;
		public static int KirokuLoadGameMoney;
		public static string KirokuLoadGameName;
		public static int[] KirokuNaiyoLevel = new int[96];
		public static string[] KirokuName = new string[2];
		public static int[] KirokuSuzi = new int[2];
		public static int[] KirokuZyanruLevel = new int[24];
		public static string KisyuName;
		public static int[] KoyoList;
		public static int KoyoListMax;
		public static int KoyoSyainIndex;
		public static sbyte[][] KumiKakoZyanruNaiyo;
		public static sbyte[][] KumiZyanruNaiyo;
		public static int LevelSuperUp;
		public static int[] LevelUpData;
		public static int[] List;
		public static int ListMax;
		public static int loadAnimeCount_;
		public static int MainForm;
		public static int MainMode;
		public static int MainModeZenkai;
		public static int MakerMax;
		public static string[] MakerName_;
		public static int[] MediaDevPoint;
		public static int[] MediaHiyou;
		public static int MediaMax;
		public static string[] MediaName;
		public static int[] MediaNinki;
		public static int MenuSubTime;
		public static int MenuSubY;
		public static int[] MenuTime;
		/// <summary>
		/// Four message slots packed from index 0. MessageTime counts up from 1, and a slot expires
		/// when it reaches MessageMaxTime.
		/// </summary>
		public static int[] MessageGraph = new int[4];
		public static int[] MessageMaxTime = new int[4];
		public static string[] MessageText = new string[4];
		public static int[] MessageTime = new int[4];
		public static int ModeCaption;
		public static int ModeForm;
		public static int ModeFormBack;
		public static int ModeFormZenkai;
		public static int ModeMenu;
		public static int ModeNoAlpha;
		public static int MyHardBonus;
		public static int MyHardEnabled;
		public static int MyHardHanbai;
		public static int MyHardKingaku;
		public static int MyHardLong;
		public static int MyHardMaxSyukka;
		public static int MyHardNinki;
		public static int MyHardNinkiLong;
		public static int MyHardPoint;
		public static int[] NaiyoEnabled;
		public static int[] NaiyoHaveHoukou;
		public static int[] NaiyoHiyou;
		public static int[] NaiyoHoukouLevel;
		public static int NaiyoIndex;
		public static int[] NaiyoLevel;
		public static int[] NaiyoListNinki;
		public static int NaiyoMax;
		public static string[] NaiyoName;
		public static int[][] NaiyoNeedHoukou;
		public static int[] NaiyoNinkiMoto;
		public static int[] NaiyoNinkiNow;
		public static int[][] NaiyoPara;
		public static int[] NaiyoPoint;
		public static int[] NaiyoPointIndex;
		public static int[] NaiyoSigoto;
		public static string[] NetListKazu;
		public static string[] NetListName;
		public static int NetMode;
		public static int NetPage;
		public static int NetPageBackNext;
		public static int NetPageBackNow;
		public static int NetPageBackZibun;
		public static int NetPageNext;
		public static int NetPageNow;
		public static int NetPageOnZibun;
		public static int NetPageZibun;
		public static string NetRank;
		public static int NetTime;
		public static int NewGameSet;
		public static int[] NewParaBest;
		public static int NewsMode;
		public static int NewsNextMode;
		public static short[] NewsTalk;
		public static string NewsTitle;
		public static int[] ObjecAnime;
		public static int[] ObjecCX;
		public static int[] ObjecCY;
		public static int[] ObjecEnabled;
		public static int ObjecIndex;
		public static int ObjecMax;
		public static int[] ObjecPoint;
		public static int ObjecRefresh;
		public static int[] ObjecSY;
		public static int[] ObjecSyurui;
		public static int[] ObjecUpDown;
		public static int[] ObjecVisible;
		public static int[] ObjecWX;
		public static int[] ObjecWY;
		public static int[] ObjecX;
		public static int[] ObjecY;
		public static int[] ObjecZX;
		public static int[] ObjecZY;
		public static int[] OfficeHikkosiHiyou;
		public static int[] OfficeObjecList;
		public static int OfficeObjecMax;
		public static int PaintNow;
		public static int PanelMode;
		public static int[] ParaHonou;
		public static string[] ParaName;
		/// <summary>
		/// ParaTime[i] holds the jump frames of parameter i's ones and tens digits.
		/// </summary>
		public static int[][] ParaTime;
		public static int[] PCObjec;
		public static int[] RefreshEvent;
		public static int ResourceVersion;
		public static int SaveVersion;
		public static int ScratchChangeMode;
		public static int ScratchpadKeyDown;
		public static int[] SendenBonusUpPer;
		public static int[] SendenHiyou;
		public static int SendenIndex;
		public static int[] SendenKikakuTimeiMax;
		public static int[] SendenKikakuTimeiUp;
		public static int SendenMax;
		public static string[] SendenName;
		public static int[] SendenOffice;
		public static int[] SendenPoint;
		public static int[][][] SendenZinkoMax;
		public static int[][][] SendenZinkoPlus;
		public static int Shikin;
		public static int[] sintbl = new int[240];
		public static string SoftLabel1;
		public static string SoftLabel2;
		public static int SoundBGM;
		public static int SoundNextBGM;
		public static int[] SoundVolume = new int[2];
		public static int StatusX;
		public static int StatusY;
		public static readonly object SubKeyEvent_lock = new object();
		public static sbyte[] SyainBodyG;
		public static int[] SyainBosyuPoint;
		public static int[][] SyainEduPara;
		public static int[] SyainEnabled;
		public static sbyte[] SyainFaceG;
		public static int[] SyainGoalHome;
		public static int[] SyainHiyou;
		public static int[] SyainHuman;
		public static int SyainIndex;
		public static int[][] SyainJobLevel;
		public static int[] SyainJobMuchP;
		public static int[] SyainJobType;
		public static int[] SyainKeiyaku;
		public static int[] SyainKyuryo;
		public static int SyainMax;
		public static string[] SyainMemo;
		public static string[] SyainMiniName;
		public static int[] SyainMyDesk;
		public static string[] SyainName;
		public static int[][] SyainPara;
		public static int[] SyainPoint;
		public static int[] SyainPointIndex;
		public static int[] SyainSpeed;
		public static int[] SyainSuperMax;
		public static int[] SyainSyurui;
		public static int[] SyainTaikyu;
		public static int[] SyainZisya;
		/// <summary>
		/// SyukkaList[period] holds copies shipped: 0 is the current year, 1 and 2 the previous
		/// ones. MoneyProcess shifts it.
		/// </summary>
		public static int[] SyukkaList;
		/// <summary>
		/// SyusiList[category][0 income, 1 expense][period]. Calcu keeps the amounts positive in
		/// both columns.
		/// </summary>
		public static int[][][] SyusiList;
		public static string[] TaisyoCorpMaker;
		public static int TaisyoCorpMax;
		public static string[] TaisyoCorpName;
		public static int TaisyoMotoCorpMax;
		public static int[] TaisyoSyokin;
		public static int[] TaisyoZyusyoMax;
		public static string[][] TaisyoZyusyoName;
		public static int[][] TaisyoZyusyoYear;
		public static int[] TargetX;
		public static int[] TargetY;
		public static readonly string[] TEXT_LIST = { "text.txt" };
		/// <summary>
		/// Every game text line; code reaches entries by fixed index.
		/// </summary>
		public static string[] TextFile = new string[3241];
		public static int TextMax;
		/// <summary>
		/// TimeDay counts weeks, 4 per month and 48 per year. TimeHour counts up to TimeDayWidth
		/// within the week.
		/// </summary>
		public static int TimeDay;
		public static int TimeDayWidth;
		public static int TimeHour;
		public static int TimeWeekHanbai;
		public static int TitleTime;
		public static int VIEW_H;
		public static int VIEW_W;
		public static int[] VisitorHuman;
		public static int[] VisitorMode;
		public static int[] VisitorTime;
		public static int YesNoX;
		public static int ZinkoBackForm;
		public static int[][] ZinkoHenka;
		public static int ZisyaIndex;
		public static int[] ZisyaSyain;
		public static int[] ZisyaYoyakuHonou;
		public static int[] ZyanruEnabled;
		public static int[] ZyanruHaveHoukou;
		public static int[] ZyanruHiyou;
		public static int[] ZyanruHoukouLevel;
		public static int ZyanruIndex;
		public static int[] ZyanruJobLevel;
		public static int[] ZyanruJobPoint;
		public static int[] ZyanruLevel;
		public static int[] ZyanruListNinki;
		public static int ZyanruMax;
		public static int ZyanruNaiyoNextCheck;
		public static string[] ZyanruName;
		public static int[][] ZyanruNeedHoukou;
		public static int[] ZyanruNinkiMoto;
		public static int[] ZyanruNinkiNow;
		public static int[] ZyanruPoint;
		public static int[] ZyanruPointIndex;
		public static int[] ZyanruSigoto;
		public static int[] ZyuchuAnken;
		public static int[] ZyuchuEnabled;
		public static int[] ZyuchuHousyu;
		public static int ZyuchuIndex;
		public static int ZyuchuMax;
		public static int[] ZyuchuNokoriDay;
		public static int[][] ZyuchuPara;
		public static int[] ZyuchuSimekiri;
		public static int[] ZyuchuSimeNobi;

		//################################################################################
		// インスタンス
		//################################################################################
		public bool bottomBarScrollMode_;
		/// <summary>
		/// Milliseconds between the starts of consecutive Updates.
		/// </summary>
		public long cycle_time;
		public SubForm dialog_;
		public long draw_time;
		public int errLine_;
		public int frame_;
		public int[] getScaleRange_tmp = new int[2];
		public bool isBuildTrack_;
		public int load_TMode;
		/// <summary>
		/// Offscreen holding the office picture; ResetOffscreen rebuilds it.
		/// </summary>
		public Offscreen offGameScreen_;
		public int scale_;
		public int state_;
		public int target_fps;
		/// <summary>
		/// Touch panel that reports the bottom bar's press and drag state.
		/// </summary>
		public GameView touchPanel_;
		public long update_time;


		// GameForm.Update が読むキー (矢印はリピート付き)
		static readonly int[] KEY_LIST = {
			0x20000, 0x80000, 0x10000, 0x40000, 0x100000, 0x200000, 0x400000,
			0x1, 0x2, 0x4, 0x8, 0x10, 0x20, 0x40, 0x80, 0x100, 0x200
		};
		// 仕事の玉を出す間隔 (SyainSpeed 100 の時) と、届くまでのフレーム
		const int BALL_WAIT = 40;
		/// <summary>
		/// With GameSpeed 0 a ball reaches the project 20 frames after it is thrown. The wait
		/// before throwing is BALL_WAIT * 100 / SyainSpeed, so speed 100 waits 40 frames and 200
		/// waits 20. Both counts advance by 1 + GameSpeed per frame.
		/// </summary>
		const int BALL_FLIGHT = 20;
		// 本数の節目 (万本、イベント 17 の EventSuzi2 4..11 の順)
		static readonly int[] MILESTONE = { 10, 25, 50, 100, 200, 500, 1000, 2000 };
		// 歩きのコマ (向き*4 + これ)
		static readonly int[] WALK_ANIME = { 0, 2, 0, 3 };

		// 事務所の机 [KaishaOffice][机番号 0:社長 1..8:社員] の枠の左上 (SubForm の 240x240 の座標、画面33の枠と同じ)
		static readonly int[][] DESK_X = {
			new int[] { 168, 111, 40, 133, 62, 0, 0, 0, 0 },
			new int[] { 168, 97, 26, 119, 48, 169, 98, 0, 0 },
			new int[] { 166, 71, 0, 93, 22, 147, 76, 169, 98 }
		};
		/// <summary>
		/// Rows are KaishaOffice 0 to 2 and columns are desks 0 to 8. The trailing zeros fill seats
		/// an office does not have, since KaishaZisyaMax is 5 + office * 2.
		/// </summary>
		static readonly int[][] DESK_Y = {
			new int[] { 28, 66, 79, 103, 116, 0, 0, 0, 0 },
			new int[] { 36, 40, 53, 77, 90, 128, 141, 0, 0 },
			new int[] { 36, 26, 39, 63, 76, 114, 127, 151, 164 }
		};
		// 机の位置調整 (SubForm.Company.cs の deskOffsetY)
		static readonly int[] DESK_OFFSET_Y = { 7, 9, 9 };

		// 乱数 (テストは決まった値を返すものに替える)
		internal static System.Random rnd_ = new System.Random();

		// 前のフレームに押されていたキー
		int oldKey_;
		// 前の Update の始まった時刻 (ms、描画時間の表示の cycle_time)
		long cycleStart_;
		// 最後に鳴らした (-1 は止めた) BGM
		int bgmNow_ = -1;

		/// <summary>
		/// Builds the form and fresh game state. The font is made here rather than in Init, and
		/// non-Japanese text switches it to proportional spacing.
		/// </summary>
		public GameForm() : base(1) {
			ResetGamePara();
			scale_ = 100;
			// SubForm のダイアログは GameForm より先に出ることがあるので、ここで作る
			font = new Font();
			if (!Language.Japanese()) {
				font.SetFace(Font.FACE_PROPORTIONAL);
			}
		}

		/// <summary>
		/// Turns drawing on through GameStart and records the display size. When returning to the
		/// office, it reloads the floor pictures and swaps BGM 3 for BGM 0. The Offscreen is
		/// created only on the first Init. The previous key mask is cleared so keys still held are
		/// not read as releases.
		/// </summary>
		public override bool Init() {
			base.Init();
			GameStart = 1;
			touchPanel_ = GameView.GetInstance();
			// DisplayX and DisplayY become the clip size of the MainMode 3 scene.
			DisplayX = view_.GetGameWidth();
			DisplayY = view_.GetGameHeight();
			if (MainMode == 0) {
				// タイトルの絵から事務所の床へ、タイトルの BGM から事務所の BGM へ
				EventGChange(0, KaishaOffice);
				EventGChange(1, DDFloor + 3);
				if (SoundBGM == 3) {
					SoundBGM = 0;
					SoundPlay(0, SoundBGM);
				}
			}
			if (offGameScreen_ == null) {
				ResetOffscreen();
			}
			oldKey_ = 0;
			SoftKeyChange();
			return true;
		}

		public override bool Update() {
			// 描画時間の表示 (DM_On[1]): 前の Update からの間隔
			long start = JSystem.CurrentTimeMillis();
			// The first Update has no earlier start, so cycle_time is 0.
			cycle_time = (cycleStart_ == 0) ? 0 : start - cycleStart_;
			cycleStart_ = start;
			base.Update();
			// Keys are read only while PanelMode is 0. They are read before MainProcess so this
			// frame's input takes effect in the same frame.
			if (PanelMode == 0) {
				oldKey_ = PollKey(oldKey_, SubKeyEvent);
			}
			KeyAnimeT++;
			KeyAnimeT %= 100000;
			MainProcess();
			// Whenever a menu or form is open after processing, a SubForm of TYPE_FORMS is pushed
			// to show it.
			if (ModeMenu != 0 || ModeForm > 0) {
				formMan_.Push(new SubForm(SubForm.TYPE_FORMS));
			}
			// update_time covers key polling, MainProcess and the push, and feeds target_fps in
			// Draw.
			update_time = JSystem.CurrentTimeMillis() - start;
			return true;
		}

		public override void Draw(Graphics g) {
			long start = JSystem.CurrentTimeMillis();
			base.Draw(g);
			_draw(g);
			// target_fps is the frame rate this frame's work would allow: 5 ms of update and 10 ms
			// of draw give 1000 / 15 = 66. The divisor is at least 1.
			draw_time = JSystem.CurrentTimeMillis() - start;
			// この処理時間で出せるフレーム数 (1秒あたり)
			target_fps = (int)(1000 / Math.Max(1, update_time + draw_time));
		}

		/**
		 * キーを ProcessEvent に渡し、押されたキー毎に keyEvent (その画面の SubKeyEvent) を呼ぶ。今押されているキーを返す
		 * @param oldKey 前のフレームの戻り値
		 */
		public int PollKey(int oldKey, Action keyEvent) {
			// Builds the mask of held keys and dispatches each press and release. A key fires on
			// its pulse, and the first four entries also fire on repeat while KeyPress is 1 and
			// KeyTime is not negative. A press calls ProcessEvent(3) and then keyEvent. A release
			// (held in oldKey, not now) calls ProcessEvent(2), and calls keyEvent only when
			// KeyFlag became 107 and keyEvent belongs to another object. KeyFlag is cleared after
			// each key. Holding 0x1 and 0x20000 returns 0x20001.
			int state = 0;
			for (int i = 0; i < KEY_LIST.Length; i++) {
				int key = KEY_LIST[i];
				bool on = canvas_.CheckKeyState(key);
				bool press = canvas_.CheckKeyPulse(key);
				if (i < 4 && !press) {
					// 矢印のリピート (画面が変わった時の KeyTime = -999 で止まる)
					press = canvas_.CheckKeyRepeat(key) && KeyPress == 1 && KeyTime >= 0;
				}
				if (on) {
					state |= key;
				}
				if (press) {
					ProcessEvent(3, key);
					keyEvent();
					KeyFlag = 0;
				} else if (!on && (oldKey & key) != 0) {
					// 離した (決定キーなら KeyFlag 107、GameForm の SubKeyEvent は ProcessEvent が呼ぶ)
					ProcessEvent(2, key);
					if (KeyFlag == 107 && keyEvent.Target != this) {
						keyEvent();
					}
					KeyFlag = 0;
				}
			}
			return state;
		}

		/**
		 * 1フレーム分のゲームの進行 (GameForm.Update と SubForm.MainProcess から)
		 */
		public void MainProcess() {
			// キーを押している時間
			if (KeyPress == 1 && KeyTime >= 0) {
				// KeyTime counts frames while a key is held. A negative value pauses it, which
				// also blocks arrow repeats in PollKey.
				KeyTime++;
			}
			// 下の情報欄の切り替えアニメ
			if (InfoTime > 0) {
				// InfoTime counts the info bar slide down to 0.
				InfoTime--;
			}
			// Time, people, development, blackout and message timers advance only in the office
			// with no form or menu open, so opening any screen pauses them.
			if (MainMode == 0 && ModeForm == 0 && ModeMenu == 0) {
				// 事務所の BGM は 0 (式典・ゲームデックス・会議が替えたり止めたりした後はここで戻す)
				if (bgmNow_ != 0) {
					// Any other BGM left playing is replaced by BGM 0. SoundPlay records the id
					// even when muted, so this does not retry every frame.
					SoundBGM = 0;
					SoundPlay(0, SoundBGM);
				}
				// 時計: TimeDayWidth で1週
				TimeHour += 1 + GameSpeed;
				// Leftover time carries into the next week. With TimeDayWidth 600, TimeHour 599
				// and GameSpeed 2, the hour becomes 602, then 2, and TimeDay advances.
				if (TimeHour >= TimeDayWidth) {
					// 月の最後の週が終わるところでオートセーブ (週が替わる前: ロード画面はその次の週を示す)
					if (TimeDay % 4 == 3) {
						// Autosave runs on the last week of each month (TimeDay % 4 == 3), before
						// TimeDay advances.
						GameSave(2);
					}
					TimeHour -= TimeDayWidth;
					TimeDay++;
					WeekProcess();
				}
				HumanProcess();
				DevelopProcess();
				// 停電: 暗くなってしばらくしてからイベント 16 (終わると EventCall[3] = 0)
				if (EventCall[3] > 0 && EventCall[3]++ == 30) {
					// The post-increment compares the old value, so event 16 is queued once, on
					// the frame the counter moves from 30 to 31. The counter keeps rising until it
					// is cleared.
					AddEvent(16, 0, 0);
				}
				// メッセージ: 時間切れを消して前に詰める
				for (int i = 0; i < MessageTime.Length; i++) {
					// Messages age one tick per frame. An expired slot is removed by shifting the
					// later slots up and clearing the last one, and i steps back so the slot that
					// moved in is checked this frame too. The first empty slot ends the loop.
					if (MessageTime[i] <= 0) {
						break;
					}
					MessageTime[i]++;
					if (MessageTime[i] >= MessageMaxTime[i]) {
						for (int j = i; j < MessageTime.Length - 1; j++) {
							MessageTime[j] = MessageTime[j + 1];
							MessageMaxTime[j] = MessageMaxTime[j + 1];
							MessageText[j] = MessageText[j + 1];
							MessageGraph[j] = MessageGraph[j + 1];
						}
						int last = MessageTime.Length - 1;
						MessageTime[last] = 0;
						MessageMaxTime[last] = 0;
						MessageText[last] = "";
						MessageGraph[last] = -1;
						i--;
					}
				}
			}
			// Game show frames run only in MainMode 4 with nothing open on top.
			if (MainMode == 4 && ModeForm == 0 && ModeMenu == 0) {
				DexProcess();
			}
			// The info bar list is rebuilt before queued events are handled, every frame and in
			// every mode.
			SetInfoList();
			DoEvent();
		}

		/**
		 * 下の情報欄の並び: 資金、開発中の企画 (InfoIndex 1)、発売中のゲーム、自社ハード
		 */
		void SetInfoList() {
			// Entry 0 is always the money panel, and entry 1 is the project while KikakuSigotoNow
			// is positive. Then each used sales slot follows in slot order: mode 3 for the
			// hardware slot marked 999, mode 1 for games, with InfoList holding the slot. A
			// running project and slots {5, -1, 999} give modes {2, 0, 1, 3} and lists {0, 0, 0,
			// 2}. InfoIndex is pulled back if the list shrank.
			InfoMax = 0;
			InfoMode[InfoMax] = 2;
			InfoList[InfoMax++] = 0;
			if (KikakuSigotoNow > 0) {
				InfoMode[InfoMax] = 0;
				InfoList[InfoMax++] = 0;
			}
			for (int i = 0; i < HanbaiGame.Length && InfoMax < InfoMode.Length; i++) {
				if (HanbaiGame[i] == -1) {
					continue;
				}
				InfoMode[InfoMax] = (HanbaiGame[i] == 999) ? 3 : 1;
				InfoList[InfoMax++] = i;
			}
			if (InfoIndex >= InfoMax) {
				InfoIndex = InfoMax - 1;
			}
		}

		/**
		 * 事務所の人 (Human*) の移動とアニメ。位置 HumanX/HumanY は足元の 10 倍 (事務所の座標)。
		 * HumanGoalPoint に向かって横、縦の順に歩き、着いたら HumanNowPoint = HumanGoalPoint, HumanStop = 1。
		 * 地点 0..8 は机、10 は出口 (HumanMode 8 か HumanGoHome なら着いて消える)、それ以外 (100) は集合場所
		 */
		void HumanProcess() {
			// Moves every enabled office person one step per frame. Positions are in tenths of a
			// pixel and the step is 10 * (1 + GameSpeed), one pixel per frame at speed 0. Walking
			// is horizontal first, then vertical. Directions are 0 up, 1 right, 2 down and 3 left.
			// The frame is direction * 4 plus WALK_ANIME, which steps through 0, 2, 0, 3, holding
			// each for 4 frames.
			for (int h = 0; h < HumanMax; h++) {
				if (HumanEnabled[h] <= 0) {
					continue;
				}
				if (HumanFukiTime[h] > 0) {
					HumanFukiTime[h]--;
				}
				int gx = OfficePointX(h, HumanGoalPoint[h]) * 10;
				int gy = OfficePointY(h, HumanGoalPoint[h]) * 10;
				// A person already stopped at the goal is snapped to the goal's coordinates every
				// frame, so a new desk layout after CallHikkosi moves seated people at once.
				if (HumanStop[h] == 1 && HumanNowPoint[h] == HumanGoalPoint[h]) {
					HumanX[h] = gx;
					HumanY[h] = gy;
				} else if (HumanX[h] != gx || HumanY[h] != gy) {
					int sp = 10 * (1 + GameSpeed);
					int dir;
					HumanStop[h] = 0;
					if (HumanX[h] != gx) {
						dir = (gx > HumanX[h]) ? 1 : 3;
						// The step is the remaining distance clamped to plus or minus sp: x 350,
						// goal 420 and sp 10 give 360.
						HumanX[h] += System.Math.Max(-sp, System.Math.Min(sp, gx - HumanX[h]));
					} else {
						dir = (gy > HumanY[h]) ? 2 : 0;
						HumanY[h] += System.Math.Max(-sp, System.Math.Min(sp, gy - HumanY[h]));
					}
					HumanDegree[h] = dir;
					HumanWalkLong[h]++;
					HumanAnime[h] = dir * 4 + WALK_ANIME[HumanWalkLong[h] / 4 % 4];
					continue;
				} else {
					// On arrival the goal becomes the current point and the timers reset. Arriving
					// at the exit, point 10, while leaving (HumanMode 8 or HumanGoHome) removes
					// the person.
					HumanNowPoint[h] = HumanGoalPoint[h];
					HumanStop[h] = 1;
					HumanTime[h] = 0;
					HumanWalkLong[h] = 0;
					if (HumanGoalPoint[h] == 10 && (HumanMode[h] == 8 || HumanGoHome[h] != 0)) {
						HumanEnabled[h] = 0;
						continue;
					}
				}
				HumanTime[h]++;
				// Idle poses: a positive HumanWait alternates frames 17 and 8 every 6 frames. At a
				// desk the pose is 25, toggling with 26 every 6 ticks while a project runs and the
				// person has stamina. Elsewhere frames 8 and 9 alternate every 12 frames.
				if (HumanWait[h] > 0) {
					// 喜ぶ (開発終了の後など)
					HumanWait[h]--;
					HumanAnime[h] = (HumanWait[h] / 6 % 2 == 0) ? 17 : 8;
				} else if (HumanNowPoint[h] >= 0 && HumanNowPoint[h] <= 8) {
					// 机で座る。開発中で体力があれば仕事のコマ
					HumanAnime[h] = 25;
					if (KikakuSigotoNow > 0 && HumanTairyoku[h] > 0) {
						HumanAnime[h] += KeyAnimeT / 6 % 2;
					}
				} else {
					HumanAnime[h] = 8 + HumanTime[h] / 12 % 2;
				}
			}
		}

		/**
		 * 地点 p の足元の位置 (事務所の座標)。h は集合場所で並ぶ順
		 */
		int OfficePointX(int h, int p) {
			// Desk p's foot x is its frame's left edge plus 35, so office 0 desk 1 gives 111 + 35
			// = 146. The exit is at x 12. Any other point spreads people 20 pixels apart by h % 9,
			// from 40 to 200.
			if (p >= 0 && p <= 8) {
				return DESK_X[KaishaOffice][p] + 3 + 32;
			}
			if (p == 10) {
				return 12;
			}
			return 40 + h % 9 * 20;
		}

		int OfficePointY(int h, int p) {
			// Desk feet are 40 below the frame top; the exit is at y 222 and the gathering line at
			// 216.
			if (p >= 0 && p <= 8) {
				return DESK_Y[KaishaOffice][p] + 8 + 32;
			}
			if (p == 10) {
				return 222;
			}
			return 216;
		}

		/**
		 * 1週ごとの進行 (MainProcess で TimeDay が進んだ時)
		 */
		void WeekProcess() {
			int i, j;
			// The weekly steps run in this order: sales, money, stamina, flames, hiring result,
			// orders, a possible new order, random development and blackout events, then the
			// calendar.
			SalesProcess();
			MoneyProcess();
			// 体力の回復と、炎の表示の終わり
			for (j = 1; j < KaishaZisyaMax; j++) {
				if (ZisyaSyain[j] >= 0) {
					int h = SyainHuman[ZisyaSyain[j]];
					HumanTairyoku[h] = System.Math.Min(SyainTaikyu[ZisyaSyain[j]], HumanTairyoku[h] + SyainTaikyu[ZisyaSyain[j]] / 10);
				}
			}
			for (i = 0; i < ParaHonou.Length; i++) {
				ParaHonou[i] = 0;
			}
			// 社員募集の結果
			if (BosyuKetteiDay > 0) {
				// BosyuKetteiDay counts the weeks to the hiring result, and event 3 is queued when
				// it reaches 0.
				BosyuKetteiDay--;
				if (BosyuKetteiDay == 0) {
					AddEvent(3, 0, 0);
				}
			}
			// 受注: 請けた案件の締切、出ている依頼の残り週
			for (j = 0; j < ZyuchuEnabled.Length; j++) {
				// The order being worked on (state 2, mode 5, KikakuZyuchu j) counts its deadline
				// down and queues event 4 at 0 unless one is already queued. An offered order
				// (state 1) expires when its remaining weeks run out.
				if (ZyuchuEnabled[j] == 2 && KikakuMode == 5 && KikakuZyuchu == j) {
					if (ZyuchuSimekiri[j] > 0) {
						ZyuchuSimekiri[j]--;
					}
					if (ZyuchuSimekiri[j] == 0 && !IsEvent(4)) {
						AddEvent(4, j, 0);
					}
				} else if (ZyuchuEnabled[j] == 1 && --ZyuchuNokoriDay[j] <= 0) {
					ZyuchuEnabled[j] = 0;
				}
			}
			// 新しい依頼 (今の社屋で受けられる案件から、同じ案件は1つまで)
			int[] anken = new int[AnkenMax];
			int n = 0;
			// New offers come only from cases whose AnkenOffice is not above the current office.
			// The slots are scanned from the end so free ends on the lowest free slot, and a case
			// already held in any slot is not offered again. Even then an offer appears only one
			// week in three.
			for (i = 0; i < AnkenMax; i++) {
				if (AnkenOffice[i] <= KaishaOffice) {
					anken[n++] = i;
				}
			}
			int a = anken[Rndm(n)];
			int free = -1;
			for (j = ZyuchuEnabled.Length - 1; j >= 0; j--) {
				if (ZyuchuEnabled[j] == 0) {
					free = j;
				} else if (ZyuchuAnken[j] == a) {
					a = -1;
					break;
				}
			}
			if (Rndm(3) == 0 && a >= 0 && free >= 0) {
				ZyuchuEnabled[free] = 1;
				ZyuchuAnken[free] = a;
				ZyuchuHousyu[free] = AnkenHousyu[a];
				ZyuchuSimekiri[free] = AnkenSimekiri[a];
				ZyuchuNokoriDay[free] = AnkenNokoriDay[a];
				for (i = 0; i < 4; i++) {
					ZyuchuPara[free][i] = AnkenPara[a][i];
				}
			}
			// 開発中の出来事: 能力アップの挑戦 (机で働いている社員)、停電
			if (KikakuSigotoNow > 0 && KikakuMode != 1 && KikakuMode != 2 && Rndm(10) == 0 && !IsEvent(5)) {
				// During development other than modes 1 and 2, one week in ten picks a random
				// person and queues event 5 if that person is a working staff member at a desk.
				int h = Rndm(HumanMax);
				if (HumanEnabled[h] > 0 && HumanSyurui[h] == 0 && HumanZisya[h] >= 1 && HumanAtDesk(h)) {
					AddEvent(5, h, 0);
				}
			}
			// One week in a hundred starts a blackout unless one is already running.
			if (Rndm(100) == 0 && EventCall[3] == 0) {
				EventCall[3] = 1;
			}
			CalendarProcess();
		}

		/*
		 * mode のイベントが予約されているか
		 */
		bool IsEvent(int mode) {
			// Searches the whole queue, including events added earlier this frame.
			for (int i = 0; i < EventMode.Length; i++) {
				if (EventMode[i] == mode) {
					return true;
				}
			}
			return false;
		}

		/**
		 * 開発の進行 (毎フレーム)。机にいて体力のある社員 (社長は除く) が BALL_WAIT ごとに仕事の玉 (HumanBall*) を出し、
		 * BALL_FLIGHT で企画に届く (CallBallEnd で途中の玉は消える)。
		 * KikakuMode 0: ゲーム (仕事量が KikakuSigotoMax でイベント 1)、1: デバッグ (バグ KikakuPara[4] が 0 でイベント 1)、
		 * 5: 受注 (ZyuchuPara まで)、7/8: 自社ハード (KikakuNewHardPara まで)。2 (完成) は進まない
		 */
		void DevelopProcess() {
			// Runs once per frame from MainProcess. Modes 2, 3, 4 and 6 do nothing, and nothing
			// happens while the completion event is queued.
			if (KikakuSigotoNow <= 0 || KikakuMode == 2 || KikakuMode == 3 || KikakuMode == 4 || KikakuMode == 6) {
				return;
			}
			if (IsEvent(1)) {
				return;
			}
			// 目標に届いたら (会議やアイテムで届いた時も) 完成のイベント
			if (KikakuMode == 0 ? KikakuSigotoNow >= KikakuSigotoMax : KikakuMode == 1 ? KikakuPara[4] <= 0 : WorkPara(0) < 0) {
				// Completion comes in mode 0 when work reaches KikakuSigotoMax, in mode 1 when no
				// bugs remain, and in modes 5, 7 and 8 when WorkPara finds no parameter below its
				// goal. Employee 0 is passed only because WorkPara needs someone to compare with.
				AddEvent(1, 0, 0);
				return;
			}
			for (int h = 0; h < HumanMax; h++) {
				// Only staff (HumanSyurui 0) holding a seat from 1 and sitting at a desk take
				// part, so whoever is in seat 0 never throws.
				if (HumanEnabled[h] <= 0 || HumanSyurui[h] != 0 || HumanZisya[h] < 1 || !HumanAtDesk(h)) {
					continue;
				}
				int s = HumanSyain[h];
				HumanBallTime[h] += 1 + GameSpeed;
				if (HumanBallMode[h] == 0) {
					int p = WorkPara(s);
					// A ball waits BALL_WAIT * 100 / SyainSpeed frames and needs stamina and an
					// open parameter; each throw costs 4 stamina. Its value is 1 + ParaData / 40
					// plus 0 or 1, so a skill of 85 gives 3 or 4. While debugging it is 1 + the
					// job's main skill / 100.
					if (HumanBallTime[h] < BALL_WAIT * 100 / SyainSpeed[s] || HumanTairyoku[h] <= 0 || p < 0) {
						continue;
					}
					// 玉を出す (炎の予約がある席なら3倍)
					HumanBallMode[h] = 1;
					HumanBallTime[h] = 0;
					HumanBallIndex[h] = p;
					HumanBallNumber[h] = (p == 4) ? 1 + ParaData(s, SyainJobType[s] % 4) / 100 : 1 + ParaData(s, p) / 40 + Rndm(2);
					// A flame reserved on the thrower's seat is used up: the value triples, the
					// parameter is flagged to shake until the week ends, and a bubble shows.
					if (ZisyaYoyakuHonou[HumanZisya[h]] == 1) {
						ZisyaYoyakuHonou[HumanZisya[h]] = 0;
						HumanBallNumber[h] *= 3;
						ParaHonou[p] = 1;
						CallFuki(h, 21, 40, 0, 1);
					}
					HumanTairyoku[h] = System.Math.Max(0, HumanTairyoku[h] - 4);
				} else if (HumanBallTime[h] >= BALL_FLIGHT) {
					BallArrive(s, HumanBallIndex[h], HumanBallNumber[h]);
					CallBallEnd(h, 0);
				}
			}
		}

		/*
		 * 社員 s の玉 (能力 p に n) が企画に届いた
		 */
		void BallArrive(int s, int p, int n) {
			// Starts the landing digit jump for parameter p. Debug balls remove bugs down to 0;
			// other balls add to the parameter up to its goal.
			ParaTime[p][0] = 1;
			if (p == 4) {
				// デバッグ
				KikakuPara[4] = System.Math.Max(0, KikakuPara[4] - n);
				return;
			}
			KikakuPara[p] = System.Math.Min(KikakuPara[p] + n, ParaGoal(p));
			if (KikakuMode != 0) {
				return;
			}
			// In game mode the ball also adds 15 + skill / 5 work, capped at the maximum. It may
			// add a bug with a max(1, 12 - skill / 20) percent chance: skill 100 gives 7 percent,
			// and 220 or more gives 1 percent.
			KikakuSigotoNow = System.Math.Min(KikakuSigotoNow + 15 + ParaData(s, p) / 5, KikakuSigotoMax);
			if (Rndm(100) < System.Math.Max(1, 12 - ParaData(s, p) / 20)) {
				KikakuPara[4]++;
				ParaTime[4][0] = 1;
			}
			// 進み具合で グラフィック (12)、サウンド (13) の段階、能力が 100 に届いたら 25 (1回ずつ)
			int per = KikakuSigotoNow * 100 / KikakuSigotoMax;
			// Event 12 fires once when work reaches 30 percent and event 13 once at 60; the else
			// means one arrival queues at most one of them. Event 25 needs KikakuEventTime[9] to
			// be -1 and the parameter to be 100 or more.
			if (KikakuEventTime[0] == 0 && per >= 30) {
				KikakuEventTime[0] = 1;
				AddEvent(12, 0, 0);
			} else if (KikakuEventTime[1] == 0 && per >= 60) {
				KikakuEventTime[1] = 1;
				AddEvent(13, 0, 0);
			}
			if (KikakuEventTime[9] == -1 && KikakuPara[p] >= 100 && !IsEvent(25)) {
				AddEvent(25, p, 0);
			}
		}

		/*
		 * 社員 s が上げる能力: 一番得意な能力 (受注・自社ハードは目標に届いていないものの中で、なければ -1)。デバッグ中は 4
		 */
		int WorkPara(int s) {
			// Debugging always works on parameter 4. Otherwise this returns the employee's
			// strongest parameter among those still below goal, taking the lower index on ties. In
			// game mode every goal is 999, so that is nearly always the strongest skill.
			if (KikakuMode == 1) {
				return 4;
			}
			int best = -1;
			for (int i = 0; i < 4; i++) {
				if (KikakuPara[i] < ParaGoal(i) && (best < 0 || ParaData(s, i) > ParaData(s, best))) {
					best = i;
				}
			}
			return best;
		}

		/*
		 * 能力 i の上限: ゲームは 999、受注は ZyuchuPara、自社ハードは KikakuNewHardPara
		 */
		int ParaGoal(int i) {
			// Game mode caps every parameter at 999.
			if (KikakuMode == 5) {
				return ZyuchuPara[KikakuZyuchu][i];
			}
			if (KikakuMode == 7 || KikakuMode == 8) {
				return KikakuNewHardPara[i];
			}
			return 999;
		}

		//################################################################################
		// 暦: ハードの発表と撤退、年ごとの行事、時々の出来事 (WeekProcess から)、ゲームデックス (MainMode 4)
		//################################################################################

		// 年の中の週 (TimeDay % 48、0 = 1月の1週): ゲームデックスは 9月の1週、電脳アワードは 12月の最後の週
		const int DEX_WEEK = 32;
		/// <summary>
		/// DEX_WEEK 32 is the first week of month 9 and AWARD_WEEK 47 is the last week of the year,
		/// both counted as TimeDay % 48.
		/// </summary>
		const int AWARD_WEEK = 47;
		// 始めに話のある年 (イベント 14 の EventSuzi)
		static readonly int[] TALK_YEAR = { 4, 9, 11, 13, 15 };
		// 新聞の話題 (イベント 21 の EventSuzi)。1, 6 は社員、2 はハード、3, 4, 40, 44, 45 は発売したゲームが要る
		static readonly int[] NEWS_TOPIC = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 11, 12, 13, 14, 15, 18, 19, 40, 41, 42, 43, 44, 45 };
		// 起きたことを新聞が伝える話題 (NewsTalk 1 = 待ち、2 = 済み。9 は部門 + 1 を持ち、済みは -1)
		static readonly int[] NEWS_TALK = { 9, 10, 46, 60, 61 };
		// 客層の出来事 (イベント 15 の EventSuzi)
		static readonly int[] AUDIENCE = { 1, 15, 16, 30, 31, 32, 33, 34 };
		// ゲームデックスのブースの前 (GameDexSpot 0-3) の足元 (ドット)
		static readonly int[] DEX_SPOT_X = { 76, 105, 134, 163 };
		/// <summary>
		/// Foot y in pixels of the four booth fronts; DexProcess multiplies it by 10.
		/// </summary>
		const int DEX_SPOT_Y = 182;

		/**
		 * 1週ごとの暦 (WeekProcess の最後)。ハードは HardYoteiDay に発表 (2)、HardEndDay に撤退 (HardEnabled 3、ニュース 26)。
		 * 年の始めに世代交代 (22) と話 (14)、ゲームデックス (8)、電脳アワード (2)、GameEndYear 年の最後にエンディング (30)。
		 * 時々: 新聞 (21)、客層の出来事 (15, 24)、アイテム屋 (7)、引越しの話 (10)。ジャンル・内容のレベル (23) と人気の移ろい
		 */
		void CalendarProcess() {
			// Queues the weekly calendar events. AddEvent only queues them, so they are handled
			// later in queue order.
			int i, j, k;
			int week = TimeDay % 48;
			int year = TimeDay / 48 + 1;
			// Planned hardware (state 1) is announced with event 2 in its week. Released hardware
			// (state 2) is withdrawn on HardEndDay and becomes state 3. The year-end award also
			// uses event 2, told apart by a third argument of 1.
			for (i = 0; i < HardMax; i++) {
				if (HardEnabled[i] == 1 && TimeDay == HardYoteiDay[i]) {
					AddEvent(2, i, 0);
				} else if (HardEnabled[i] == 2 && TimeDay == HardEndDay[i]) {
					HardEnabled[i] = 3;
					AddEvent(26, i, 0);
				}
			}
			// Week 0 of each year queues event 22. It also queues event 14 with the year number
			// when that year is in TALK_YEAR, such as year 4.
			if (week == 0) {
				AddEvent(22, 0, 0);
				if (System.Array.IndexOf(TALK_YEAR, year) >= 0) {
					AddEvent(14, year, 0);
				}
			}
			if (week == DEX_WEEK) {
				AddEvent(8, 0, 0);
			}
			if (week == AWARD_WEEK) {
				AddEvent(2, 0, 1);
				// In the last week of GameEndYear, the ending event follows the award.
				if (year == GameEndYear) {
					AddEvent(30, 0, 0);
				}
			}

			// 新聞: 伝えることがあればそれを、なければ時々、要るもの (社員・ハード・ゲーム) のある話題を
			if (!IsEvent(21)) {
				int topic = -1;
				int arg = 0;
				// Pending news is told first: a NEWS_TALK topic whose flag is 1, or topic 9 with
				// any positive value, which is passed on as the argument. After use the flag
				// becomes 2, or -1 for topic 9.
				for (i = 0; i < NEWS_TALK.Length && topic < 0; i++) {
					k = NEWS_TALK[i];
					if (NewsTalk[k] == 1 || k == 9 && NewsTalk[k] > 0) {
						topic = k;
						arg = NewsTalk[k];
						NewsTalk[k] = (short)((k == 9) ? -1 : 2);
					}
				}
				// Otherwise, one week in twelve picks a random topic and a random subject for it.
				// The subject is a seated employee for topics 1 and 6, released hardware for 2, a
				// released game for 3, 4, 40, 44 and 45, and 0 for the rest. Only indexes below
				// SyainMax are scanned, and a topic with no subject is dropped.
				if (topic < 0 && Rndm(12) == 0) {
					topic = NEWS_TOPIC[Rndm(NEWS_TOPIC.Length)];
					int[] list = new int[SyainMax];
					int n = 0;
					for (i = 0; i < list.Length; i++) {
						if (topic == 1 || topic == 6) {
							if (i >= 1 && i < KaishaZisyaMax && ZisyaSyain[i] >= 0) {
								list[n++] = ZisyaSyain[i];
							}
						} else if (topic == 2) {
							if (i < HardMax && HardEnabled[i] == 2) {
								list[n++] = i;
							}
						} else if (topic == 3 || topic == 4 || topic == 40 || topic >= 44) {
							if (i < GameEnabled.Length && GameEnabled[i] >= 1) {
								list[n++] = i;
							}
						} else if (i == 0) {
							list[n++] = 0;
						}
					}
					arg = (n > 0) ? list[Rndm(n)] : -1;
					if (arg < 0) {
						topic = -1;
					}
				}
				if (topic >= 0) {
					AddEvent(21, topic, arg);
				}
			}
			// One week in 100 queues an audience event, and one in 150 queues event 24 with a
			// value from 1 to 4.
			if (Rndm(100) == 0) {
				AddEvent(15, AUDIENCE[Rndm(AUDIENCE.Length)], 0);
			}
			if (Rndm(150) == 0) {
				AddEvent(24, 1 + Rndm(4), 0);
			}
			// アイテム屋は前に来てから 12-24 週のうちに来る
			if (++ItemRaikyakuRndGo > 12 + Rndm(12) && !IsEvent(7)) {
				// The item seller counter rises every week and is compared with a fresh 12 to 23
				// each time, so a visit grows likelier the longer it has been. The counter resets
				// only when the visit is queued.
				ItemRaikyakuRndGo = 0;
				AddEvent(7, 0, 0);
			}
			// 引越しの話: 次の社屋の費用の倍の資金があれば時々
			if (KaishaOffice < 2 && Shikin >= OfficeHikkosiHiyou[KaishaOffice] * 2 && Rndm(24) == 0 && !IsEvent(10)) {
				// A move is offered one week in 24 when funds are at least twice the next move's
				// cost, for example 6000 from office 0.
				AddEvent(10, 0, 0);
			}

			// ジャンル・内容のレベル: 企画で入れた方向性 (HaveHoukou、SubForm.Keys.cs の ModeForm 51) が今のレベルの上限に届いたら上がる (5 まで)
			for (i = 0; i < ZyanruMax; i++) {
				// The tens digit of a genre's level, from 1 to 4, marks its tier. Reaching that
				// tier's threshold in ZyanruHoukouLevel (20, 40, 70, 100) raises the level by 10
				// and announces it, so level 20 needs 40.
				j = ZyanruLevel[i] / 10;
				if (j >= 1 && j <= 4 && ZyanruHaveHoukou[i] >= ZyanruHoukouLevel[j]) {
					ZyanruLevel[i] += 10;
					AddEvent(23, 0, i);
				}
				// まだ選べないジャンルは、その職業のレベルの社員が来たら選べる
				for (j = 1; j < KaishaZisyaMax && ZyanruEnabled[i] == 1; j++) {
					// A locked genre (1) becomes available (2) as soon as any seated employee has
					// the required level in the job named by ZyanruJobPoint.
					if (ZisyaSyain[j] >= 0 && SyainJobLevel[ZisyaSyain[j]][ZyanruJobPoint[i]] >= ZyanruJobLevel[i]) {
						ZyanruEnabled[i] = 2;
						AddEvent(23, 0, i);
					}
				}
			}
			for (i = 0; i < NaiyoMax; i++) {
				j = NaiyoLevel[i] / 10;
				if (j >= 1 && j <= 4 && NaiyoHaveHoukou[i] >= NaiyoHoukouLevel[j]) {
					NaiyoLevel[i] += 10;
					AddEvent(23, 1, i);
				}
			}
			// 人気は月の始めに移ろう (もとの人気 NinkiMoto の ±10 の中で)
			if (TimeDay % 4 == 0) {
				// Popularity drifts in the first week of each month.
				for (i = 0; i < ZyanruMax; i++) {
					ZyanruNinkiNow[i] = Ninki(ZyanruNinkiNow[i], ZyanruNinkiMoto[i]);
				}
				for (i = 0; i < NaiyoMax; i++) {
					NaiyoNinkiNow[i] = Ninki(NaiyoNinkiNow[i], NaiyoNinkiMoto[i]);
				}
			}
		}

		/*
		 * 1か月の人気の移ろい: now から -2..+2、moto の ±10 の中 (1 より下にはならない)
		 */
		int Ninki(int now, int moto) {
			// Moves by -2 to +2 and clamps the result to moto plus or minus 10, never below 1.
			// Moto 20, now 29 and +2 give 31, which is clamped to 30.
			return System.Math.Max(1, System.Math.Max(moto - 10, System.Math.Min(moto + 10, now + Rndm(5) - 2)));
		}

		/**
		 * ゲームデックス (MainMode 4、準備は SubForm.Keys.cs のアクション 15) の1フレーム。GameDexTime が進み、
		 * 知名度 GameDexTimeido が高いほど早く来場者 (HumanDex*、画面の外から) が増える。来場者は空いているブースの前
		 * (GameDexSpot) か会場のどこかへ歩き、しばらく見てから外へ出て、また来る。ブースの前に着くと吹き出しが出て、
		 * 来場者数 GameDexHuman が人気 GameDexNinki で増え、記録 GameDexSaiko を越えると DexSaikoTime = 1 (描画が点滅させる)。
		 * GameDexEndTime がなくなったら結果を話す (アクション 16 が BGM を止めて事務所へ戻す)
		 */
		void DexProcess() {
			int i, k;
			// GameDexTime 0 marks the first frame of a show and clears the visitors.
			if (GameDexTime == 0) {
				HumanDexMax = 0;
			}
			GameDexTime++;
			// When the show time runs out, narration with the company line, the visitor total and,
			// after a new record, the record line is opened, and KaiwaNextAction is set to 16.
			// Opening it sets ModeForm 14, so MainProcess stops calling this method.
			if (--GameDexEndTime <= 0) {
				string s = StringUtil.Replace(TextFile[1051], KaishaName) + StringUtil.Replace(TextFile[1052], UNI("", GameDexHuman));
				if (DexSaikoTime > 0) {
					s += TextFile[1862];
				}
				AddKaiwa(s, 0);
				KaiwaNextAction = 16;
				return;
			}
			// A visitor is added every max(4, 60 - GameDexTimeido / 5) frames, up to the array
			// size. GameDexTimeido 100 gives one every 40 frames, and 280 or more gives one every
			// 4.
			if (HumanDexMax < HumanDexX.Length && GameDexTime % System.Math.Max(4, 60 - GameDexTimeido / 5) == 0) {
				HumanDexFukiTime[HumanDexMax] = 0;
				HumanDexMode[HumanDexMax++] = 0;
			}
			for (i = 0; i < HumanDexMax; i++) {
				// Mode 0 picks a target: the first free booth front, which is claimed at once, or
				// else a random spot 20 to 219 across and 176 to 198 down in pixels.
				if (HumanDexMode[i] == 0) {
					// 行き先: 空いているブースの前、なければ会場のどこか
					HumanDexSpot[i] = -1;
					for (k = 0; k < GameDexSpot.Length && HumanDexSpot[i] < 0; k++) {
						if (GameDexSpot[k] == 0) {
							GameDexSpot[k] = 1;
							HumanDexSpot[i] = k;
							HumanDexPX[i] = DEX_SPOT_X[k] * 10;
							HumanDexPY[i] = DEX_SPOT_Y * 10;
						}
					}
					if (HumanDexSpot[i] < 0) {
						HumanDexPX[i] = (20 + Rndm(200)) * 10;
						HumanDexPY[i] = (176 + Rndm(23)) * 10;
					}
					HumanDexMode[i] = 1;
				}
				// Mode 2 watches for 60 frames, facing up at a booth, then frees the booth and
				// walks off to the nearer side: x -300 or 2700 in tenths.
				if (HumanDexMode[i] == 2) {
					// 見ている (ブースの前は上を向いて)。終わったら場所を空けて外へ
					HumanDexAnime[i] = (HumanDexSpot[i] >= 0) ? 0 : 8 + HumanDexTime[i] / 12 % 2;
					if (++HumanDexTime[i] >= 60) {
						if (HumanDexSpot[i] >= 0) {
							GameDexSpot[HumanDexSpot[i]] = 0;
						}
						HumanDexPX[i] = (HumanDexX[i] < 1200) ? -300 : 2700;
						HumanDexMode[i] = 3;
					}
					continue;
				}
				// 歩く (横、縦の順)。着いたら 1: 見る、3: また来る
				int dir;
				// Walking moves 2 pixels per frame, horizontal before vertical. On arrival, mode 3
				// restarts the cycle at mode 0 and any other mode starts watching. At a booth,
				// each arrival adds GameDexNinki * (5 to 9) visitors, and a new high sets
				// DexSaikoTime to 1 once.
				if (HumanDexX[i] != HumanDexPX[i]) {
					dir = (HumanDexPX[i] > HumanDexX[i]) ? 1 : 3;
					HumanDexX[i] += System.Math.Max(-20, System.Math.Min(20, HumanDexPX[i] - HumanDexX[i]));
				} else if (HumanDexY[i] != HumanDexPY[i]) {
					dir = (HumanDexPY[i] > HumanDexY[i]) ? 2 : 0;
					HumanDexY[i] += System.Math.Max(-20, System.Math.Min(20, HumanDexPY[i] - HumanDexY[i]));
				} else if (HumanDexMode[i] == 3) {
					HumanDexMode[i] = 0;
					continue;
				} else {
					HumanDexMode[i] = 2;
					HumanDexTime[i] = 0;
					if (HumanDexSpot[i] >= 0) {
						HumanDexFukiIndex[i] = 40;
						HumanDexFukiTime[i] = 40;
						GameDexHuman += GameDexNinki * (5 + Rndm(5));
						if (GameDexHuman > GameDexSaiko) {
							GameDexSaiko = GameDexHuman;
							if (DexSaikoTime == 0) {
								DexSaikoTime = 1;
							}
						}
					}
					continue;
				}
				HumanDexDegree[i] = dir;
				HumanDexWalk[i]++;
				HumanDexAnime[i] = dir * 4 + WALK_ANIME[HumanDexWalk[i] / 4 % 4];
			}
		}

		/**
		 * 1週ごとの販売 (WeekProcess から)。販売枠 HanbaiGame のゲーム (999 は自社ハード) ごとに今週の本数を出し、
		 * 12週の HanbaiWeekly/HanbaiChart ([0] が今週、チャートの順位は 31 で圏外) を送る。
		 * 本数は評価 (GameCrossTen)、ジャンル・内容の人気、ハードの台数、期待度 (GamePara[5])、ファン、
		 * 販売の人気 HanbaiNinkiLong (毎週下がる、雑誌で上がる) と宣伝 HanbaiBonus (%) から。売上は1本 1200円
		 */
		void SalesProcess() {
			int i, j, k;
			// KaishaFanMax sums GameZinko over 5 generations and both sexes; the new-game values
			// give 440 + 300 = 740.
			KaishaFanMax = 0;
			for (i = 0; i < 10; i++) {
				KaishaFanMax += GameZinko[i % 5][i / 5];
			}
			for (j = 0; j < HanbaiGame.Length; j++) {
				int g = HanbaiGame[j];
				if (g < 0) {
					continue;
				}
				long n;
				int before;
				// The hardware slot (999) ships a thirtieth of the gap to MyHardMaxSyukka each
				// week.
				if (g == 999) {
					// 自社ハード: 最大出荷数 MyHardMaxSyukka に向かって売れる
					g = HardPointIndex[MyHardPoint];
					before = HardSyukka[g];
					n = (MyHardMaxSyukka - HardSyukka[g]) / 30;
					HardSyukka[g] += (int)n;
				} else {
					before = GameSyukka[g];
					// Weekly game copies, computed in long. Score 28 gives 28 * 28 * 25 = 19600,
					// and popularity 20 + 15 makes it 26460. Hardware at 5,000,000 units gives
					// (100 + 500) / 600 and leaves 26460. Hype 10 makes 29106, plus 740 fans gives
					// 29846. Then the slot's popularity and ad bonus percentages apply, then a 90
					// to 110 percent random factor. A game with GameEnabled 3 sells 0.
					n = (long)GameCrossTen[g] * GameCrossTen[g] * 25;
					n = n * (100 + ZyanruNinkiNow[GameZyanru[g]] + NaiyoNinkiNow[GameNaiyo[g]]) / 100;
					n = n * (100 + HardSyukka[GameHard[g]] / 10000) / 600;
					n = n * (100 + GamePara[g][5]) / 100 + KaishaFanMax;
					n = n * HanbaiNinkiLong[j] / 100 * (100 + HanbaiBonus[j]) / 100;
					n = n * (90 + Rndm(21)) / 100;
					if (GameEnabled[g] == 3) {
						n = 0;
					}
					GameSyukka[g] += (int)n;
				}
				// Shifts the 12-week history down so index 0 can hold this week.
				for (i = HanbaiWeekly[j].Length - 1; i > 0; i--) {
					HanbaiWeekly[j][i] = HanbaiWeekly[j][i - 1];
					HanbaiChart[j][i] = HanbaiChart[j][i - 1];
				}
				// Rank falls as sales rise: 0 copies give 31 (unranked), 25000 give 6, 145000 give
				// 2, and 295000 or more give 1.
				int rank = (int)System.Math.Min(31, 1 + 150000 / (n + 5000));
				HanbaiWeekly[j][0] = (int)n;
				HanbaiChart[j][0] = rank;
				HanbaiTime[j]++;
				// Revenue is 1200 yen a copy in units of 10000 yen, taken as the change in the
				// floored running total so fractions carry over: 5 earlier copies and 5 new give
				// 10 * 1200 / 10000 - 0 = 1.
				int uriage = (int)((before + n) * 1200 / 10000 - (long)before * 1200 / 10000);
				SyukkaList[0] += (int)n;
				KaishaUriage += uriage;
				Calcu(uriage, 0);
				// The hardware slot ends once TimeWeekHanbai weeks have passed and weekly sales
				// fall under 100. No game events apply to it.
				if (HanbaiGame[j] == 999) {
					if (HanbaiTime[j] >= TimeWeekHanbai && n < 100) {
						HanbaiGame[j] = -1;
					}
					continue;
				}
				GameUriage[g] += uriage;
				// Slot popularity is multiplied each week by (70 + score / 2) percent, 90 for
				// score 40, and the ad bonus keeps 70 percent of itself.
				HanbaiNinkiLong[j] = HanbaiNinkiLong[j] * (70 + GameCrossTen[g] / 2) / 100;
				HanbaiBonus[j] = HanbaiBonus[j] * 70 / 100;
				BestSeller(g);

				// 出来事: 発売週の行列 (9)、チャートの新しい最高位 (11)、本数の節目 (17)、バグの回収 (18)、雑誌の特集 (19)
				if (HanbaiTime[j] == 1 && n >= 30000) {
					// A first week of 30000 or more queues event 9 with min(12, copies / 15000)
					// and the strongest of parameters 0 to 3.
					k = 0;
					for (i = 1; i < 4; i++) {
						if (GamePara[g][i] > GamePara[g][k]) {
							k = i;
						}
					}
					AddEvent(9, (int)System.Math.Min(12, n / 15000), k);
				}
				// A new best rank inside the chart queues event 11. GameTopChart keeps the best
				// rank, with 0 meaning none yet.
				if (rank <= 30 && (GameTopChart[g] == 0 || rank < GameTopChart[g])) {
					AddEvent(11, j, 0);
				}
				if (GameTopChart[g] == 0 || rank < GameTopChart[g]) {
					GameTopChart[g] = rank;
				}
				// MILESTONE is in units of 10000 copies. Each milestone is flagged in HanbaiEvent
				// from index 4, and at most one is announced per week, so a big week reaches
				// several over successive weeks.
				for (i = 0; i < MILESTONE.Length; i++) {
					if (HanbaiEvent[j][4 + i] == 0 && GameSyukka[g] >= MILESTONE[i] * 10000) {
						HanbaiEvent[j][4 + i] = 1;
						AddEvent(17, g, 4 + i);
						break;
					}
				}
				// In the second week, a game with bugs may be recalled with a GamePara[4] in 10
				// chance, graded severe from 5 bugs. A score of 20 or more gets a magazine feature
				// graded min(4, (score - 20) / 5).
				if (HanbaiTime[j] == 2 && GamePara[g][4] > 0 && Rndm(10) < GamePara[g][4]) {
					AddEvent(18, (GamePara[g][4] >= 5) ? 1 : 0, g);
				}
				if (HanbaiTime[j] == 2 && GameCrossTen[g] >= 20) {
					AddEvent(19, System.Math.Min(4, (GameCrossTen[g] - 20) / 5), g);
				}
				// 売り切った (TimeWeekHanbai 週は売る) か回収したら販売を終える
				if (GameEnabled[g] == 3 || HanbaiTime[j] >= TimeWeekHanbai && HanbaiNinkiLong[j] < 5) {
					// A slot closes when GameEnabled is 3, or after TimeWeekHanbai weeks once its
					// popularity is under 5. A game on sale (2) goes back to released (1).
					if (GameEnabled[g] == 2) {
						GameEnabled[g] = 1;
					}
					GameHanbai[g] = -1;
					HanbaiGame[j] = -1;
				}
			}
			// 本数の多い順のゲーム (GameBestListGame[0] が一番売れたゲーム)
			k = 0;
			// GameBestListGame lists released games by copies, most first, using an insertion
			// sort.
			for (i = 0; i < GameEnabled.Length; i++) {
				if (GameEnabled[i] >= 1) {
					GameBestListGame[k++] = i;
				}
			}
			for (i = 0; i < k; i++) {
				for (j = i; j > 0 && GameSyukka[GameBestListGame[j]] > GameSyukka[GameBestListGame[j - 1]]; j--) {
					int t = GameBestListGame[j];
					GameBestListGame[j] = GameBestListGame[j - 1];
					GameBestListGame[j - 1] = t;
				}
			}
		}

		/*
		 * 会社のベスト (KaishaBestProject/Name/Honsu、本数の多い順に10本、-1 で終わり) にゲーム g を入れる
		 */
		void BestSeller(int g) {
			// 入っている所、なければ空き (-1)、どちらもなければ一番下 (本数がそれより多い時だけ入れ替える)
			int i = 0;
			// Finds the entry for the game's project; failing that, the first -1 end marker;
			// failing that, it stops at the last entry. A new entry moves the end marker down one
			// place, and the last entry is replaced only by more copies. The entry is then written
			// and bubbled up while it outsells the one above: 900, 500 plus a game now at 700
			// becomes 900, 700, 500.
			while (i < KaishaBestProject.Length - 1 && KaishaBestProject[i] != GameProject[g] && KaishaBestProject[i] != -1) {
				i++;
			}
			if (KaishaBestProject[i] == -1) {
				if (i + 1 < KaishaBestProject.Length) {
					KaishaBestProject[i + 1] = -1;
				}
			} else if (KaishaBestProject[i] != GameProject[g] && KaishaBestHonsu[i] >= GameSyukka[g]) {
				return;
			}
			KaishaBestProject[i] = GameProject[g];
			KaishaBestName[i] = GameTitle[g];
			KaishaBestHonsu[i] = GameSyukka[g];
			// 本数の多い順に上げる
			for (; i > 0 && KaishaBestHonsu[i] > KaishaBestHonsu[i - 1]; i--) {
				KaishaBestProject[i] = KaishaBestProject[i - 1];
				KaishaBestName[i] = KaishaBestName[i - 1];
				KaishaBestHonsu[i] = KaishaBestHonsu[i - 1];
				KaishaBestProject[i - 1] = GameProject[g];
				KaishaBestName[i - 1] = GameTitle[g];
				KaishaBestHonsu[i - 1] = GameSyukka[g];
			}
		}

		/**
		 * お金の区切り (WeekProcess から): 月の始めの給料日 (20)、年度 (4月) の始めに収支 SyusiList と出荷 SyukkaList を
		 * 前期へ送る (会社のレポートは3期)。ときどきボーナス (27) とアンケート (28)
		 */
		void MoneyProcess() {
			// Queues payday in the first week of every month.
			if (TimeDay % 4 == 0) {
				AddEvent(20, 0, 0);
			}
			// Week 12 of each year closes the accounting year. Each category's income and expense
			// move back one period and the oldest is dropped; shipped copies do the same.
			// GameKakoZinko keeps the current fan total.
			if (TimeDay % 48 == 12) {
				for (int i = 0; i < SyusiList.Length; i++) {
					for (int j = 0; j < 2; j++) {
						SyusiList[i][j][2] = SyusiList[i][j][1];
						SyusiList[i][j][1] = SyusiList[i][j][0];
						SyusiList[i][j][0] = 0;
					}
				}
				SyukkaList[2] = SyukkaList[1];
				SyukkaList[1] = SyukkaList[0];
				SyukkaList[0] = 0;
				GameKakoZinko = KaishaFanMax;
			}
			// Bonus event one week in 200; survey one week in 50 once any game exists.
			if (Rndm(200) == 0) {
				AddEvent(27, 0, 0);
			}
			if (GameMax > 0 && Rndm(50) == 0) {
				AddEvent(28, 0, 0);
			}
		}

		/**
		 * 事務所の Offscreen を作り直す (大きさは OfficeLayout、毎フレーム RenderOffice で描く)
		 */
		public void ResetOffscreen() {
			// Disposes the old Offscreen before creating a new one with RenderOffice as its
			// painter and OfficeLayout as its size.
			if (offGameScreen_ != null) {
				offGameScreen_.Dispose();
			}
			offGameScreen_ = Offscreen.CreateOffscreen(RenderOffice, null, OfficeLayout);
		}

		/// <summary>
		/// The Offscreen matches the game size, in ARGB32 with point filtering so the pixel art is
		/// not smoothed.
		/// </summary>
		void OfficeLayout(out int width, out int height, out Image.Format format, out Image.Filter filter) {
			width = GetGameWidth();
			height = GetGameHeight();
			format = Image.Format.ARGB32;
			filter = Image.Filter.Point;
		}

		/**
		 * 事務所を描く: 床、机と椅子と座った人、置物 (Objec*)、歩く人を足元の y の順に、最後に吹き出し
		 */
		bool RenderOffice(Graphics g, Offscreen offscreen) {
			// Returns false without drawing outside the office. A blackout fills dark grey and
			// skips everything else.
			if (MainMode != 0) {
				return false;
			}
			int w = GetGameWidth();
			int h = GetGameHeight();
			if (EventCall[3] > 0) {
				// 停電
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				FillRect(g, 0, 0, w, h);
				return true;
			}
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
			FillRect(g, 0, 0, w, h);
			// 床: _draw (GameForm.cs) が Offscreen の上に描く床と続く位置 (そこでは原点 + (0, 幅-41-240)、Offscreen は原点 + (0, 70))
			int fy = view_.GetGameWidth() - 41 - 240 - 70;
			// Floor top: the same viewWidth - 41 - 240 as _draw, less 70 because this picture is
			// shown 70 pixels down.
			if (imgFloorMain != null) {
				DrawImage(g, imgFloorMain, 0, fy, 0, 0, 240, imgFloorMain.GetHeight());
			}
			if (imgFloorParts != null) {
				DrawImage(g, imgFloorParts, 0, fy, 0, 0, 240, imgFloorParts.GetHeight());
			}
			// Everything after the floor uses office coordinates, shifted by OfficeOffsetY.
			g.SetOrigin(0, OfficeOffsetY());

			// 描く順 (足元の y): 0..8 机、100.. 人、1000.. 置物
			int[] key = new int[9 + HumanMax + ObjecMax];
			// Sort keys are foot y values: desks at DESK_Y + 40, walking people at HumanY / 10,
			// and objects at their bottom edge. obj codes 0 to 8 are desks, 100 and up are people,
			// 1000 and up are objects. People at a desk are left out here; DrawDesk draws them
			// between the chair back and the seat.
			int[] obj = new int[key.Length];
			int n = 0;
			for (int i = 0; i < KaishaZisyaMax && i < 9; i++) {
				key[n] = DESK_Y[KaishaOffice][i] + 8 + 32;
				obj[n++] = i;
			}
			for (int i = 0; i < HumanMax; i++) {
				if (HumanEnabled[i] > 0 && !HumanAtDesk(i)) {
					key[n] = HumanY[i] / 10;
					obj[n++] = 100 + i;
				}
			}
			for (int i = 0; i < ObjecMax; i++) {
				if (ObjecEnabled[i] > 0) {
					key[n] = ObjecY[i] + ObjecWY[i];
					obj[n++] = 1000 + i;
				}
			}
			// Insertion sort that swaps only on strictly smaller keys, so equal keys keep the
			// order desks, people, objects.
			for (int i = 0; i < n; i++) {
				for (int j = i; j > 0 && key[j] < key[j - 1]; j--) {
					int t = key[j];
					key[j] = key[j - 1];
					key[j - 1] = t;
					t = obj[j];
					obj[j] = obj[j - 1];
					obj[j - 1] = t;
				}
			}
			for (int i = 0; i < n; i++) {
				int o = obj[i];
				if (o >= 1000) {
					o -= 1000;
					// 置物: ObjecSyurui 0..2 は imgBihin_ (PC, 椅子, 机)、3 は imgMain2
					Image img = (ObjecSyurui[o] <= 2) ? imgBihin_[ObjecSyurui[o]] : imgMain2;
					// Object kinds 0 to 2 use imgBihin_; kind 3 uses imgMain2.
					DrawImage(g, img, ObjecX[o], ObjecY[o], ObjecCX[o], ObjecCY[o], ObjecWX[o], ObjecWY[o]);
				} else if (o >= 100) {
					o -= 100;
					DrawHuman(g, HumanX[o] / 10 - 8, HumanY[o] / 10 - 30, HumanFaceG[o], HumanBodyG[o], HumanAnime[o]);
				} else {
					DrawDesk(g, o);
				}
			}
			// Bubbles go on last so nothing covers them.
			for (int i = 0; i < HumanMax; i++) {
				if (HumanEnabled[i] > 0 && HumanFukiTime[i] > 0 && HumanFukiIndex[i] >= 0) {
					DrawFuki(g, HumanX[i] / 10 - 8, HumanY[i] / 10 - 30, HumanFukiIndex[i]);
				}
			}
			g.SetOrigin(0, 0);
			return true;
		}

		/// <summary>
		/// True only for a stopped person whose current point is a desk, 0 to 8.
		/// </summary>
		bool HumanAtDesk(int h) {
			return HumanStop[h] == 1 && HumanNowPoint[h] >= 0 && HumanNowPoint[h] <= 8;
		}

		/**
		 * 机 d: 机、椅子の背、そこに座っている人、椅子の前 (切り出しは SubForm.Company.cs の机の絵と同じ)
		 */
		void DrawDesk(Graphics g, int d) {
			// One desk is drawn as desk, chair back, the person seated there, then the chair seat
			// over them. DeskImgData rows are {sy, sx, h, w}. With ChairImgData's values, the back
			// is a 16x20 sprite 24 right and 4 down from the desk corner, and the seat is a 16x12
			// sprite from source x 48, 14 below the back.
			int x = DESK_X[KaishaOffice][d] + 3;
			int y = DESK_Y[KaishaOffice][d] + 8;
			int[] desk = DeskImgData[KaishaDesk];
			int[] chair = ChairImgData[KaishaChair];
			DrawImage(g, imgBihin_[2], x, y - DESK_OFFSET_Y[KaishaOffice], desk[1], desk[0], desk[3], desk[2]);
			DrawImage(g, imgBihin_[1], x + chair[12], y + chair[13], 0, chair[0], chair[1], chair[2]);
			for (int h = 0; h < HumanMax; h++) {
				if (HumanEnabled[h] > 0 && HumanAtDesk(h) && HumanNowPoint[h] == d) {
					DrawHuman(g, HumanX[h] / 10 - 8, HumanY[h] / 10 - 30, HumanFaceG[h], HumanBodyG[h], HumanAnime[h]);
				}
			}
			DrawImage(g, imgBihin_[1], x + chair[12] + chair[6], y + chair[13] + chair[7], chair[1] + chair[3] * 2, chair[0], chair[4], chair[5]);
		}

		/**
		 * 人 (左上 x, y) の上の吹き出し (GameForm.cs のゲームデックスと同じ組み立て)
		 */
		void DrawFuki(Graphics g, int x, int y, int fuki) {
			// The same four pieces as the game show bubble, without the spot offset: fw = FukiWX +
			// 24, halves fw / 2 + 1 and fw / 2 wide, the text strip 12 pixels in, and the tail
			// under the middle.
			int fw = FukiWX[fuki] + 24;
			DrawImage(g, imgMain, x + 10 - fw / 2, y - 22, 0, 195, fw / 2 + 1, 18);
			DrawImage(g, imgMain, x + 10 - fw / 2 + fw - fw / 2, y - 22, 72 - fw / 2, 195, fw / 2, 18);
			DrawImage(g, imgFukidasi, x + 10 - fw / 2 + 12, y - 22 + 4, FukiCX[fuki], FukiCY[fuki], FukiWX[fuki], 10);
			DrawImage(g, imgMain, x + 10 - 2, y - 22 + 16, 95, 0, 5, 4);
		}

		/**
		 * 事務所の座標 (SubForm の 240x240 の枠) の原点の Offscreen での y。
		 * Offscreen は _draw (GameForm.cs) の原点 + (0, 70) に描かれるので、その原点の決め方をなぞる
		 */
		int OfficeOffsetY() {
			// Repeats the office origin rules of _draw to find where the Offscreen lands, at oy +
			// 70. It then returns how far the 240x240 office frame, centred at (viewHeight - 240)
			// / 2, lies below that point. With both heights 480 and pad mode 0, oy is 75 and the
			// result is 120 - 145 = -25.
			int vh = view_.GetGameHeight();
			int gh = GetGameHeight();
			int mode = GamePad.GetInstance().GetMode();
			int oy = (gh - 240) / 2 - VIEW_Y;
			if (mode == 0 || gh <= 240 + 10) {
				oy = (vh - 240) / 2 - 50;
			}
			if (gh <= 240 + 10 && mode != 0) {
				oy = (vh - 240) / 2 - 50 - 6;
			}
			if (gh >= 350 && mode != 0) {
				oy = (gh - 240) / 2 - 36 + VIEW_Y + 11;
			}
			if (gh >= 280 && mode == 0) {
				oy = (vh - 240) / 2 - 56 + 11;
			}
			return (vh - 240) / 2 - (oy + 70);
		}

		/**
		 * 人の絵 (x, y は 16x32 の左上)。
		 * body_N.png は 16x32 のコマ、face_N.png は 16x16 のコマを anime 番に横8つずつ並べたもの。顔は体の上に重ねる
		 * @param flag 呼び出し側は常に 0
		 */
		public void DrawHuman(Graphics g, int x, int y, int faceG, int bodyG, int anime, int flag = 0) {
			// Frames are laid out 8 per row, so anime 25 reads the body at (16, 96) and the face
			// at (16, 48). A negative frame draws nothing, out-of-range bodies are skipped, and
			// faces wrap by the number of face images.
			if (anime < 0) {
				return;
			}
			int cx = anime % 8 * 16;
			if (bodyG >= 0 && bodyG < imgBody.Length) {
				DrawImage(g, imgBody[bodyG], x, y, cx, anime / 8 * 32, 16, 32);
			}
			if (faceG >= 0 && imgFace != null && imgFace.Length > 0) {
				// 顔は face_0..35 しかないので回す
				DrawImage(g, imgFace[faceG % imgFace.Length], x, y, cx, anime / 8 * 16, 16, 16);
			}
		}

		/// <summary>
		/// Unscaled copy of a w x h source area.
		/// </summary>
		public void DrawImage(Graphics g, Image img, int x, int y, int sx, int sy, int w, int h) {
			g.DrawImage(img, x, y, sx, sy, w, h);
		}

		/// <summary>
		/// Scaled copy: destination rectangle first, then source rectangle.
		/// </summary>
		public void DrawImage(Graphics g, Image img, int dx, int dy, int dw, int dh, int sx, int sy, int sw, int sh) {
			g.DrawScaledImage(img, dx, dy, dw, dh, sx, sy, sw, sh);
		}

		/**
		 * 文字列。y はベースライン、anchor -1 中央 / 0 左 / 1 右
		 */
		public void DrawString(Graphics g, string s, int x, int y) {
			DrawString(g, s, x, y, 0);
		}

		/// <summary>
		/// Text always sits on its baseline; anchor picks centre, left or right.
		/// </summary>
		public void DrawString(Graphics g, string s, int x, int y, int anchor) {
			int a = Graphics.BASELINE;
			if (anchor < 0) {
				a |= Graphics.HCENTER;
			} else if (anchor > 0) {
				a |= Graphics.RIGHT;
			}
			g.DrawString(s, x, y, a);
		}

		/**
		 * 小さい字の文字列 (長い英語用)
		 */
		public void DrawStringS(Graphics g, string s, int x, int y) {
			DrawStringS(g, s, x, y, 0);
		}

		/// <summary>
		/// Draws at size 10, then puts the previous size back on the same Font object.
		/// </summary>
		public void DrawStringS(Graphics g, string s, int x, int y, int anchor) {
			Font f = g.GetFont(font);
			int size = f.GetSize();
			f.SetSize(10);
			g.SetFont(f);
			DrawString(g, s, x, y, anchor);
			f.SetSize(size);
		}

		public void FillRect(Graphics g, int x, int y, int w, int h) {
			g.FillRect(x, y, w, h);
		}

		/**
		 * 縦のスクロールバーのつまみ (高さ height の内 visible/max、位置 pos/max)。active なら強調
		 */
		public void DrawScrollBarY(Graphics g, int x, int y, int height, int visible, int pos, int max, bool active) {
			// The thumb is at least 2 long, and its top is clamped so it stays inside: height 26,
			// max 4 and pos 3 give length 6 and top min(19, 20) = 19. max must be positive.
			int len = System.Math.Max(2, height * visible / max);
			int top = System.Math.Min(height * pos / max, height - len);
			if (active) {
				g.SetColor(Graphics.GetColorOfRGB(255, 160, 60));
			} else {
				g.SetColor(Graphics.GetColorOfRGB(120, 140, 170));
			}
			FillRect(g, x + 1, y + top, 4, len);
		}

		public void SetOrigin(Graphics g, int x, int y) {
			g.SetOrigin(x, y);
		}

		/**
		 * 描画の始め: 画面全体を消し、クリップと原点を戻す
		 */
		public new void SmartBeginPaint(Graphics g) {
			// Resets origin and clip before the clear so the whole view is blacked out, whatever
			// the previous frame left.
			g.SetOrigin(0, 0);
			g.ClearClip();
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
			g.FillRect(0, 0, view_.GetGameWidth(), view_.GetGameHeight());
		}

		/**
		 * ソフトキーのラベル (TextFile[8..17]) を今の画面に合わせる。
		 * GameForm と、上にいるタイトルか TYPE_FORMS の SubForm に付ける
		 */
		public void SoftKeyChange() {
			// In MainMode 5 the second label shows or hides the pad (TextFile 13 or 14). With a
			// menu open the labels are TextFile 11 and 10; in the idle office they are 8 and 9. On
			// forms the first label depends on the form, and the second offers going back except
			// on the listed forms. The same labels go to GameForm and to a title or TYPE_FORMS
			// SubForm on top.
			string s1 = "";
			string s2 = "";
			// 13 パッドを出す / 14 パッドを消す
			int pad = (GamePad.GetInstance().GetMode() == 0) ? 13 : 14;
			if (MainMode == 5 && ModeForm == 0) {
				s2 = TextFile[pad];
			} else if (ModeForm == 0 && ModeMenu != 0) {
				s1 = TextFile[11];	// サイト
				s2 = TextFile[10];	// 閉じる
			} else if (ModeForm == 0) {
				if (MainMode == 0) {
					s1 = TextFile[8];	// 保存
					s2 = TextFile[9];	// メニュー
				}
			} else {
				if (ModeForm == 6) {
					s1 = TextFile[11];
				} else if (ModeForm == 9) {
					s1 = TextFile[pad];
				} else if (ModeForm == 19 && FormPageNow == 2) {
					s1 = TextFile[17];	// 席替え
				} else if (ModeForm == 51) {
					s1 = TextFile[15];	// 説明
				} else if (ModeForm == 100 && NetPage == 2) {
					s1 = TextFile[16];	// 自分の順位
				}
				// 右キーで戻らない画面
				if (!(ModeForm == 14 || ModeForm == 22 || ModeForm == 25 || ModeForm == 27 || ModeForm == 37 || ModeForm == 49 || ModeForm == 52 || ModeForm == 53 || ModeForm == 56 || ModeForm == 57 || ModeForm == 15 && ModeCaption >= 150)) {
					s2 = TextFile[12];	// 戻る
				}
			}
			SoftLabel1 = s1;
			SoftLabel2 = s2;
			SetSoftLabel(s1, s2, null, null);
			FormBase top = formMan_.GetTopForm();
			if (top != null && top != this && (top == apdat_.frmTitle_ || top is SubForm && ((SubForm)top).type_ == SubForm.TYPE_FORMS)) {
				top.SetSoftLabel(s1, s2, null, null);
			}
			canvas_.UpdateSoftLabel();
		}

		/**
		 * hard_<graph>.png をまだ読んでいなければ imgHard[graph] に読む
		 */
		public void SetImage_Hardware(Image current, int graph) {
			// Loads only when the image passed in is null; callers pass imgHard[graph] itself.
			if (current == null) {
				imgHard[graph] = apdat_.GetImage("hard_" + graph + ".png");
			}
		}

		/**
		 * 絵の差し替え。4: イベントの絵 imgEvent、0: 事務所 index の床 imgFloorMain、1: IMG_LIST[index] を imgFloorParts に。
		 * 事務所の Offscreen は毎フレーム描くので床の変更はそのまま映る
		 */
		public void EventGChange(int kind, int index) {
			// kind 0 loads floor_0 to floor_3 for index 0 to 3; kind 1 takes any IMG_LIST entry.
			// Other kinds change nothing.
			if (kind == 4) {
				imgEvent = apdat_.GetImage("event_" + index + ".png");
			} else if (kind == 0) {
				imgFloorMain = apdat_.GetImage(IMG_LIST[DDFloor + index] + ".png");
			} else if (kind == 1) {
				imgFloorParts = apdat_.GetImage(IMG_LIST[index] + ".png");
			}
		}

		/**
		 * 起動時の読み込みバー (BootForm.Draw_loadBar が load_TMode と DDCount を読む)
		 */
		public void NowLoadBar(int mode) {
			// mode 1 counts one more loaded item.
			load_TMode = mode;
			if (mode == 1) {
				DDCount++;
			}
		}

		public void Print(string s) {
			Log.Info(s);
		}

		/**
		 * 0 以上 n 未満の乱数 (n <= 0 なら 0)
		 */
		public int Rndm(int n) {
			// Returns 0 for n of 0 or less instead of calling Random.Next. The lock serialises
			// calls on the shared generator, since System.Random does not support concurrent use.
			if (n <= 0) {
				return 0;
			}
			lock (rnd_) {
				return rnd_.Next(n);
			}
		}

		/**
		 * channel 0: BGM id (-1 で止める)、1: 効果音 id。音量 (SoundVolume) が 0 なら鳴らさない
		 */
		public void SoundPlay(int channel, int id) {
			// Channel 0 always stops every BGM and records the id in bgmNow_, even for -1 or when
			// muted, so MainProcess sees the request as done. Nothing plays for an out-of-range id
			// or volume 0. Volume steps are multiplied by 51, so 5 gives 255 and the default 3
			// gives 153. Effects do not stop other sounds.
			SoundBase[] sound = apdat_.resSound_.sound;
			int[] list = (channel == 0) ? AppData.BGM : AppData.SE;
			if (channel == 0) {
				bgmNow_ = id;
				for (int i = 0; i < list.Length; i++) {
					if (sound[list[i]].IsPlaying()) {
						sound[list[i]].Stop();
					}
				}
			}
			if (id < 0 || id >= list.Length || SoundVolume[channel] == 0) {
				return;
			}
			SoundPlayer.GetInstance().SetVolume(channel, SoundVolume[channel] * 51);
			SoundPlayer.GetInstance().SetMute(channel, false);
			sound[list[id]].Play();
		}

		/**
		 * 製品版の店のページを開く
		 */
		public static void Isyoku_Go_Store() {
			// Opens the configured store page in the browser.
			Canvas.OpenBrowser(MyConfig.STORE_URL);
		}

		//################################################################################
		// 会話 (Kaiwa)
		//################################################################################

		/*
		 * ナレーション (秘書) の会話。会話画面 14 を開く
		 * TextFile[1028] = ナレーターの名前
		 */
		public void AddKaiwa(string text, int modoriForm) {
			// Narration: 14 full-width characters per line, 4 lines per page, the narrator's name
			// and no face or body (-2).
			AddKaiwa(text, modoriForm, 1, 14, 4, TextFile[1028], -2, -2);
		}

		/*
		 * show == 0 : 行の組み立てだけ (ModeForm は変えない)
		 */
		public void AddKaiwa(string text, int modoriForm, int show, int width, int lines) {
			// Same as narration, but show, width and lines come from the caller.
			AddKaiwa(text, modoriForm, show, width, lines, TextFile[1028], -2, -2);
		}

		/*
		 * text を 1行 width 文字 (全角) で KaiwaLine に組む。'/' は改ページ (次の lines 行目から)
		 * show == 1 なら話し手を設定して会話画面 14 を開く
		 */
		public void AddKaiwa(string text, int modoriForm, int show, int width, int lines, string name, int faceG, int bodyG) {
			int i;
			// Clears every line first so text from an earlier conversation cannot show through.
			for (i = 0; i < KaiwaLine.Length; i++) {
				KaiwaLine[i] = "";
			}

			// 最後のページも lines 行そろうところまで使う
			int lineMax = KaiwaLine.Length / lines * lines;
			// Only whole pages are used: 30 lines with pages of 4 allow 28. maxW assumes 12 pixels
			// per full-width character, so width 14 is 168 pixels.
			int maxW = width * 12;
			bool jp = Language.Japanese();
			int line = 0;
			int used = 0;
			string buf = "";

			for (i = 0; i < text.Length && line < lineMax; i++) {
				char c = text[i];
				// A slash ends the page: pending text is stored, and line jumps to the next page
				// start, for example from 5 to 8 with pages of 4.
				if (c == '/') {
					// 改ページ
					if (buf.Length > 0) {
						KaiwaLine[line++] = buf;
						used = line;
						buf = "";
					}
					if (line % lines != 0) {
						line = (line / lines + 1) * lines;
					}
					continue;
				}
				// When the next character would overflow, Japanese text breaks before it. Other
				// languages break after the last space if the word and the character fit on the
				// new line; otherwise they break at the character, dropping a space that would
				// start the new line.
				if (buf.Length > 0 && font.StringWidth(buf + c) > maxW) {
					// 改行 (日本語以外は単語の切れ目で)
					int sp = jp ? -1 : buf.LastIndexOf(' ');
					if (sp > 0 && font.StringWidth(buf.Substring(sp + 1) + c) <= maxW) {
						KaiwaLine[line++] = buf.Substring(0, sp);
						buf = buf.Substring(sp + 1) + c;
					} else {
						KaiwaLine[line++] = buf;
						buf = (!jp && c == ' ') ? "" : c.ToString();
					}
					used = line;
					continue;
				}
				buf += c;
			}
			// Text beyond the last page is discarded. KaiwaMax counts up to the last filled line,
			// not the padding left by a slash.
			if (buf.Length > 0 && line < lineMax) {
				KaiwaLine[line++] = buf;
				used = line;
			}

			KaiwaMax = used;
			KaiwaPage = 0;
			KaiwaTime = 0;
			EventTextTime = 0;
			KaiwaMoforiForm = modoriForm;

			// show 1 sets the speaker and opens form 14; other values only prepare the lines.
			if (show == 1) {
				KaiwaName = name;
				KaiwaFaceG = faceG;
				KaiwaBodyG = bodyG;
				ModeForm = 14;
			}
		}

		//################################################################################
		// イベント・メッセージ
		//################################################################################

		/*
		 * イベントを予約する (DoEvent が 1つずつ処理して空ける)
		 */
		public void AddEvent(int mode, int suzi, int suzi2) {
			// Uses the first free slot (0 or below); when every slot is taken the event is
			// dropped. EventMax is recounted over the whole array because freed slots may be
			// anywhere.
			int i;
			for (i = 0; i < EventMode.Length; i++) {
				if (EventMode[i] <= 0) {
					EventMode[i] = mode;
					EventTemp[i] = suzi;
					EventTemp2[i] = suzi2;
					break;
				}
			}
			EventMax = 0;
			for (i = 0; i < EventMode.Length; i++) {
				if (EventMode[i] > 0) {
					EventMax++;
				}
			}
		}

		/*
		 * 右上に流すメッセージ。新しいものを先頭に入れ、他は1つずつ下げる
		 */
		public void AddMessage(string text) {
			// The oldest of the four slots is pushed out. The new message lives 150 frames with no
			// icon; callers set MessageGraph[0] afterwards to add one.
			for (int i = MessageText.Length - 1; i > 0; i--) {
				MessageText[i] = MessageText[i - 1];
				MessageTime[i] = MessageTime[i - 1];
				MessageMaxTime[i] = MessageMaxTime[i - 1];
				MessageGraph[i] = MessageGraph[i - 1];
			}
			MessageText[0] = text;
			MessageTime[0] = 1;
			MessageMaxTime[0] = 150;
			MessageGraph[0] = -1;
		}

		/*
		 * 大賞の候補 (ルーレットと受賞表示が読む)
		 */
		public void AddTaisyoCorp(string title, string maker) {
			// Candidates beyond the array size are ignored.
			if (TaisyoCorpMax < TaisyoCorpName.Length) {
				TaisyoCorpName[TaisyoCorpMax] = title;
				TaisyoCorpMaker[TaisyoCorpMax] = maker;
				TaisyoCorpMax++;
			}
		}

		/*
		 * 宣伝・雑誌などで販売枠の人気を percent 上げる (自社ハードの枠 999 も同じ)
		 */
		public void AddHanbaiSendenNinki(int hanbai, int percent) {
			// HanbaiBonus is a percentage added to the slot's weekly copies, and it loses 30
			// percent of itself each week in SalesProcess.
			HanbaiBonus[hanbai] += percent;
		}

		//################################################################################
		// お金
		//################################################################################

		/*
		 * 資金を増減し、収支表 SyusiList[category][0 収入 / 1 支出][0 今期] に記帳する
		 */
		public void Calcu(int kingaku, int category) {
			// Both columns hold positive amounts: Calcu(-300, 2) lowers Shikin by 300 and adds 300
			// to SyusiList[2][1][0].
			Shikin += kingaku;
			if (kingaku >= 0) {
				SyusiList[category][0][0] += kingaku;
			} else {
				SyusiList[category][1][0] -= kingaku;
			}
		}

		//################################################################################
		// 社員
		//################################################################################

		/*
		 * 社員の能力値 (para 0..3)。素質 + 研修 + extra に職業の補正 (%) を掛ける
		 */
		public int ParaData(int syain, int para) {
			// Uses the employee's current job.
			return ParaData(syain, para, SyainJobType[syain], 0);
		}

		public int ParaData(int syain, int para, int job) {
			return ParaData(syain, para, job, 0);
		}

		/// <summary>
		/// Computes (base + training + extra) times the job's percentage, clamped to 0..999: 50 +
		/// 10 at 120 percent gives 72.
		/// </summary>
		public int ParaData(int syain, int para, int job, int extra) {
			int v = (SyainPara[syain][para] + SyainEduPara[syain][para] + extra) * JobTypeParaPer[job][para] / 100;
			if (v < 0) {
				v = 0;
			}
			if (v > 999) {
				v = 999;
			}
			return v;
		}

		/*
		 * mode 0 : 入社 (空いている席・机・キャラを割り当てる)
		 * mode 1 : 退社 (席・机を空け、キャラを消し、求人市場に戻す)
		 */
		public void CallSyain(int mode, int syain, int arg) {
			// Hiring takes the first free seat from 1 and returns without change if there is none.
			// The desk is the first one from 1 that no other seated employee owns. SitHuman places
			// the new person at the desk; they are then moved to the exit with HumanStop 0 while
			// the goal stays the desk, so HumanProcess walks them in.
			int j;
			if (mode == 0) {
				int zisya = -1;
				for (j = 1; j < KaishaZisyaMax; j++) {
					if (ZisyaSyain[j] < 0) {
						zisya = j;
						break;
					}
				}
				if (zisya < 0) {
					return;
				}
				ZisyaSyain[zisya] = syain;
				SyainEnabled[syain] = 2;

				// 誰も使っていない机
				int desk = -1;
				for (int d = 1; d < KaishaZisyaMax && desk < 0; d++) {
					desk = d;
					for (j = 0; j < KaishaZisyaMax; j++) {
						if (j != zisya && ZisyaSyain[j] >= 0 && SyainMyDesk[ZisyaSyain[j]] == d) {
							desk = -1;
							break;
						}
					}
				}
				DeskSyain[desk] = syain;
				SyainMyDesk[syain] = desk;

				// 入口 (地点 10) から自分の机へ歩いてくる
				int h = NewHuman();
				HumanTairyoku[h] = SyainTaikyu[syain];
				SitHuman(h, syain, zisya);
				HumanNowPoint[h] = 10;
				HumanStop[h] = 0;
				HumanX[h] = OfficePointX(h, 10) * 10;
				HumanY[h] = OfficePointY(h, 10) * 10;
			} else if (mode == 1) {
				// Leaving clears every seat and the desk held by the employee. It sends their
				// person to the exit with HumanGoHome, so HumanProcess removes them on arrival,
				// drops any ball in flight, and returns the employee to state 1.
				for (j = 0; j < KaishaZisyaMax; j++) {
					if (ZisyaSyain[j] == syain) {
						ZisyaSyain[j] = -1;
					}
				}
				if (DeskSyain[SyainMyDesk[syain]] == syain) {
					DeskSyain[SyainMyDesk[syain]] = -1;
				}
				// 入口 (地点 10) へ歩いて帰る (着いたら消える)
				int h = SyainHuman[syain];
				if (h >= 0 && HumanEnabled[h] > 0 && HumanSyain[h] == syain) {
					HumanGoalPoint[h] = 10;
					HumanGoHome[h] = 1;
					HumanStop[h] = 0;
					HumanBallTime[h] = 0;
					HumanBallMode[h] = 0;
				}
				SyainEnabled[syain] = 1;
			}
		}

		/*
		 * 社員キャラ h を自分の机 (SyainMyDesk) に座らせる (位置は OfficePointX/Y の 10 倍)
		 */
		private void SitHuman(int h, int syain, int zisya) {
			// Resets the person's state, links person and employee both ways, and places them
			// stopped at the desk, so HumanProcess treats them as seated.
			int desk = SyainMyDesk[syain];
			HumanEnabled[h] = 1;
			HumanSyain[h] = syain;
			HumanZisya[h] = zisya;
			HumanSyurui[h] = 0;
			HumanFaceG[h] = SyainFaceG[syain];
			HumanBodyG[h] = SyainBodyG[syain];
			HumanMode[h] = 0;
			HumanTime[h] = 0;
			HumanGoHome[h] = 0;
			HumanFukiTime[h] = 0;
			HumanBallTime[h] = 0;
			HumanBallMode[h] = 0;
			HumanWait[h] = 0;
			HumanNowPoint[h] = desk;
			HumanGoalPoint[h] = desk;
			HumanStop[h] = 1;
			HumanX[h] = OfficePointX(h, desk) * 10;
			HumanY[h] = OfficePointY(h, desk) * 10;
			SyainHuman[syain] = h;
		}

		/*
		 * 空いているキャラの番号 (HumanMax も広げる)
		 */
		private int NewHuman() {
			// Returns the first unused index; if every index is in use, the last one is returned
			// and reused. HumanMax grows to cover it, so loops bounded by HumanMax include the new
			// person.
			int h = 0;
			while (h < HumanEnabled.Length - 1 && HumanEnabled[h] > 0) {
				h++;
			}
			if (HumanMax < h + 1) {
				HumanMax = h + 1;
			}
			return h;
		}

		/*
		 * 仕事の玉 (開発ポイントの演出) を止める。mode 2 = 破棄
		 */
		public void CallBallEnd(int human, int mode) {
			// Clears the ball so the thrower starts a new wait.
			HumanBallTime[human] = 0;
			HumanBallMode[human] = 0;
			HumanBallIndex[human] = 0;
			HumanBallNumber[human] = 0;
		}

		/*
		 * キャラ human の頭上に吹き出し fuki を time フレーム出す (a, b は常に 0, 1)
		 */
		public void CallFuki(int human, int fuki, int time, int a, int b) {
			// Out-of-range person indexes are ignored.
			if (human < 0 || human >= HumanFukiTime.Length) {
				return;
			}
			HumanFukiIndex[human] = fuki;
			HumanFukiTime[human] = time;
		}

		//################################################################################
		// 社屋
		//################################################################################

		/*
		 * 社屋 office (0..2) の席数にして、社員を席 j = 机 j に着かせる (机は事務所の描画が並べる)
		 * mode 0 : 新規 (キャラを作り直す) / 1 : 引越し (社員はそのまま)
		 */
		public void CallHikkosi(int office, int mode) {
			// The seat count is 5, 7 or 9 for office 0, 1 or 2. Seated staff from seat 1 are
			// packed into seats 1 onward in order, so staff in seats 1, 3 and 4 end up in 1, 2 and
			// 3. Those who no longer fit lose their person and return to state 1. Seat 0 is left
			// as it is.
			int i, j, d;
			KaishaZisyaMax = 5 + office * 2;

			// 社員を席 1.. に詰める (入りきらない人は退社)
			int[] staff = new int[ZisyaSyain.Length];
			int staffMax = 0;
			for (j = 1; j < ZisyaSyain.Length; j++) {
				if (ZisyaSyain[j] >= 0) {
					staff[staffMax++] = ZisyaSyain[j];
				}
				ZisyaSyain[j] = -1;
			}
			for (i = 0; i < staffMax; i++) {
				if (i + 1 < KaishaZisyaMax) {
					ZisyaSyain[i + 1] = staff[i];
				} else {
					if (SyainHuman[staff[i]] >= 0 && HumanSyain[SyainHuman[staff[i]]] == staff[i]) {
						HumanEnabled[SyainHuman[staff[i]]] = 0;
					}
					SyainEnabled[staff[i]] = 1;
				}
			}

			// 机 (席 j の人は机 j)
			for (d = 0; d < DeskSyain.Length; d++) {
				// Each seat's occupant gets the desk with the same number.
				DeskSyain[d] = -1;
			}
			for (j = 0; j < KaishaZisyaMax; j++) {
				if (ZisyaSyain[j] >= 0) {
					DeskSyain[j] = ZisyaSyain[j];
					SyainMyDesk[ZisyaSyain[j]] = j;
				}
			}

			// キャラ
			if (mode == 0) {
				// A new game drops every person; a move keeps them.
				for (i = 0; i < HumanEnabled.Length; i++) {
					HumanEnabled[i] = 0;
				}
				HumanMax = 0;
			}
			// Each seated employee keeps a person still linked to them, or gets a fresh one with
			// full stamina, and is seated at the new desk position.
			for (j = 0; j < KaishaZisyaMax; j++) {
				if (ZisyaSyain[j] >= 0) {
					int s = ZisyaSyain[j];
					int h = SyainHuman[s];
					if (mode == 0 || h < 0 || HumanEnabled[h] == 0 || HumanSyain[h] != s) {
						h = NewHuman();
						HumanTairyoku[h] = SyainTaikyu[s];
					}
					SitHuman(h, s, j);
				}
			}
		}

		//################################################################################
		// アイテム・名前
		//################################################################################

		/*
		 * アイテムを使うのに要るデータ (0 = 要らない)
		 */
		public int CallItemData(int item) {
			return ItemData[item];
		}

		/*
		 * アイテムの値段 (万円)
		 */
		public int CallItemHiyou(int item) {
			return ItemHiyou[item];
		}

		/*
		 * ハードメーカーの名前 (-1 = 自社)
		 */
		public string MakerName(int maker) {
			// A negative maker means the player's company, so KaishaName is returned.
			if (maker < 0) {
				return KaishaName;
			}
			return MakerName_[maker];
		}

		/*
		 * 研修で覚えられる内容 (NaiyoEnabled == 1) を選べるようにする
		 * TextFile[1033] = 「新しい内容 {0}」のメッセージ
		 */
		public void NaiyoOK() {
			// Every pending content (1) becomes available (2) and gets its own message with icon
			// 2. EduNewNaiyo keeps the last one.
			for (int j = 0; j < NaiyoMax; j++) {
				if (NaiyoEnabled[j] == 1) {
					NaiyoEnabled[j] = 2;
					EduNewNaiyo = NaiyoName[j];
					AddMessage(StringUtil.Replace(TextFile[1033], NaiyoName[j]));
					MessageGraph[0] = 2;
				}
			}
		}

		/*
		 * 「N本」(日本語は 本、他は単位 TextFile[1032] (copies))
		 */
		public static string JG_hon(long n) {
			// Japanese uses the unit character; other languages append a space and TextFile[1032].
			if (Language.Japanese()) {
				return UNI("本", n);
			}
			return UNI(" " + TextFile[1032], n, false);
		}

		//################################################################################
		// 共通処理
		//################################################################################

		public void CommonCode(int code) {
			CommonCode(code, 0, 0);
		}

		/// <summary>
		/// Runs the shared action chosen by code: 1 hire, 2 game list, 3 seller leaves, 4 company
		/// data screen, 6 to 8 staff choice, 9 release, 11 meeting success rate, 12 start
		/// development, 13 and 14 hardware stages. Other codes do nothing.
		/// </summary>
		public void CommonCode(int code, int a, int b) {
			int i, j, k;

			if (code == 1) {
				// 雇用 (a = 社員)
				CallSyain(0, a, 0);
				// The hired employee is removed from KoyoList by shifting the rest up, then greets
				// the player with their own name and face.
				for (i = 0; i < KoyoListMax; i++) {
					if (KoyoList[i] == a) {
						for (j = i; j < KoyoListMax - 1; j++) {
							KoyoList[j] = KoyoList[j + 1];
						}
						KoyoListMax--;
						break;
					}
				}
				KaikoMode = 0;
				// TextFile[1031] = 入社のあいさつ
				AddKaiwa(TextFile[1031], 0, 1, 14, 4, SyainName[a], SyainFaceG[a], SyainBodyG[a]);
			} else if (code == 2) {
				// 発売したゲーム (新しい順) を List に
				ListMax = MakeGameList(List);
			} else if (code == 3) {
				// アイテム屋が帰る
				ItemKounyuMax = 0;
				// Every visitor slot in use is cleared.
				for (i = 0; i < VisitorMode.Length; i++) {
					if (VisitorMode[i] != 0) {
						VisitorMode[i] = 0;
						VisitorTime[i] = 0;
					}
				}
			} else if (code == 4) {
				// 会社データ (画面 32)
				BestListMax = 0;
				// BestListMax counts entries up to the first -1 marker.
				for (i = 0; i < KaishaBestProject.Length; i++) {
					if (KaishaBestProject[i] == -1) {
						break;
					}
					BestListMax++;
				}
				// Released hardware (state 2) is listed and sorted by units shipped, most first.
				HardListMax = 0;
				for (i = 0; i < HardMax; i++) {
					if (HardEnabled[i] == 2) {
						HardList[HardListMax++] = i;
					}
				}
				// 出荷台数の多い順
				for (i = 0; i < HardListMax; i++) {
					for (j = i; j > 0; j--) {
						if (HardSyukka[HardList[j]] > HardSyukka[HardList[j - 1]]) {
							k = HardList[j - 1];
							HardList[j - 1] = HardList[j];
							HardList[j] = k;
						} else {
							break;
						}
					}
				}
				FormX = 0;
				FormY = 0;
				StatusX = 0;
				StatusY = 0;
				ModeForm = 32;
			} else if (code == 6 || code == 7 || code == 8) {
				// 担当選び (6 企画 / 7 グラフィック / 8 サウンド)。自社員 + 外注
				KoyoListMax = 0;
				// Own staff cost nothing. Outside workers follow, priced at GaichuHiyou of the
				// company held in SyainKyuryo. FormPageNow becomes 5, 6 or 7.
				for (j = 1; j < KaishaZisyaMax; j++) {
					if (ZisyaSyain[j] >= 0) {
						KoyoList[KoyoListMax++] = ZisyaSyain[j];
						SyainHiyou[ZisyaSyain[j]] = 0;
					}
				}
				for (i = 0; i < SyainMax; i++) {
					if (SyainSyurui[i] != 0 && KoyoListMax < KoyoList.Length) {
						KoyoList[KoyoListMax++] = i;
						SyainHiyou[i] = GaichuHiyou[SyainKyuryo[i]];
					}
				}
				StatusX = 0;
				StatusY = 0;
				FormX = 0;
				FormY = 0;
				FormPageNow = code - 1;
				ModeForm = 19;
			} else if (code == 9) {
				ReleaseGame();
			} else if (code == 11) {
				// 会議の成功率 (投入データと担当の能力)
				ChosenSuccessPer = 10 + ChosenData * 2 + ParaData(SyainIndex, ChosenMode) / 10;
				// The rate is 10 + data * 2 + skill / 10, clamped to 0..100: data 5 and skill 150
				// give 35.
				if (ChosenSuccessPer < 0) {
					ChosenSuccessPer = 0;
				}
				if (ChosenSuccessPer > 100) {
					ChosenSuccessPer = 100;
				}
			} else if (code == 12) {
				// 企画会議が終わり開発に入る
				KikakuDevelop = 1;
				ModeForm = 0;
			} else if (code == 13) {
				// ハード開発 (第1段階: 本体)
				KikakuMode = 7;
				// Hardware stage 1: work 5000, goals only on parameters 0 and 1 from the chosen
				// CPU and media, the cost booked as category 2, and the info bar moved to the
				// project.
				KikakuSigotoNow = 1;
				KikakuSigotoMax = 1000 * 5;
				KikakuSeries = -1;
				KikakuStopTime = 0;
				KikakuStartDay = TimeDay;
				for (j = 0; j < KikakuPara.Length; j++) {
					KikakuPara[j] = 0;
				}
				for (j = 0; j < KikakuItemTimeP.Length; j++) {
					KikakuItemTimeP[j] = 0;
				}
				KikakuNewHardPara[0] = CPUDevPoint[KikakuCPU];
				KikakuNewHardPara[1] = MediaDevPoint[KikakuMedia];
				KikakuNewHardPara[2] = 0;
				KikakuNewHardPara[3] = 0;
				Calcu(-KikakuHiyou, 2);
				InfoIndex = 1;
				// TextFile[1029] = ハード開発開始
				AddKaiwa(TextFile[1029], 0);
			} else if (code == 14) {
				// ハード開発 第1段階の完成 → 第2段階 (形態・仕上げ)
				KikakuMode = 8;
				// Stage 2 resets progress and sets goals on parameters 2 and 3: the form factor's
				// points and the average of CPU and media, so 120 and 80 give 100.
				for (j = 0; j < KikakuPara.Length; j++) {
					KikakuPara[j] = 0;
				}
				for (j = 0; j < KikakuItemTimeP.Length; j++) {
					KikakuItemTimeP[j] = 0;
				}
				KikakuNewHardPara[0] = 0;
				KikakuNewHardPara[1] = 0;
				KikakuNewHardPara[2] = KeitaiDevPoint[KikakuKeitai];
				KikakuNewHardPara[3] = (CPUDevPoint[KikakuCPU] + MediaDevPoint[KikakuMedia]) / 2;
				// TextFile[1030] = 第2段階へ
				AddKaiwa(TextFile[1030], 0);
			}
		}

		/*
		 * 発売したゲーム (GameEnabled >= 1) を新しい順に list へ。数を返す
		 */
		private int MakeGameList(int[] list) {
			// Collects released games and orders them newest first by GameDay, breaking ties by
			// the higher GameProject.
			int i, j, k;
			int max = 0;
			for (i = 0; i < GameEnabled.Length; i++) {
				if (GameEnabled[i] >= 1) {
					list[max++] = i;
				}
			}
			for (i = 0; i < max; i++) {
				for (j = i; j > 0; j--) {
					if (GameDay[list[j]] > GameDay[list[j - 1]]
						|| GameDay[list[j]] == GameDay[list[j - 1]] && GameProject[list[j]] > GameProject[list[j - 1]]) {
						k = list[j - 1];
						list[j - 1] = list[j];
						list[j] = k;
					} else {
						break;
					}
				}
			}
			return max;
		}

		/*
		 * 完成したゲーム (GameIndex) の発売: レビュー、ゲームデータ、販売枠。GameMax は呼び出し側が増やす
		 * TextFile[1151..1160] = 点数 1..10 のレビュー
		 */
		private void ReleaseGame() {
			// Publishes game GameIndex from the finished project: reviews, game data and a sales
			// slot, then the project ends.
			int i = GameIndex;
			int j, k;

			// レビュー (4人、1..10点。記者 j は能力 j を重く見る)
			int golds = KumiZyanruNaiyo[ZyanruPoint[KikakuZyanru]][NaiyoPoint[KikakuNaiyo]];
			// golds is the genre and content pairing grade: 2 and 5 add 1 and 2 points; 3 and 4
			// take 1 and 2 away.
			int avg = (KikakuPara[0] + KikakuPara[1] + KikakuPara[2] + KikakuPara[3]) / 4;
			GameCrossTen[i] = 0;
			for (j = 0; j < 4; j++) {
				// Each reviewer scores 1 + (average + parameter j) / 2 / 20, so average 100 and
				// parameter 140 give 7. Remaining bugs take 1, a random -1 to +1 follows,
				// DebugNextDendo forces 8 to 10, and the result is clamped to 1..10, so
				// GameCrossTen ranges from 4 to 40.
				int ten = 1 + (avg + KikakuPara[j]) / 2 / 20;
				if (golds == 2) {
					ten += 1;
				} else if (golds == 5) {
					ten += 2;
				} else if (golds == 3) {
					ten -= 1;
				} else if (golds == 4) {
					ten -= 2;
				}
				if (KikakuPara[4] > 0) {
					ten -= 1;
				}
				ten += Rndm(3) - 1;
				if (DebugNextDendo == 1) {
					ten = 8 + Rndm(3);
				}
				if (ten < 1) {
					ten = 1;
				}
				if (ten > 10) {
					ten = 10;
				}
				CrossTen[j] = ten;
				CrossText[j] = TextFile[1150 + ten];
				GameCrossTen[i] += ten;
			}
			DebugNextDendo = 0;

			// ゲームのデータ
			GameZyanru[i] = KikakuZyanru;
			GameNaiyo[i] = KikakuNaiyo;
			GameHard[i] = KikakuHard;
			GameHardName[i] = HardName[KikakuHard];
			GameHardGraph[i] = HardGraph[KikakuHard];
			for (j = 0; j < GamePara[i].Length; j++) {
				GamePara[i][j] = KikakuPara[j];
			}
			GameDay[i] = TimeDay;
			GameSeisaku[i] = KikakuHiyou;
			GameProject[i] = KikakuProject;
			GameSyukka[i] = 0;
			GameUriage[i] = 0;
			GameTopChart[i] = 0;
			GameNinki[i] = GameCrossTen[i];
			GameSeriesEnd[i] = 0;
			// A sequel takes its series name and count from the source game and marks the source
			// as ended.
			if (KikakuSeries >= 0 && KikakuSeries != i) {
				// 続編: 元のシリーズ名と回数を引き継ぎ、元の作品からはもう続編を作らない
				GameSeriesGame[i] = KikakuSeries;
				GameSeriesMoto[i] = GameSeriesMoto[KikakuSeries];
				GameSeriesTime[i] = GameSeriesTime[KikakuSeries] + 1;
				GameSeriesEnd[KikakuSeries] = 1;
			} else {
				GameSeriesGame[i] = -1;
				GameSeriesMoto[i] = GameTitle[i];
				GameSeriesTime[i] = 0;
			}

			// 販売枠 (空きがなければ一番古いゲームの販売を終える)
			int hanbai = -1;
			// The first empty sales slot is used. If there is none, the oldest game on sale (the
			// hardware slot excluded) stops selling and its slot is reused.
			for (j = 0; j < HanbaiGame.Length; j++) {
				if (HanbaiGame[j] == -1) {
					hanbai = j;
					break;
				}
			}
			if (hanbai == -1) {
				for (j = 0; j < HanbaiGame.Length; j++) {
					if (HanbaiGame[j] >= 0 && HanbaiGame[j] != 999
						&& (hanbai == -1 || GameDay[HanbaiGame[j]] < GameDay[HanbaiGame[hanbai]])) {
						hanbai = j;
					}
				}
				GameEnabled[HanbaiGame[hanbai]] = 1;
				GameHanbai[HanbaiGame[hanbai]] = -1;
			}
			HanbaiGame[hanbai] = i;
			HanbaiTime[hanbai] = 0;
			for (k = 0; k < HanbaiWeekly[hanbai].Length; k++) {
				HanbaiWeekly[hanbai][k] = 0;
				HanbaiChart[hanbai][k] = 0;
			}
			for (k = 0; k < HanbaiEvent[hanbai].Length; k++) {
				HanbaiEvent[hanbai][k] = 0;
			}
			HanbaiBonus[hanbai] = 0;
			HanbaiNinkiLong[hanbai] = 1 * 100;
			HanbaiLong[hanbai] = 0;
			HanbaiMaxLong[hanbai] = 0;
			GameHanbai[i] = hanbai;
			GameEnabled[i] = 2;
			KaishaHatubai++;

			// 発売日順のリスト
			MakeGameList(GameDayListGame);

			// プロジェクト終了
			KikakuSigotoNow = 0;
			KikakuMode = 0;
			KikakuDevelop = 0;
			// If the bar was showing the project panel, it moves to the money panel.
			if (InfoMode[InfoIndex] == 0) {
				InfoIndex = 0;
			}
		}

		//################################################################################
		// セーブ / ロード
		//   RecordStore 2: レコード0 = システム・記録, 1 = 手動セーブ, 2 = オートセーブ
		//################################################################################

		//
		// 初回起動時のシステムデータ
		//
		public void SystemDataInit() {
			// First-run defaults: volume 3 on both channels and empty records.
			ResourceVersion = 0;
			SaveVersion = 0;
			KidouKaisuu = 0;
			GameDownload = 0;
			SoundVolume = new int[] { 3, 3 };
			GameSpeed = 0;
			DebugTitleSkip = 0;
			KirokuLoadGame = 0;
			KirokuLoadGameName = "";
			KirokuLoadGameMoney = 0;
			KirokuLoadGameDay = 0;
			KirokuLoadAuto = 0;
			KirokuLoadAutoName = "";
			KirokuLoadAutoMoney = 0;
			KirokuLoadAutoDay = 0;
			KirokuName = new string[] { "", "" };
			KirokuSuzi = new int[2];
			KirokuHoukouPoint = 0;
			KirokuZyanruLevel = new int[24];
			KirokuNaiyoLevel = new int[96];
		}

		//
		// mode LOAD_MODE_SYSTEM: レコード0 (なければ初期値)
		// mode LOAD_MODE_GAME  : slot 1 = 手動, 2 = オート
		//
		public void GameLoad(int mode, int slot) {
			// System mode always reads record 0 and falls back to defaults when it is empty. A
			// game slot with no data returns leaving everything untouched. Otherwise state is
			// reset and read back, and the view returns to the office with its floor and BGM
			// before the form switches to GameForm.
			if (mode == LOAD_MODE_SYSTEM) {
				slot = 0;
			}
			RecordStore store = RecordStore.OpenRecordStore(2);
			byte[] data = null;
			try {
				data = store.ReadRecord(slot);
			} finally {
				// The store is closed even when reading throws.
				store.CloseRecordStore();
			}

			if (mode == LOAD_MODE_SYSTEM) {
				if (data == null) {
					SystemDataInit();
				} else {
					SystemData(new SaveIO(data));
				}
				return;
			}
			if (data == null) {
				return;
			}

			ResetGameState();
			GameData(new SaveIO(data));

			// 画面を事務所に戻す
			MainMode = 0;
			ModeForm = 0;
			ModeMenu = 0;
			EventGChange(0, KaishaOffice);
			EventGChange(1, DDFloor + 3);
			SoundBGM = 0;
			SoundPlay(0, SoundBGM);
			SoftKeyChange();
			// タイトルのロード画面から: 事務所へ (読んだ記録の予約イベントは事務所で出る)
			formMan_.ChangeCurrentForm(this);
		}

		//
		// slot 0 = システム・記録, 1 = 手動セーブ, 2 = オートセーブ (ロード画面の記録もここで更新する)
		//
		public void GameSave(int slot) {
			// Slot 0 writes system data; other slots write game data. An autosave first records
			// name, money and week for the load screen, then rewrites record 0 so that summary is
			// kept.
			SaveIO io = new SaveIO();
			if (slot == 0) {
				SystemData(io);
			} else {
				if (slot == 2) {
					KirokuLoadAuto = 1;
					KirokuLoadAutoName = KaishaName;
					KirokuLoadAutoMoney = Shikin;
					KirokuLoadAutoDay = TimeDay;
				}
				GameData(io);
			}

			RecordStore store = RecordStore.OpenRecordStore(2);
			try {
				store.SetRecord(slot, io.ToArray());
			} finally {
				store.CloseRecordStore();
			}

			if (slot == 2) {
				GameSave(0);
			}
		}

		//
		// 記録の更新 (保存は次の GameSave(0))
		//   0: 一番売れたタイトルの本数, 1: 資金
		//
		public void HiScoreSave() {
			// Raises the copies and money records when the company's best seller or current funds
			// beat them.
			for (int i = 0; i < KaishaBestProject.Length; i++) {
				if (KaishaBestProject[i] == -1) break;
				if (KaishaBestHonsu[i] > KirokuSuzi[0]) {
					KirokuSuzi[0] = KaishaBestHonsu[i];
					KirokuName[0] = KaishaBestName[i];
				}
			}
			if (Shikin > KirokuSuzi[1]) {
				KirokuSuzi[1] = Shikin;
				KirokuName[1] = KaishaName;
			}
		}

		//
		// ゲームパッドのモードをシステムセーブへ
		//
		public void SaveSystemData() {
			// Stores the pad mode in system save entry 13.
			apdat_.sysSave_.ints[13] = surface.GamePad.GetInstance().GetMode();
			apdat_.SaveSystem();
		}

		//
		// レコード0 の中身 (NewGameSet は保存しない: NewGamePara は毎回の起動でマスタデータを作る)
		//
		private void SystemData(SaveIO io) {
			// One method both writes and reads, so the field order is the file format; changing it
			// breaks existing saves.
			io.Do(ref ResourceVersion); io.Do(ref SaveVersion); io.Do(ref KidouKaisuu); io.Do(ref GameDownload);
			io.Do(ref SoundVolume); io.Do(ref GameSpeed); io.Do(ref DebugTitleSkip);
			io.Do(ref KirokuLoadGame); io.Do(ref KirokuLoadGameName); io.Do(ref KirokuLoadGameMoney); io.Do(ref KirokuLoadGameDay);
			io.Do(ref KirokuLoadAuto); io.Do(ref KirokuLoadAutoName); io.Do(ref KirokuLoadAutoMoney); io.Do(ref KirokuLoadAutoDay);
			io.Do(ref KirokuName); io.Do(ref KirokuSuzi);
			io.Do(ref KirokuHoukouPoint); io.Do(ref KirokuZyanruLevel); io.Do(ref KirokuNaiyoLevel);
		}

		//
		// レコード1/2 の中身: ResetGamePara が作るゲームの状態
		// (画面・会話・キーなどの一時的な値と、テキストから読む KumiZyanruNaiyo は除く)
		//
		private void GameData(SaveIO io) {
			// Same rule as SystemData: the order defines the format. Arrays are replaced on load
			// with ones of the saved length.
			io.Do(ref KaishaName); io.Do(ref Shikin); io.Do(ref SyusiList); io.Do(ref SyukkaList);
			io.Do(ref TimeDay); io.Do(ref TimeHour); io.Do(ref TimeDayWidth); io.Do(ref TimeWeekHanbai); io.Do(ref GameEndYear);
			io.Do(ref BodyFaceMax); io.Do(ref BodyFace);
			io.Do(ref FukiMax); io.Do(ref FukiCX); io.Do(ref FukiCY); io.Do(ref FukiWX);
			io.Do(ref KaiwaHumanSetMax); io.Do(ref KaiwaHumanSetName); io.Do(ref KaiwaHumanSetFaceG); io.Do(ref KaiwaHumanSetBodyG);
			// 事務所
			io.Do(ref ObjecMax); io.Do(ref ObjecRefresh); io.Do(ref ObjecIndex);
			io.Do(ref ObjecX); io.Do(ref ObjecY); io.Do(ref ObjecCX); io.Do(ref ObjecCY); io.Do(ref ObjecWX); io.Do(ref ObjecWY);
			io.Do(ref ObjecZX); io.Do(ref ObjecZY); io.Do(ref ObjecSY); io.Do(ref ObjecEnabled); io.Do(ref ObjecVisible);
			io.Do(ref ObjecUpDown); io.Do(ref ObjecSyurui); io.Do(ref ObjecAnime); io.Do(ref ObjecPoint);
			io.Do(ref TargetX); io.Do(ref TargetY); io.Do(ref OfficeObjecMax); io.Do(ref OfficeObjecList);
			io.Do(ref DeskMoto); io.Do(ref DeskSaki); io.Do(ref DeskSyain); io.Do(ref DeskObjec);
			io.Do(ref ChairMainObjec); io.Do(ref ChairSubObjec); io.Do(ref PCObjec);
			// 方向性・ゲームデックス・大賞
			io.Do(ref HoukouPointNow); io.Do(ref HoukouPointMax); io.Do(ref HoukouPoint);
			io.Do(ref DexIndex); io.Do(ref DexGuest); io.Do(ref DexSaikoTime); io.Do(ref DexTaisyoMode); io.Do(ref DexPanelMode);
			io.Do(ref DexRndIndex); io.Do(ref DexPanelTime); io.Do(ref DexZyusyoGame);
			io.Do(ref TaisyoCorpMax); io.Do(ref TaisyoMotoCorpMax); io.Do(ref TaisyoCorpName); io.Do(ref TaisyoCorpMaker);
			io.Do(ref GameDexTime); io.Do(ref GameDexEndTime); io.Do(ref GameDexHuman); io.Do(ref GameDexNinki);
			io.Do(ref GameDexTimeido); io.Do(ref GameDexSaiko); io.Do(ref GameDexSpot);
			io.Do(ref HumanDexMax); io.Do(ref HumanDexX); io.Do(ref HumanDexY); io.Do(ref HumanDexPX); io.Do(ref HumanDexPY);
			io.Do(ref HumanDexFaceG); io.Do(ref HumanDexBodyG); io.Do(ref HumanDexMode); io.Do(ref HumanDexTime);
			io.Do(ref HumanDexFukiIndex); io.Do(ref HumanDexFukiTime); io.Do(ref HumanDexDegree); io.Do(ref HumanDexAnime);
			io.Do(ref HumanDexWalk); io.Do(ref HumanDexSpot);
			io.Do(ref TaisyoZyusyoName); io.Do(ref TaisyoZyusyoYear); io.Do(ref TaisyoZyusyoMax);
			// 情報バー
			io.Do(ref InfoMax); io.Do(ref InfoTime); io.Do(ref InfoLock); io.Do(ref InfoKeyFlag); io.Do(ref InfoIndex);
			io.Do(ref InfoMode); io.Do(ref InfoList);
			// 雇用・募集・職業
			io.Do(ref KaikoMode); io.Do(ref KoyoSyainIndex); io.Do(ref KoyoListMax); io.Do(ref KoyoList);
			io.Do(ref BosyuMax); io.Do(ref BosyuIndex); io.Do(ref BosyuKetteiIndex); io.Do(ref BosyuKetteiDay);
			io.Do(ref BosyuName); io.Do(ref BosyuMemo); io.Do(ref BosyuEnabled); io.Do(ref BosyuHiyou); io.Do(ref BosyuDay);
			io.Do(ref JobTypeMax); io.Do(ref JobTypeName); io.Do(ref JobTypePoint); io.Do(ref JobTypeLevel); io.Do(ref JobTypeParaPer);
			io.Do(ref JobLevelMax); io.Do(ref JobLevelPoint); io.Do(ref LevelUpData); io.Do(ref LevelSuperUp);
			io.Do(ref ChosenHiyou); io.Do(ref ChosenData); io.Do(ref ChosenMode); io.Do(ref ChosenSuccessOK);
			io.Do(ref ChosenSuccessPer); io.Do(ref ChosenPoint); io.Do(ref ChosenBomb);
			// 社員
			io.Do(ref SyainMax); io.Do(ref SyainIndex); io.Do(ref SyainPoint); io.Do(ref SyainPointIndex);
			io.Do(ref SyainName); io.Do(ref SyainMiniName); io.Do(ref SyainMemo); io.Do(ref SyainEnabled); io.Do(ref SyainZisya);
			io.Do(ref SyainSyurui); io.Do(ref SyainFaceG); io.Do(ref SyainBodyG); io.Do(ref SyainSuperMax); io.Do(ref SyainKyuryo);
			io.Do(ref SyainSpeed); io.Do(ref SyainTaikyu); io.Do(ref SyainJobType); io.Do(ref SyainBosyuPoint); io.Do(ref SyainKeiyaku);
			io.Do(ref SyainHuman); io.Do(ref SyainJobMuchP); io.Do(ref SyainMyDesk); io.Do(ref SyainJobLevel); io.Do(ref SyainGoalHome);
			io.Do(ref SyainPara); io.Do(ref SyainEduPara); io.Do(ref SyainHiyou);
			// 外注
			io.Do(ref GaichuUpEnd); io.Do(ref GaichuColorRed); io.Do(ref GaichuSyurui); io.Do(ref GaichuFuki); io.Do(ref GaichuComment);
			io.Do(ref GaichuUpY); io.Do(ref GaichuUpTime); io.Do(ref GaichuUpMode); io.Do(ref GaichuUpPara);
			io.Do(ref GaichuParaPlus); io.Do(ref GaichuParaTime);
			io.Do(ref GaichuMax); io.Do(ref GaichuNinki); io.Do(ref GaichuName); io.Do(ref GaichuHiyou); io.Do(ref GaichuKitai);
			io.Do(ref GaichuTimeido); io.Do(ref GaichuMemo);
			// 自社
			io.Do(ref ZisyaIndex); io.Do(ref ZisyaSyain); io.Do(ref ZisyaYoyakuHonou);
			io.Do(ref VisitorHuman); io.Do(ref VisitorMode); io.Do(ref VisitorTime);
			io.Do(ref ZinkoBackForm); io.Do(ref GameKakoZinko); io.Do(ref GameZinko); io.Do(ref HenkaMode); io.Do(ref ZinkoHenka);
			io.Do(ref KaishaZisyaMax); io.Do(ref KaishaProjectMax); io.Do(ref KaishaNinki); io.Do(ref KaishaOffice);
			io.Do(ref KaishaPC); io.Do(ref KaishaDesk); io.Do(ref KaishaChair); io.Do(ref KaishaData); io.Do(ref KaishaHardMax);
			io.Do(ref KaishaFanMax); io.Do(ref KaishaUriage); io.Do(ref KaishaHoukouData); io.Do(ref KaishaHatubai); io.Do(ref KaishaDendou);
			io.Do(ref KaishaBestGameName); io.Do(ref KaishaBestGameHonsu); io.Do(ref KaishaBestMax); io.Do(ref BestListMax);
			io.Do(ref KaishaBestName); io.Do(ref KaishaBestHonsu); io.Do(ref KaishaBestProject);
			io.Do(ref KaishaParaBest); io.Do(ref NewParaBest);
			// 方針・自社ハード部品
			io.Do(ref HousinMax); io.Do(ref HousinNameOLD); io.Do(ref HousinMemo); io.Do(ref HousinHiyou);
			io.Do(ref CPUMax); io.Do(ref CPUName); io.Do(ref CPUHiyou); io.Do(ref CPUDevPoint); io.Do(ref CPUNinki);
			io.Do(ref MediaMax); io.Do(ref MediaName); io.Do(ref MediaHiyou); io.Do(ref MediaDevPoint); io.Do(ref MediaNinki);
			io.Do(ref KeitaiMax); io.Do(ref KeitaiName); io.Do(ref KeitaiHiyou); io.Do(ref KeitaiDevPoint); io.Do(ref KeitaiNinki);
			// 企画
			io.Do(ref KikakuMax); io.Do(ref KikakuHiyou); io.Do(ref KikakuHard); io.Do(ref KikakuZyanru); io.Do(ref KikakuNaiyo);
			io.Do(ref KikakuCPU); io.Do(ref KikakuMedia); io.Do(ref KikakuKeitai); io.Do(ref KikakuSigotoNow); io.Do(ref KikakuSigotoMax);
			io.Do(ref KikakuProject); io.Do(ref KikakuStartDay); io.Do(ref KikakuMode); io.Do(ref KikakuSeries); io.Do(ref KikakuZyuchu);
			io.Do(ref KikakuNobitaZyuchu); io.Do(ref KikakuHousin); io.Do(ref KikakuStopTime); io.Do(ref KikakuNewHardPara);
			io.Do(ref KikakuEventTime); io.Do(ref KikakuZenkaiTime); io.Do(ref KikakuDevelop); io.Do(ref KikakuHonouYoyaku);
			io.Do(ref KikakuPara); io.Do(ref KikakuDevSyain); io.Do(ref KikakuRenzokuZyanru); io.Do(ref KikakuRenzokuNaiyo);
			io.Do(ref KikakuRenzokuSyain); io.Do(ref KikakuUpPara); io.Do(ref KikakuUpTime); io.Do(ref KikakuUpRizumu);
			io.Do(ref KikakuUpWait); io.Do(ref KikakuUpEnd); io.Do(ref KikakuUpKaisu); io.Do(ref KikakuUpNext);
			io.Do(ref KikakuUpMode); io.Do(ref KikakuUpPower); io.Do(ref KikakuItemTimeP);
			io.Do(ref ParaTime); io.Do(ref ParaHonou);
			// 案件・受注
			io.Do(ref AnkenMax); io.Do(ref AnkenName); io.Do(ref AnkenMemo); io.Do(ref AnkenPoint); io.Do(ref AnkenPointIndex);
			io.Do(ref AnkenHousyu); io.Do(ref AnkenOffice); io.Do(ref AnkenSimekiri); io.Do(ref AnkenNokoriDay);
			io.Do(ref AnkenGetData); io.Do(ref AnkenFace); io.Do(ref AnkenBody); io.Do(ref AnkenKaisu);
			io.Do(ref AnkenPara); io.Do(ref AnkenNextDay);
			io.Do(ref ZyuchuMax); io.Do(ref ZyuchuIndex); io.Do(ref ZyuchuEnabled); io.Do(ref ZyuchuAnken); io.Do(ref ZyuchuHousyu);
			io.Do(ref ZyuchuSimekiri); io.Do(ref ZyuchuSimeNobi); io.Do(ref ZyuchuNokoriDay); io.Do(ref ZyuchuPara);
			// 宣伝・セミナー・アイテム
			io.Do(ref SendenMax); io.Do(ref SendenIndex); io.Do(ref SendenName); io.Do(ref SendenPoint); io.Do(ref SendenOffice);
			io.Do(ref SendenHiyou); io.Do(ref SendenBonusUpPer); io.Do(ref SendenKikakuTimeiUp); io.Do(ref SendenKikakuTimeiMax);
			io.Do(ref SendenZinkoMax); io.Do(ref SendenZinkoPlus);
			io.Do(ref EduNewNaiyo); io.Do(ref EduMax); io.Do(ref EduIndex); io.Do(ref EduName); io.Do(ref EduPoint);
			io.Do(ref EduOffice); io.Do(ref EduGraph); io.Do(ref EduHiyou); io.Do(ref EduSuperRnd); io.Do(ref EduPlus); io.Do(ref EduPMax);
			io.Do(ref ItemMax); io.Do(ref ItemIndex); io.Do(ref ItemRaikyakuRndGo); io.Do(ref ItemKounyuMax);
			io.Do(ref ItemName); io.Do(ref ItemMemo); io.Do(ref ItemPoint); io.Do(ref ItemPointIndex); io.Do(ref ItemHave);
			io.Do(ref ItemDevMode); io.Do(ref ItemHeruka); io.Do(ref ItemHiyou); io.Do(ref ItemData);
			// 自社ハード
			io.Do(ref MyHardEnabled); io.Do(ref MyHardHanbai); io.Do(ref MyHardNinkiLong); io.Do(ref MyHardBonus);
			io.Do(ref MyHardNinki); io.Do(ref MyHardLong); io.Do(ref MyHardKingaku); io.Do(ref MyHardMaxSyukka); io.Do(ref MyHardPoint);
			// ゲーム・販売
			io.Do(ref GameMax); io.Do(ref GameIndex); io.Do(ref GameBestListGame); io.Do(ref GameDayListGame);
			io.Do(ref GameTitle); io.Do(ref GameEnabled); io.Do(ref GameSyukka); io.Do(ref GameSeisaku); io.Do(ref GameUriage);
			io.Do(ref GameHanbai); io.Do(ref GameCrossTen); io.Do(ref GameNinki); io.Do(ref GameHard); io.Do(ref GameZyanru);
			io.Do(ref GameNaiyo); io.Do(ref GameHardName); io.Do(ref GameHardGraph); io.Do(ref GameDay); io.Do(ref GameTopChart);
			io.Do(ref GameSeriesTime); io.Do(ref GameSeriesMoto); io.Do(ref GameSeriesGame); io.Do(ref GameSeriesEnd);
			io.Do(ref GameProject); io.Do(ref GamePara);
			io.Do(ref HanbaiGame); io.Do(ref HanbaiTime); io.Do(ref HanbaiBonus); io.Do(ref HanbaiLong); io.Do(ref HanbaiMaxLong);
			io.Do(ref HanbaiNinkiLong); io.Do(ref HanbaiWeekly); io.Do(ref HanbaiChart); io.Do(ref HanbaiEvent);
			io.Do(ref CrossTen); io.Do(ref CrossText);
			// ジャンル・内容
			io.Do(ref KumiKakoZyanruNaiyo); io.Do(ref ZyanruNaiyoNextCheck);
			io.Do(ref ZyanruMax); io.Do(ref ZyanruIndex); io.Do(ref ZyanruName); io.Do(ref ZyanruEnabled); io.Do(ref ZyanruPoint);
			io.Do(ref ZyanruPointIndex); io.Do(ref ZyanruHiyou); io.Do(ref ZyanruNinkiMoto); io.Do(ref ZyanruNinkiNow);
			io.Do(ref ZyanruSigoto); io.Do(ref ZyanruLevel); io.Do(ref ZyanruJobPoint); io.Do(ref ZyanruJobLevel);
			io.Do(ref ZyanruHaveHoukou); io.Do(ref ZyanruNeedHoukou); io.Do(ref ZyanruListNinki);
			io.Do(ref NaiyoMax); io.Do(ref NaiyoIndex); io.Do(ref NaiyoName); io.Do(ref NaiyoEnabled); io.Do(ref NaiyoPoint);
			io.Do(ref NaiyoPointIndex); io.Do(ref NaiyoHiyou); io.Do(ref NaiyoNinkiMoto); io.Do(ref NaiyoNinkiNow);
			io.Do(ref NaiyoSigoto); io.Do(ref NaiyoHaveHoukou); io.Do(ref NaiyoNeedHoukou); io.Do(ref NaiyoPara);
			io.Do(ref NaiyoLevel); io.Do(ref NaiyoListNinki);
			// ハード
			io.Do(ref MakerMax); io.Do(ref MakerName_);
			io.Do(ref HardMax); io.Do(ref HardIndex); io.Do(ref HardHappyouMode); io.Do(ref HardHappyouOpen);
			io.Do(ref HardHappyouHand); io.Do(ref HardHappyouMemo);
			io.Do(ref HardName); io.Do(ref HardCompany); io.Do(ref HardEnabled); io.Do(ref HardListMax); io.Do(ref HardList);
			io.Do(ref HardPoint); io.Do(ref HardPointIndex); io.Do(ref HardGraph); io.Do(ref HardKaihatuhi); io.Do(ref HardHiyouKeisu);
			io.Do(ref HardLicenseHave); io.Do(ref HardLicenseNedan); io.Do(ref HardSyukka); io.Do(ref HardSigoto);
			io.Do(ref HardNinki); io.Do(ref HardUpNinki); io.Do(ref HardDevelop); io.Do(ref HardDay); io.Do(ref HardYoteiDay);
			io.Do(ref HardEndDay); io.Do(ref HardMaker); io.Do(ref HardLiceSaiko); io.Do(ref HardLiceHatubai); io.Do(ref HardLiceShikin);
			// 事務所の人
			io.Do(ref HumanMax); io.Do(ref HumanKaburanai); io.Do(ref HumanIndex);
			io.Do(ref HumanEnabled); io.Do(ref HumanDegree); io.Do(ref HumanObjec); io.Do(ref HumanZisya); io.Do(ref HumanSyain);
			io.Do(ref HumanSyurui); io.Do(ref HumanVisitor); io.Do(ref HumanFukiTime); io.Do(ref HumanFukiIndex); io.Do(ref HumanMode);
			io.Do(ref HumanTime); io.Do(ref HumanStop); io.Do(ref HumanWalkLong); io.Do(ref HumanSitChair); io.Do(ref HumanReaction);
			io.Do(ref HumanWait); io.Do(ref HumanNowPoint); io.Do(ref HumanGoalPoint); io.Do(ref HumanTairyoku); io.Do(ref HumanGoHome);
			io.Do(ref HumanMeetMode); io.Do(ref HumanMeetSyain); io.Do(ref HumanRequestMax); io.Do(ref HumanBallTime);
			io.Do(ref HumanBallMode); io.Do(ref HumanBallIndex); io.Do(ref HumanBallNumber); io.Do(ref HumanDevProcess);
			io.Do(ref HumanX); io.Do(ref HumanY); io.Do(ref HumanPX); io.Do(ref HumanPY); io.Do(ref HumanFaceG); io.Do(ref HumanBodyG);
			io.Do(ref HumanAnime); io.Do(ref HumanState); io.Do(ref HumanAverageX); io.Do(ref HumanAverageY);
			// イベント
			io.Do(ref HelpTalk); io.Do(ref NewsTalk); io.Do(ref EventCall);
			io.Do(ref EventMax); io.Do(ref EventMode); io.Do(ref EventTemp); io.Do(ref EventTemp2);
		}

		//
		// BinaryWriter / BinaryReader の読み書き (同じ並びで保存とロードをする)
		//
		private sealed class SaveIO {
			/// <summary>
			/// Write mode when built without data, read mode when built from bytes. Each Do either
			/// writes the value or replaces it with the next value read, which is how SystemData
			/// and GameData serve both directions.
			/// </summary>
			private MemoryStream stream_;
			private BinaryWriter w_;
			private BinaryReader r_;

			public SaveIO() {
				stream_ = new MemoryStream();
				w_ = new BinaryWriter(stream_);
			}

			public SaveIO(byte[] data) {
				r_ = new BinaryReader(new MemoryStream(data));
			}

			public byte[] ToArray() {
				// Flushes the writer so buffered bytes reach the stream before they are copied.
				w_.Flush();
				return stream_.ToArray();
			}

			public void Do(ref int v) {
				if (w_ != null) w_.Write(v); else v = r_.ReadInt32();
			}

			public void Do(ref long v) {
				if (w_ != null) w_.Write(v); else v = r_.ReadInt64();
			}

			public void Do(ref short v) {
				if (w_ != null) w_.Write(v); else v = r_.ReadInt16();
			}

			public void Do(ref sbyte v) {
				if (w_ != null) w_.Write(v); else v = r_.ReadSByte();
			}

			public void Do(ref string v) {
				if (w_ != null) {
					// Strings carry a presence flag so null survives the round trip; BinaryWriter
					// then stores a length-prefixed string.
					w_.Write(v != null);
					if (v != null) w_.Write(v);
				} else {
					v = r_.ReadBoolean() ? r_.ReadString() : null;
				}
			}

			// 配列: 長さ (null は -1)、ロード時は作り直す
			private bool Size<T>(ref T[] v) {
				// Length -1 stands for a null array. On load, a new array of the stored length
				// replaces the old one.
				if (w_ != null) {
					w_.Write(v == null ? -1 : v.Length);
				} else {
					int n = r_.ReadInt32();
					v = (n < 0) ? null : new T[n];
				}
				return v != null;
			}

			/// <summary>
			/// Nested arrays recurse through these overloads, each level with its own length.
			/// </summary>
			public void Do(ref int[] v) { if (Size(ref v)) for (int i = 0; i < v.Length; i++) Do(ref v[i]); }
			public void Do(ref int[][] v) { if (Size(ref v)) for (int i = 0; i < v.Length; i++) Do(ref v[i]); }
			public void Do(ref int[][][] v) { if (Size(ref v)) for (int i = 0; i < v.Length; i++) Do(ref v[i]); }
			public void Do(ref short[] v) { if (Size(ref v)) for (int i = 0; i < v.Length; i++) Do(ref v[i]); }
			public void Do(ref sbyte[] v) { if (Size(ref v)) for (int i = 0; i < v.Length; i++) Do(ref v[i]); }
			public void Do(ref sbyte[][] v) { if (Size(ref v)) for (int i = 0; i < v.Length; i++) Do(ref v[i]); }
			public void Do(ref string[] v) { if (Size(ref v)) for (int i = 0; i < v.Length; i++) Do(ref v[i]); }
			public void Do(ref string[][] v) { if (Size(ref v)) for (int i = 0; i < v.Length; i++) Do(ref v[i]); }
		}

		//################################################################################
		// 新しいゲーム: 状態を初期化してマスタデータと初期値を入れる
		//################################################################################
		public void NewGamePara() {
			// Starts a new company after rebuilding state and master data.
			ResetGameState();

			int i;

			// 空き
			for (i = 0; i < HanbaiGame.Length; i++) HanbaiGame[i] = -1;
			// -1 marks free sales slots and the end of the best-seller list.
			for (i = 0; i < KaishaBestProject.Length; i++) KaishaBestProject[i] = -1;

			// 客層 [世代][男女]
			GameZinko = new int[][] {
				new int[] { 80, 60 }, new int[] { 150, 100 }, new int[] { 120, 80 },
				new int[] { 60, 40 }, new int[] { 30, 20 }, new int[] { 0, 0 }
			};

			// 事務所: 社屋0 (机4つ) に社長 (社員0) と、はじめの社員 1-4
			KaishaOffice = 0;
			// Office 0 has 5 seats: employee 0 in seat and desk 0, and employees 1 to 4 in seats 1
			// to 4. HumanMax is set to the full array only briefly, because CallHikkosi in
			// new-game mode clears all people and seats everyone again.
			KaishaZisyaMax = 5;
			for (i = 0; i < ZisyaSyain.Length; i++) ZisyaSyain[i] = -1;
			for (i = 0; i < DeskSyain.Length; i++) DeskSyain[i] = -1;
			ZisyaSyain[0] = 0;
			for (i = 1; i < KaishaZisyaMax; i++) {
				ZisyaSyain[i] = i;
				SyainEnabled[i] = 2;
			}
			DeskSyain[0] = 0;
			SyainMyDesk[0] = 0;
			HumanMax = HumanEnabled.Length;
			CallHikkosi(KaishaOffice, 0);
		}

		//
		// ゲームの状態を初期化してマスタデータを入れる。起動時に決まる値
		// (KumiZyanruNaiyo はテキストの 3240 行目から BootForm が読む、DebugMode、ModeNoAlpha) は残す
		//
		private void ResetGameState() {
			// Keeps the three startup values across the reset.
			sbyte[][] kumi = KumiZyanruNaiyo;
			int[] debugMode = DebugMode;
			int noAlpha = ModeNoAlpha;
			ResetGamePara();
			MasterData();
			KumiZyanruNaiyo = kumi;
			DebugMode = debugMode;
			ModeNoAlpha = noAlpha;
		}

		//
		// マスタデータ
		//
		// 名前は TextFile から (92-750 のうち):
		//    92- 115 ZyanruName[24]        116- 211 NaiyoName[96]
		//   212- 215 ParaName[4]           216- 223 HoukouName[8]
		//   224- 231 JobTypeName[8]        232- 257 HardName[26]
		//   258- 265 MakerName_[8]         266- 269 CPUName[4]
		//   270- 274 MediaName[5]          275- 276 KeitaiName[2]
		//   277- 286 ItemName[10]          287- 296 ItemMemo[10]
		//   297- 305 EduName[9]            306- 311 SendenName[6]
		//   312- 317 BosyuName[6]          318- 323 BosyuMemo[6]
		//   324- 328 HousinNameOLD[5]      329- 333 HousinMemo[5]
		//   335- 346 AnkenName[12]         347- 358 AnkenMemo[12]
		//   359- 366 GaichuName[8]         367- 374 GaichuMemo[8]
		//   375- 378 KaiwaHumanSetName[4]  379- 398 TaisyoCorpName[20]
		//   399- 494 SyainName[96]         495- 590 SyainMiniName[96]
		//   591- 686 SyainMemo[96]
		//
		private void MasterData() {
			// Fills the master tables with names from TextFile and values from formulas or inline
			// tables. The arrays must already exist with room for the counts used.
			int i, j, k;

			ParaName = new string[4];
			for (i = 0; i < 4; i++) ParaName[i] = TextFile[212 + i];
			HoukouName = new string[8];
			for (i = 0; i < 8; i++) HoukouName[i] = TextFile[216 + i];

			// 方向性が上限に届く値 (レベル/10 ごと)
			ZyanruHoukouLevel = new int[] { 0, 20, 40, 70, 100, 100 };
			// The index is level / 10: tier 1 needs 20 and tier 4 needs 100.
			NaiyoHoukouLevel = new int[] { 0, 20, 40, 70, 100, 100 };

			// 賞金 (電脳アワード 5部門)、ゲームデックスの出展料、引越し費用 (社屋0→1, 1→2, 2→)
			TaisyoSyokin = new int[] { 500, 500, 0, 1000, 3000 };
			DexHiyou = new int[] { 0, 100, 300, 800, 2000 };
			OfficeHikkosiHiyou = new int[] { 3000, 10000, 30000 };

			// 机 desk.png: { sy, sx, h, w } (グレードごとに 32 ドットの段)
			DeskImgData = new int[][] {
				new int[] { 0, 0, 30, 48 },
				new int[] { 32, 0, 30, 48 },
				new int[] { 64, 0, 30, 48 }
			};
			// 椅子 chair.png (グレードごとに 32 ドットの段、横に 背もたれ16 | 横向き16 | 横向き16 | 座面16):
			//   [0] sy, [1] 背もたれの幅, [2] 背もたれの高さ, [3] 横向きの幅, [4] 座面の幅, [5] 座面の高さ,
			//   [6][7] 背もたれから座面の位置, [8] 横向きの高さ, [9][10] 背もたれから横向きの位置, [11] 0,
			//   [12][13] 机から背もたれの位置
			ChairImgData = new int[3][];
			for (i = 0; i < 3; i++) {
				// Every chair grade uses the same layout, 32 pixels further down the sheet per
				// grade.
				ChairImgData[i] = new int[] { i * 32, 16, 20, 16, 16, 12, 0, 14, 24, 0, 0, 0, 24, 4 };
			}

			// 吹き出し fukidasi.png: 幅64 高さ10 の枠が横に4つ、16段
			FukiMax = 64;
			// Bubble i is cell (i % 4, i / 4) of a grid of 64x10 cells, with a text width of 60.
			for (i = 0; i < FukiMax; i++) {
				FukiCX[i] = i % 4 * 64;
				FukiCY[i] = i / 4 * 10;
				FukiWX[i] = 60;
			}

			// 来客 (0 = アイテム屋)
			KaiwaHumanSetMax = 4;
			int[] kaiwaFace = { 34, 33, 35, 31 };
			int[] kaiwaBody = { 22, 21, 23, 20 };
			for (i = 0; i < KaiwaHumanSetMax; i++) {
				KaiwaHumanSetName[i] = TextFile[375 + i];
				KaiwaHumanSetFaceG[i] = kaiwaFace[i];
				KaiwaHumanSetBodyG[i] = kaiwaBody[i];
			}

			// ジャンル (はじめは 0-7 が選べる)
			ZyanruMax = 24;
			for (i = 0; i < ZyanruMax; i++) {
				ZyanruName[i] = TextFile[92 + i];
				// Genre formulas: i = 5 gives cost 90, work 10 and base popularity 15 + 35 % 30 =
				// 20. Genres 8 to 15 need job level 3, and 16 to 23 need level 5. Even genres list
				// two Houkou, odd ones three.
				ZyanruEnabled[i] = (i < 8) ? 2 : 1;
				ZyanruPoint[i] = i;
				ZyanruPointIndex[i] = i;
				ZyanruHiyou[i] = 40 + i % 6 * 10;
				ZyanruSigoto[i] = 10 + i % 5 * 2;
				ZyanruNinkiMoto[i] = 15 + i * 7 % 30;
				ZyanruNinkiNow[i] = ZyanruNinkiMoto[i];
				ZyanruNeedHoukou[i][0] = i % 8;
				ZyanruNeedHoukou[i][1] = (i + 3) % 8;
				ZyanruNeedHoukou[i][2] = (i % 2 == 0) ? -1 : (i + 5) % 8;
				// 8-23 は職業 ZyanruJobPoint がレベル ZyanruJobLevel になった社員がいると選べる
				ZyanruJobPoint[i] = i % 8;
				ZyanruJobLevel[i] = (i < 16) ? 3 : 5;
			}

			// 内容 (はじめは 0-23、残りはセミナーで: NaiyoPara = { EduPoint, 職業, 職業レベル })
			NaiyoMax = 96;
			for (i = 0; i < NaiyoMax; i++) {
				NaiyoName[i] = TextFile[116 + i];
				NaiyoPoint[i] = i;
				NaiyoPointIndex[i] = i;
				NaiyoHiyou[i] = 20 + i % 5 * 10;
				NaiyoSigoto[i] = 5 + i % 4 * 2;
				NaiyoNinkiMoto[i] = 10 + i * 11 % 35;
				NaiyoNinkiNow[i] = NaiyoNinkiMoto[i];
				NaiyoNeedHoukou[i][0] = i % 8;
				NaiyoNeedHoukou[i][1] = (i + 2) % 8;
				NaiyoNeedHoukou[i][2] = -1;
				// Contents 0 to 23 start available. The rest wait for training, with NaiyoPara
				// giving field (i - 24) % 8, job (i - 24) % 4 and required level 1 + (i - 24) /
				// 24.
				if (i < 24) {
					NaiyoEnabled[i] = 2;
					NaiyoPara[i][0] = -1;
				} else {
					NaiyoEnabled[i] = 0;
					NaiyoPara[i][0] = (i - 24) % 8;
					NaiyoPara[i][1] = (i - 24) % 4;
					NaiyoPara[i][2] = 1 + (i - 24) / 24;
				}
			}

			// 職業 (JobTypePoint 0-3 = 基本職、4-7 = 上級職)
			JobTypeMax = 8;
			JobLevelMax = 5;
			int[][] paraPer = {
				new int[] { 120, 100, 80, 80 }, new int[] { 80, 120, 100, 80 },
				new int[] { 80, 80, 120, 100 }, new int[] { 100, 80, 80, 120 },
				new int[] { 130, 130, 90, 90 }, new int[] { 90, 90, 130, 130 },
				new int[] { 110, 110, 110, 110 }, new int[] { 130, 120, 120, 130 }
			};
			for (i = 0; i < JobTypeMax; i++) {
				JobTypeName[i] = TextFile[224 + i];
				JobTypePoint[i] = i;
				JobTypeParaPer[i] = paraPer[i];
				// レベルアップに要るデータ [今のレベル]
				JobTypeLevel[i] = (i < 4) ? new int[] { 0, 10, 20, 40, 80, 0 } : new int[] { 0, 20, 40, 80, 160, 0 };
				// レベルアップの上がり幅 [レベル-1][能力]
				for (j = 0; j < 4; j++) {
					for (k = 0; k < 4; k++) {
						// The gain for level j + 1 is (5 + 5j) scaled by the job's percentage, so
						// job 0 reaching level 2 gains 10 * 120 / 100 = 12 on parameter 0.
						JobLevelPoint[i][j][k] = (5 + 5 * j) * paraPer[i][k] / 100;
					}
				}
			}

			// メーカー
			MakerMax = 8;
			for (i = 0; i < MakerMax; i++) MakerName_[i] = TextFile[258 + i];

			// ハード: 0-24 = 他社 (HardPoint = 番号、hard_<n>.png)、25 = 自社ハードの枠 (MyHardPoint)
			//   0-2 ははじめから発売中 (0 は許諾済み)、3-24 は HardYoteiDay に発表
			HardMax = 26;
			for (i = 0; i < HardMax; i++) {
				HardName[i] = TextFile[232 + i];
				HardPoint[i] = i;
				HardPointIndex[i] = i;
				HardGraph[i] = i;
				HardMaker[i] = i % MakerMax;
				HardNinki[i] = 50 + i;
				// Hardware 0 to 2 start on sale with fixed prices and units; 0 runs until week
				// 1920, 1 until 240 and 2 until 336. Hardware 3 to 24 are announced 40 weeks apart
				// from week 36 (36 for 3, 76 for 4) and withdrawn 288 weeks later. Entry 25 is the
				// slot for the player's own hardware.
				if (i < 3) {
					int[] nedan = { 0, 500, 1000 };
					int[] syukka = { 5000000, 3000000, 1500000 };
					HardEnabled[i] = 2;
					HardLicenseHave[i] = (i == 0) ? 1 : 0;
					HardLicenseNedan[i] = nedan[i];
					HardLiceShikin[i] = nedan[i] * 2;
					HardKaihatuhi[i] = 100 + i * 100;
					HardHiyouKeisu[i] = 100;
					HardSigoto[i] = 10 + i * 5;
					HardSyukka[i] = syukka[i];
					HardDay[i] = 0;
					HardYoteiDay[i] = 0;
					HardEndDay[i] = (i == 0) ? 48 * 40 : 48 * (3 + i * 2);
				} else if (i < 25) {
					HardEnabled[i] = 1;
					HardLicenseNedan[i] = 500 + i * 100;
					HardLiceShikin[i] = HardLicenseNedan[i] * 2;
					HardKaihatuhi[i] = 200 + i * 40;
					HardHiyouKeisu[i] = (i < 13) ? 100 : 200;
					HardSigoto[i] = 15 + i;
					// 発表の時の台数 (発表の画面と、そのハードのゲームの売れ行きが読む)
					HardSyukka[i] = (100 + i % 5 * 100) * 10000;
					// Starting units cycle from 1,000,000 to 5,000,000 with i % 5.
					HardYoteiDay[i] = 36 + (i - 3) * 40;
					HardEndDay[i] = HardYoteiDay[i] + 48 * 6;
				} else {
					HardEnabled[i] = 0;
					HardMaker[i] = -1;
					HardKaihatuhi[i] = 300;
					HardHiyouKeisu[i] = 100;
					HardSigoto[i] = 20;
				}
			}

			// 自社ハードの部品
			CPUMax = 4;
			int[] cpuHiyou = { 500, 1500, 3000, 5000 };
			int[] cpuDev = { 60, 120, 200, 300 };
			for (i = 0; i < CPUMax; i++) {
				CPUName[i] = TextFile[266 + i];
				CPUHiyou[i] = cpuHiyou[i];
				CPUDevPoint[i] = cpuDev[i];
				CPUNinki[i] = 10 + i * 10;
			}
			MediaMax = 5;
			int[] mediaHiyou = { 300, 800, 1500, 3000, 5000 };
			for (i = 0; i < MediaMax; i++) {
				MediaName[i] = TextFile[270 + i];
				MediaHiyou[i] = mediaHiyou[i];
				MediaDevPoint[i] = 40 + i * 40;
				MediaNinki[i] = 10 + i * 10;
			}
			KeitaiMax = 2;
			for (i = 0; i < KeitaiMax; i++) {
				KeitaiName[i] = TextFile[275 + i];
				KeitaiHiyou[i] = i * 1000;
				KeitaiDevPoint[i] = 50 + i * 50;
				KeitaiNinki[i] = 20 + i * 20;
			}

			// アイテム: ItemPoint 0-3 = 能力, 4 = バグ, 5 = 炎, 6 = 体力回復, 7 = 転職
			//   ItemHeruka 1 = 使うと減る, ItemDevMode 1 = 開発中だけ
			ItemMax = 10;
			// Items 8 and 9 reuse effects 0 and 4 but are not used up.
			int[] itemPoint = { 0, 1, 2, 3, 4, 5, 6, 7, 0, 4 };
			int[] itemHeruka = { 1, 1, 1, 1, 1, 1, 1, 1, 0, 0 };
			int[] itemDevMode = { 1, 1, 1, 1, 1, 1, 0, 0, 1, 1 };
			int[] itemHiyou = { 100, 100, 100, 100, 150, 200, 300, 500, 2000, 3000 };
			int[] itemData = { 5, 5, 5, 5, 10, 10, 0, 0, 20, 30 };
			for (i = 0; i < ItemMax; i++) {
				ItemName[i] = TextFile[277 + i];
				ItemMemo[i] = TextFile[287 + i];
				ItemPoint[i] = itemPoint[i];
				ItemPointIndex[i] = i;
				ItemHeruka[i] = itemHeruka[i];
				ItemDevMode[i] = itemDevMode[i];
				ItemHiyou[i] = itemHiyou[i];
				ItemData[i] = itemData[i];
			}

			// セミナー: EduPoint 0-7 = 分野 (NaiyoPara[][0] と対応)、8 = 賭け
			//   EduPlus = { 能力0-3 の上がり幅, 体力 }, EduPMax = セミナーで上がる上限
			EduMax = 9;
			int[] eduOffice = { 0, 0, 0, 0, 1, 1, 1, 1, 2 };
			int[] eduHiyou = { 50, 50, 80, 80, 150, 150, 200, 200, 500 };
			for (i = 0; i < EduMax; i++) {
				EduName[i] = TextFile[297 + i];
				EduPoint[i] = i;
				EduOffice[i] = eduOffice[i];
				EduGraph[i] = i % 4;
				EduHiyou[i] = eduHiyou[i];
				EduSuperRnd[i] = 10;
				// Fields 0 to 7 raise their own parameter by 5 (9 for the upper four) and the next
				// parameter by 1, capped at 200 or 400. Field 8 raises all four by 6, up to 999.
				if (i < 8) {
					EduPlus[i][i % 4] = (i < 4) ? 5 : 9;
					EduPlus[i][(i + 1) % 4] = 1;
					EduPlus[i][4] = 20 + i / 4 * 10;
					for (j = 0; j < 4; j++) EduPMax[i][j] = (i < 4) ? 200 : 400;
				} else {
					for (j = 0; j < 4; j++) {
						EduPlus[i][j] = 6;
						EduPMax[i][j] = 999;
					}
					EduPlus[i][4] = 50;
				}
			}

			// 宣伝: SendenZinkoPlus/Max [世代][男女]
			SendenMax = 6;
			int[] sendenOffice = { 0, 0, 0, 1, 1, 2 };
			int[] sendenHiyou = { 30, 100, 300, 800, 2000, 5000 };
			int[] sendenBonus = { 5, 10, 20, 30, 50, 80 };
			int[] sendenTimeiUp = { 2, 4, 6, 10, 15, 20 };
			int[] sendenTimeiMax = { 20, 30, 40, 60, 80, 100 };
			int[] sendenZinko = { 2, 3, 2, 5, 5, 10 };
			for (i = 0; i < SendenMax; i++) {
				SendenName[i] = TextFile[306 + i];
				SendenPoint[i] = i;
				SendenOffice[i] = sendenOffice[i];
				SendenHiyou[i] = sendenHiyou[i];
				SendenBonusUpPer[i] = sendenBonus[i];
				SendenKikakuTimeiUp[i] = sendenTimeiUp[i];
				SendenKikakuTimeiMax[i] = sendenTimeiMax[i];
				for (j = 0; j < 5; j++) {
					for (k = 0; k < 2; k++) {
						SendenZinkoMax[i][j][k] = 200 + i * 100;
						// 0: 世代0, 1: 世代0-1, 3: 世代1-2, その他: 全世代
						if (i == 0 && j == 0 || i == 1 && j <= 1 || i == 3 && (j == 1 || j == 2) || i == 2 || i >= 4) {
							// Ad 0 reaches generation 0, ad 1 generations 0 and 1, ad 3
							// generations 1 and 2, and ads 2, 4 and 5 every generation; the other
							// cells stay 0.
							SendenZinkoPlus[i][j][k] = sendenZinko[i];
						}
					}
				}
			}

			// 社員募集 (BosyuDay = 結果までの週)
			BosyuMax = 6;
			int[] bosyuHiyou = { 50, 150, 300, 600, 1200, 2500 };
			int[] bosyuDay = { 2, 2, 3, 3, 4, 4 };
			for (i = 0; i < BosyuMax; i++) {
				BosyuName[i] = TextFile[312 + i];
				BosyuMemo[i] = TextFile[318 + i];
				BosyuEnabled[i] = 1;
				BosyuHiyou[i] = bosyuHiyou[i];
				BosyuDay[i] = bosyuDay[i];
			}

			// 開発方針 (HousinHiyou = 開発費の増加 %)
			HousinMax = 5;
			int[] housinHiyou = { 0, 10, 30, 20, 40 };
			for (i = 0; i < HousinMax; i++) {
				HousinNameOLD[i] = TextFile[324 + i];
				HousinMemo[i] = TextFile[329 + i];
				HousinHiyou[i] = housinHiyou[i];
			}

			// 受注案件: AnkenPara = 納品に要る能力、AnkenNokoriDay = 依頼が出ている週
			AnkenMax = 12;
			int[] ankenHousyu = { 200, 300, 400, 500, 700, 900, 1200, 1500, 2000, 2500, 3500, 5000 };
			for (i = 0; i < AnkenMax; i++) {
				AnkenName[i] = TextFile[335 + i];
				AnkenMemo[i] = TextFile[347 + i];
				AnkenPoint[i] = i;
				AnkenPointIndex[i] = i;
				AnkenHousyu[i] = ankenHousyu[i];
				// Case i needs office i / 4 and has a deadline of 8 + (i / 2) * 2 weeks, so case 5
				// has 12. It stays offered 6, 8 or 10 weeks.
				AnkenOffice[i] = i / 4;
				AnkenSimekiri[i] = 8 + i / 2 * 2;
				AnkenNokoriDay[i] = 6 + i % 3 * 2;
				AnkenGetData[i] = 3 + i * 2;
				AnkenFace[i] = i * 3 % 36;
				AnkenBody[i] = i * 2 % 25;
				AnkenPara[i][0] = 20 + i * 10;
				AnkenPara[i][1] = 10 + i * 5;
				AnkenPara[i][2] = (i % 2 == 0) ? 0 : 15 + i * 5;
				AnkenPara[i][3] = (i % 3 == 0) ? 10 + i * 5 : 0;
			}

			// 外注先 (社員 80-87 が窓口)
			GaichuMax = 8;
			int[] gaichuHiyou = { 50, 100, 200, 300, 500, 800, 1200, 2000 };
			int[] gaichuKitai = { 1, 2, 3, 4, 6, 8, 10, 15 };
			for (i = 0; i < GaichuMax; i++) {
				GaichuName[i] = TextFile[359 + i];
				GaichuMemo[i] = TextFile[367 + i];
				GaichuHiyou[i] = gaichuHiyou[i];
				GaichuKitai[i] = gaichuKitai[i];
				GaichuTimeido[i] = gaichuKitai[i];
				GaichuNinki[i] = 10 + i * 10;
			}

			// 電脳アワードの他社ノミネート
			TaisyoMotoCorpMax = 20;
			// The award list starts with the fixed candidates; AddTaisyoCorp appends after them.
			TaisyoCorpMax = TaisyoMotoCorpMax;
			for (i = 0; i < TaisyoMotoCorpMax; i++) {
				TaisyoCorpName[i] = TextFile[379 + i];
				TaisyoCorpMaker[i] = MakerName_[i % MakerMax];
			}

			// 社員: 0 = 社長, 1-79/88/89/95 = 募集で来る人 (SyainBosyuPoint 0-5),
			//   80-87 = 外注 (SyainSyurui 1, SyainKyuryo = 外注先), 90-94 = 特別な人 (イベントで募集)
			SyainMax = 96;
			for (i = 0; i < SyainMax; i++) {
				// lv is the hiring tier (i - 1) % 6 for ordinary applicants; employee 0, outside
				// workers 80 to 87 and the special 90 to 94 override it. Example i = 13: lv 0, job
				// 1, salary 10, contract 50, stamina 100 + 169 % 40 = 109, and parameters 19 and
				// 32 for 0 and 1.
				int lv = (i - 1) % 6;
				int type = i % 4;
				SyainName[i] = TextFile[399 + i];
				SyainMiniName[i] = TextFile[495 + i];
				SyainMemo[i] = TextFile[591 + i];
				SyainPoint[i] = i;
				SyainPointIndex[i] = i;
				SyainEnabled[i] = 1;
				SyainSyurui[i] = 0;
				SyainFaceG[i] = (sbyte)(i % 36);
				SyainBodyG[i] = (sbyte)(i % 25);
				SyainSpeed[i] = 100;
				if (i == 0) {
					lv = 0;
					type = 0;
					SyainEnabled[i] = 2;
					SyainBosyuPoint[i] = 9;
					SyainKyuryo[i] = 0;
					SyainKeiyaku[i] = 0;
				} else if (i >= 80 && i <= 87) {
					lv = 4;
					SyainSyurui[i] = 1;
					SyainBosyuPoint[i] = 9;
					SyainKyuryo[i] = i - 80;
					SyainKeiyaku[i] = 0;
				} else if (i >= 90 && i <= 94) {
					lv = 5;
					type = 4 + (i - 90) % 4;
					SyainBosyuPoint[i] = 9;
					SyainKyuryo[i] = 100;
					SyainKeiyaku[i] = 3000;
				} else {
					SyainBosyuPoint[i] = lv;
					SyainKyuryo[i] = 10 + lv * 8;
					SyainKeiyaku[i] = 50 + lv * 100;
				}
				SyainJobType[i] = type;
				SyainJobLevel[i][type] = 1 + lv / 2;
				SyainSuperMax[i] = 1 + lv / 2;
				SyainTaikyu[i] = 100 + lv * 20 + i * 13 % 40;
				for (j = 0; j < 4; j++) {
					SyainPara[i][j] = 10 + lv * 12 + i * (j + 3) % 15 + ((j == type % 4) ? 15 : 0);
				}
			}
		}

		/**
		 * ネットランキング (rank.cgi、apdat_.Post は失敗で例外)
		 * mode 1: 登録 (uid と起動回数)。mode 2: 記録の送信。どちらも失敗は例外 (初回起動の GraphicLoad が投げ直す)
		 * mode 0: NetMode のランキングの NetPageNow ページ (NetPageOnZibun == 1 なら自分のいるページ) を取得して
		 *         NetListName/NetListKazu/NetPageNext/NetPageZibun/NetRank に入れる。成功 NetPage = 2、OK 以外の答え NetPage = 3。
		 *         通信の失敗は例外 (SubKeyEvent の catch がネットワークエラーの画面にする)
		 * 送る記録: 売上本数 KirokuSuzi[0] (KirokuName[0] のタイトル)、資金 KirokuSuzi[1] (KirokuName[1] の会社)、
		 *         KirokuHoukouPoint、起動回数 KidouKaisuu (NetMode 0..3 の順)
		 */
		public void Rank(int mode) {
			// Builds the record query once. Every mode sends the escaped uid, and modes 2 and 0
			// also send the records. The company name falls back to KaishaName when no money
			// record exists.
			string uid = "uid=" + Uri.EscapeDataString(MyConfig.UID);
			string company = KirokuName[1];
			if (company == null || company.Length == 0) company = KaishaName;
			string kiroku = uid
				+ "&kidou=" + JString.ValueOf(KidouKaisuu)
				+ "&game=" + Uri.EscapeDataString(KirokuName[0] == null ? string.Empty : KirokuName[0])
				+ "&company=" + Uri.EscapeDataString(company == null ? string.Empty : company)
				+ "&honsu=" + JString.ValueOf(KirokuSuzi[0])
				+ "&money=" + JString.ValueOf(KirokuSuzi[1])
				+ "&houkou=" + JString.ValueOf(KirokuHoukouPoint);

			string ask;
			if (mode == 1) {
				ask = "mode=1&" + uid + "&kidou=" + JString.ValueOf(KidouKaisuu);	// "OK\n<id>"
			} else if (mode == 2) {
				ask = "mode=2&" + kiroku;	// "OK\n<各部門の順位>"
			} else {
				// "OK\n<ページ>\n<次のページ、0 = なし>\n<自分のページ>\n<自分の順位、0 = 圏外>" と 最大 6 行の "<名前>\t<数>"
				ask = "mode=0&" + kiroku
					+ "&cat=" + JString.ValueOf(NetMode)
					+ "&page=" + JString.ValueOf(NetPageNow)
					+ "&zibun=" + JString.ValueOf(NetPageOnZibun);
				// The own-page request applies to this query only, and the net timer restarts.
				NetPageOnZibun = 0;
				NetTime = 0;
			}
			// The reply is split into lines and must start with OK. Modes 1 and 2 throw otherwise;
			// mode 0 logs the reply and sets NetPage 3.
			string[] line = StringUtil.Split(JString.New(apdat_.Post("rank.cgi", ask)), "\n");
			if (line[0] != "OK") {
				if (mode != 0) {
					throw new System.Exception("rank.cgi mode " + mode + ": " + line[0]);
				}
				Log.Info("Rank: " + line[0]);
				NetPage = 3;
				return;
			}
			if (mode != 0) {
				return;
			}
			// Page header lines come first. Up to 6 rows follow as a name and a count separated by
			// a tab, and missing or blank rows are left empty. Counts are formatted as copies for
			// NetMode 0, money for 1 and plain numbers otherwise. Rank 0 becomes an empty string.
			int page = JInteger.ParseInt(line[1]);
			int next = JInteger.ParseInt(line[2]);
			int zibun = JInteger.ParseInt(line[3]);
			int rank = JInteger.ParseInt(line[4]);
			string[] name = new string[6];
			string[] kazu = new string[6];
			for (int i = 0; i < 6; i++) {
				name[i] = string.Empty;
				kazu[i] = string.Empty;
				if (5 + i < line.Length && line[5 + i].Length > 0) {
					string[] col = StringUtil.Split(line[5 + i], "\t");
					long n = long.Parse(col[1], NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
					name[i] = col[0];
					if (NetMode == 0) {
						kazu[i] = JG_hon(n);
					} else if (NetMode == 1) {
						kazu[i] = YEN("万円", n);
					} else {
						kazu[i] = UNI(string.Empty, n);
					}
				}
			}
			NetPageNow = page;
			NetPageNext = next;
			NetPageZibun = zibun;
			NetRank = rank > 0 ? JString.ValueOf(rank) : string.Empty;
			NetListName = name;
			NetListKazu = kazu;
			NetPage = 2;
		}

		/**
		 * セーブデータ (RecordStore 2 のレコード 1、手動セーブ) を save.cgi に送る。答えは "OK\n<受け取ったサイズ>"
		 * 失敗はログのみ (呼び出し元はキー処理)
		 */
		public void SendSaveData(string reason) {
			// Reads the manual save, record 1, sends it Base64 encoded, and checks that the reply
			// is OK with the same byte count. A missing record sends zero bytes. Any failure,
			// including that check, is only logged.
			try {
				RecordStore rs = RecordStore.OpenRecordStore(2);
				byte[] data = rs.ReadRecord(1);
				rs.CloseRecordStore();
				if (data == null) {
					data = new byte[0];
				}
				byte[] res = apdat_.Post("save.cgi", "uid=" + Uri.EscapeDataString(MyConfig.UID)
					+ "&reason=" + Uri.EscapeDataString(reason)
					+ "&data=" + Uri.EscapeDataString(Convert.ToBase64String(data)));
				string[] line = StringUtil.Split(JString.New(res), "\n");
				if (line[0] != "OK" || JInteger.ParseInt(line[1]) != data.Length) {
					throw new System.Exception("save.cgi: " + JString.New(res));
				}
			} catch (System.Exception e) {
				Log.Info("SendSaveData", e);
			}
		}
	}
}
