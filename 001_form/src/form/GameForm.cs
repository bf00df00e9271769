using jp.nuo.appengine.appkairodx;
using bririlin.unity.graphics;
using bririlin.unity.ui;
using bririlin.unity.util;
using kcr;
using surface;
using surface.animation;
using surface.light;
using logic;
using main;
using bririlin.unity.util.collections;
using Graphics = bririlin.unity.ui.Graphics;
namespace form {
	public partial class GameForm : MyFormBase {
		public void _draw(Graphics g) {
			Graphics g2 = g;
			string s = "";
			int vw = GetGameWidth() * DLGID_TESTLIMIT / 60;
			int vh = GetGameHeight() * DLGID_TESTLIMIT / 60;
			VIEW_W = GetGameWidth();
			VIEW_H = GetGameHeight();
			SmartBeginPaint(g);
			if (GameStart == 1) {
				g.SetFont(font);
				g = g2;
				g.SetClip(0, 0, DisplayX, DisplayY);
				g.ClearClip();
				g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);
				if (MainMode == 3) {
					g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
					FillRect(g, 0, 0, 240, 240);
					DrawImage(g, imgEvent, 0, 35, 0, 0, 240, 170);
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					if (DexIndex == 0) {
						DrawString(g, StringUtil.Replace(TextFile[1461], MakerName(HardMaker[HardIndex])), 120, 24, -1);
					} else {
						DrawString(g, StringUtil.Replace(TextFile[1462], "" + (TimeDay / DebugFaceMax + 1)), 120, 24, -1);
					}
					FormTime++;
					int alpha = 0;
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					if (DexPanelMode >= (1)) {
						int iy = (1);
						if (DexTaisyoMode == (4)) {
							iy = (0);
						} else if (DexTaisyoMode == (2)) {
							iy = (2);
						}
						DrawImage(g, imgMain2, 120 - font.StringWidth(TextFile[1350 + DexTaisyoMode]) / 2 - VIEW_Y, 58, 0 + (16 * iy), 176, 16, 17);
						DrawImage(g, imgMain2, 120 + font.StringWidth(TextFile[1350 + DexTaisyoMode]) / 2 + 6, 58, 0 + (16 * iy), 176, 16, 17);
						DrawString(g, TextFile[1350 + DexTaisyoMode], 120, 74, -1);
					}
					if (DexPanelMode == (2)) {
						if (FormTime % 4 == (0)) {
							DexRndIndex = Rndm(TaisyoCorpMax);
						}
						DrawString(g, StringUtil.Replace(TextFile[71], TaisyoCorpName[DexRndIndex]), 120, 94, -1);
					}
					if (DexPanelMode >= (3)) {
						DexPanelTime++;
						alpha = DexPanelTime * 20;
						if (alpha > 255) {
							alpha = (255);
						}
						g.SetColor(Graphics.GetColorOfRGB(alpha, alpha, alpha));
						if (DexZyusyoGame[DexTaisyoMode] >= 0) {
							DrawString(g, StringUtil.Replace(TextFile[71], GameTitle[DexZyusyoGame[DexTaisyoMode]]), 120, 94, -1);
							DrawString(g, KaishaName, 120, 114, -1);
						} else {
							int k = -DexZyusyoGame[DexTaisyoMode] - 1;
							DrawString(g, StringUtil.Replace(TextFile[71], TaisyoCorpName[k]), 120, 94, -1);
							DrawString(g, TaisyoCorpMaker[k], 120, 114, -1);
						}
					}
					alpha = FormTime * MAINMENU_SIZE_H;
					if (alpha > 255) {
						alpha = (255);
					}
					g.SetColor(Graphics.GetColorOfRGB(alpha, alpha, alpha));
					string[] line = StringUtil.Split(HardHappyouMemo, "<br>");
					if (line.Length == (1)) {
						DrawString(g, HardHappyouMemo, 120, 228, -1);
					} else {
						for (int i = 0; i < line.Length; i++) {
							DrawString(g, line[i], 120, 221 + i * 15, -1);
						}
					}
					if (HardHappyouOpen > (0)) {
						HardHappyouOpen++;
						int x = HardHappyouOpen;
						if (x > (14)) {
							x = (14);
						}
						g.SetColor(Graphics.GetColorOfRGB(30 + 225 * x / 14, 30 + 216 * x / 14, 30 + 211 * x / 14));
						FillRect(g, 53, 44, 133, 86);
						if (HardHappyouOpen > (11)) {
							SetImage_Hardware(imgHard[HardGraph[HardIndex]], HardGraph[HardIndex]);
							DrawImage(g, imgHard[HardGraph[HardIndex]], 79, 55, 0, 0, 80, 64);
						}
					}
					if (HardHappyouOpen == (6)) {
						HardHappyouHand = (1);
					}
					if (HardHappyouHand == (1)) {
						DrawImage(g, imgEvent, 158, 112, 17, 170, MAINMENU_SIZE_H, 24);
					} else {
						DrawImage(g, imgEvent, 167, 112, 0, 170, 17, 24);
					}
					if (FormTime >= (7) && (FormTime - 7) / 8 % 2 == (0)) {
						DrawImage(g, imgMain, 224, 230, 60, 4, 6, 3);
					}
					g.SetOrigin(0, 0);
					GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
				}
				if (MainMode == 4) {
					g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
					FillRect(g, 0, 0, 240, 240);
					DrawImage(g, imgEvent, 0, 35, 0, 0, 240, 170);
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					DrawString(g, StringUtil.Replace(TextFile[1463], "" + (TimeDay / DebugFaceMax + 1)), 120, 24, -1);
					if (DexSaikoTime > (0) && DexSaikoTime <= (60)) {
						DexSaikoTime++;
						if (DexSaikoTime / 10 % 2 == (0)) {
							DrawString(g, TextFile[1862], 16, 228);
						}
					} else {
						DrawString(g, StringUtil.Replace(TextFile[1051], KaishaName), 16, 228);
					}
					DrawString(g, StringUtil.Replace(TextFile[1052], UNI("", GameDexHuman)), 224, 228, 1);
					if (DexIndex >= (1)) {
						DrawImage(g, imgEvent, 112, 136, 148, 196, 16, 31);
					}
					if (DexIndex == (2)) {
						DrawHuman(g, 82, 136, PINCH_SACLE_PADDING, 23, 4 + KeyAnimeT / 6 % 2);
						DrawHuman(g, 142, 136, PINCH_SACLE_PADDING, 23, 8 + KeyAnimeT / 6 % 2);
					}
					if (DexIndex == (3)) {
						DrawImage(g, imgEvent, 82, 137, 132, 196, 16, 31);
						DrawImage(g, imgEvent, 142, 137, 164, 196, 16, 31);
					}
					if (DexIndex == (4)) {
						DrawHuman(g, 76, 136, PINCH_SACLE_PADDING, 23, 4 + KeyAnimeT / 6 % 2);
						DrawImage(g, imgEvent, 94, 137, 132, 196, 16, 31);
						DrawImage(g, imgEvent, 130, 137, 164, 196, 16, 31);
						DrawHuman(g, 148, 136, CrossDendo, 20, 8 + KeyAnimeT / 6 % 2);
					}
					if (GameDexTime >= (20)) {
						DrawImage(g, imgEvent, 15, 143, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);
						DrawImage(g, imgEvent, 45, 143, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);
						DrawImage(g, imgEvent, 176, 143, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);
						DrawImage(g, imgEvent, 206, 143, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);
						DrawImage(g, imgEvent, 236, 143, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);
					}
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
						int x = HumanDexX[sortIndex[i]] / 10 - 8;
						int y = HumanDexY[sortIndex[i]] / 10 - 30;
						DrawHuman(g, x, y, HumanDexFaceG[sortIndex[i]], HumanDexBodyG[sortIndex[i]], HumanDexAnime[sortIndex[i]]);
						int fuki = HumanDexFukiIndex[sortIndex[i]];
						if (fuki >= 0 && HumanDexFukiTime[sortIndex[i]] > 0) {
							HumanDexFukiTime[sortIndex[i]]--;
							DrawImage(g, imgMain, x + 10 - (FukiWX[fuki] + 24) / 2, y - 1 - 21 - HumanDexSpot[sortIndex[i]] % 2 * 15, 0, 195, (FukiWX[fuki] + 24) / 2 + 1, 18);
							DrawImage(g, imgMain, x + 10 - (FukiWX[fuki] + 24) / 2 + (FukiWX[fuki] + 24) - (FukiWX[fuki] + 24) / 2, y - 1 - 21 - HumanDexSpot[sortIndex[i]] % 2 * 15, 72 - (FukiWX[fuki] + 24) / 2, 195, (FukiWX[fuki] + 24) / 2, 18);
							DrawImage(g, imgFukidasi, x + 10 - (FukiWX[fuki] + 24) / 2 + 12, y - 1 - 21 + 4 - HumanDexSpot[sortIndex[i]] % 2 * 15, FukiCX[fuki], FukiCY[fuki], FukiWX[fuki], 10);
							DrawImage(g, imgMain, x + 10 - 2, y - 1 - 21 + 16 - HumanDexSpot[sortIndex[i]] % 2 * 15, 95, 0, 5, 4);
						}
					}
					DrawImage(g, imgEvent, 0, 189, 0, 196, 68, 16);
					DrawImage(g, imgEvent, 172, 189, 0, 196, 68, 16);
					int dx = 210 - GameDexTime * 3;
					if (dx < 30) {
						dx = (30);
					}
					DrawImage(g, imgEvent, dx, 69, 0, 170, 188, MAINMENU_SIZE_H);
					g.SetOrigin(0, 0);
					GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
				} else if (MainMode == 0) {
					if (MainMode == 0 && ModeForm == 0 && ModeMenu == 0 && FormManager.GetInstance().GetTopForm() == this) {
						GameView.AddTouch(g, 4, 0, -50, 240, view_.GetGameHeight(), VIEW_Y);
					}
					g.SetOrigin((view_.GetGameWidth() - 240) / 2, (GetGameHeight() - 240) / 2 - VIEW_Y);
					if (GamePad.GetInstance().GetMode() == (0) || GetGameHeight() <= (240 + 10)) {
						g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2 - 50);
					}
					if (GetGameHeight() <= (240 + 10) && GamePad.GetInstance().GetMode() != (0)) {
						g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2 - 50 - 6);
					}
					if (GetGameHeight() >= (350) && GamePad.GetInstance().GetMode() != (0)) {
						g.SetOrigin((view_.GetGameWidth() - 240) / 2, (GetGameHeight() - 240) / 2 - 36 + VIEW_Y + 11);
					}
					if (GetGameHeight() >= (280) && GamePad.GetInstance().GetMode() == (0)) {
						g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2 - 56 + 11);
					}
					if (MainModeZenkai != MainMode) {
						ModeFormZenkai = -1;
					}
					if (EventCall[3] > 0) {
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						FillRect(g, 0, -(30), 240, view_.GetGameHeight() + DLGID_TESTLIMIT);
					} else if (!MyConfig.DEBUG || !MyConfig.debugFlag_[3]) {
						g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
						DrawImage(g, imgFloorMain, 0, view_.GetGameWidth() - 41 - 240, 0, 0, 240, imgFloorMain.GetHeight());
					}
					g.DrawScaledImage(offGameScreen_.Image, 0, 70, VIEW_W, VIEW_H, 0, 0, GetGameWidth(), GetGameHeight());
					g.SetOrigin((view_.GetGameWidth() - 240) / 2, 0);
					if (!MyConfig.DEBUG || !MyConfig.debugFlag_[4]) {
						int len = font.StringWidth(KaishaData + "") / 6 * 9;
						if ((main.Anim.TJump_1 == null)) {
							main.Anim.TJump_1 = new int[] { 2, 3, 3, 3, 2, 1, 0, 0, 0 };
						}
						if ((main.Anim.TTop_1 == null)) {
							main.Anim.TTop_1 = new int[7][];
							for (int i = 0; i < 7; i++) {
								main.Anim.TTop_1[i] = new int[2];
								for (int j = 0; j < 2; j++) {
									main.Anim.TTop_1[i][j] = 0;
								}
							}
						} else {
							main.Anim.Init(main.Anim.TTop_1);
						}
						if ((main.Anim.TPururu_1 == null)) {
							main.Anim.TPururu_1 = new int[7];
						} else {
							main.Anim.Init(main.Anim.TPururu_1);
						}
						if (ModeForm == 0 && ModeMenu == 0) {
							for (int i = 0; i < 7; i++) {
								main.Anim.TTop_1[i][0] = 0;
								main.Anim.TTop_1[i][1] = 0;
								if (ParaTime[i][0] > 0) {
									main.Anim.TTop_1[i][0] = -main.Anim.TJump_1[ParaTime[i][0] - 1];
									ParaTime[i][0]++;
									if (ParaTime[i][0] == (3)) {
										ParaTime[i][1] = (1);
									}
									if (ParaTime[i][0] > (9)) {
										ParaTime[i][0] = (0);
									}
								}
								if (ParaTime[i][1] > 0) {
									main.Anim.TTop_1[i][1] = -main.Anim.TJump_1[ParaTime[i][1] - 1];
									ParaTime[i][1]++;
									if (ParaTime[i][1] > (9)) {
										ParaTime[i][1] = (0);
									}
								}
								if (ParaHonou[i] == (1)) {
									if (KeyAnimeT % 5 == (0)) {
										main.Anim.TPururu_1[i] = (-1);
									}
									if (KeyAnimeT % 5 == (1)) {
										main.Anim.TPururu_1[i] = (-2);
									}
									if (KeyAnimeT % 5 == (2)) {
										main.Anim.TPururu_1[i] = (-2);
									}
									if (KeyAnimeT % 5 == (3)) {
										main.Anim.TPururu_1[i] = (-1);
									}
									if (KeyAnimeT % 5 == (4)) {
										main.Anim.TPururu_1[i] = (0);
									}
								}
							}
						}
						DrawImage(g, imgMain, 2, 24 + main.Anim.TPururu_1[6], 132, 129, 18, 18);
						DebugDrawMax++;
						DrawImage(g, imgMain, 15 + len, 28 + main.Anim.TTop_1[6][0], KaishaData % 10 * 10, 139, 10, 11);
						DebugDrawMax++;
						if (KaishaData >= (10)) {
							DrawImage(g, imgMain, 6 + len, 28 + main.Anim.TTop_1[6][1], KaishaData / 10 % 10 * 10, 139, 10, 11);
							DebugDrawMax++;
						}
						if (KaishaData >= DLGID_TESTLIMIT) {
							DrawImage(g, imgMain, -3 + len, 28, KaishaData / DLGID_TESTLIMIT % 10 * 10, 139, 10, 11);
							DebugDrawMax++;
						}
					}
					g.SetClip(0, 26, 240, 214);
					int ty = 38;
					for (int i = 0; i < MessageTime.Length; i++) {
						if (MessageTime[i] > 0 && MessageMaxTime[i] - MessageTime[i] > (0)) {
							if (i == 0 && MessageTime[i] < 16) {
								ty = 38 - (16 - MessageTime[i]);
							}
							int add = 0;
							if (MessageGraph[i] >= 0) {
								add = (18);
							}
							if (ModeNoAlpha == 0) {
								int _alpha = 0;
								_alpha = (180);
								g.SetColor(Graphics.GetColorOfRGB(241, 238, 230));
								g.SetRenderMode(1, _alpha, 255 - _alpha);
								g.FillRect(236 - (font.StringWidth(MessageText[i]) + add + 8), ty + 17 * i - 14, font.StringWidth(MessageText[i]) + add + 8, 16);
								g.SetRenderMode(0, 255, 0);
							} else {
								g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
								FillRect(g, 236 - (font.StringWidth(MessageText[i]) + add + 8), ty + 17 * i - 14, font.StringWidth(MessageText[i]) + add + 8, 16);
							}
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							DrawString(g, MessageText[i], 240 + add - (font.StringWidth(MessageText[i]) + add + 8), ty + 17 * i);
							if (MessageGraph[i] == (1) || MessageGraph[i] == (2)) {
								DrawImage(g, imgMain, 240 - (font.StringWidth(MessageText[i]) + add + 8), ty + 17 * i - 12, 70 + 14 * (MessageGraph[i] - 1), 69, 14, 14);
							}
						} else {
							break;
						}
					}
					g.SetClip(0, 0, GetGameWidth(), view_.GetGameHeight());
					if (ModeFormZenkai != ModeForm) {
						for (int i = 0; i < 8; i++) {
							RefreshEvent[i] = -1;
						}
					}
					if (!MyConfig.DEBUG || !MyConfig.debugFlag_[5]) {
						g.SetOrigin(0, 0);
						g.SetColor(Graphics.GetColorOfRGB(51, MAINMENU_SIZE_H, 89));
						int yoko = 0;
						g.ClearClip();
						s = (TimeDay / DebugFaceMax + 1) + "\t" + (TimeDay / 4 - TimeDay / DebugFaceMax * 12 + 1) + "\t" + (TimeDay % 4 + 1);
						s = StringUtil.Replace(TextFile[1053], s);
						DrawImage(g, imgInterface, 0, 0 - yoko, 0, 0, 120, VIEW_Y);
						DrawString(g, s, 8, 17 - yoko);
						RefreshEvent[3] = TimeDay;
						DrawImage(g, imgInterface, font.StringWidth(s) + 12, 0 - yoko, font.StringWidth(s) + 12, 0, 2, VIEW_Y);
						int sMode = TimeHour / (TimeDayWidth / 10);
						FillRect(g, font.StringWidth(s) + 12, 6 + sMode - yoko, 2, 2);
						RefreshEvent[2] = TimeHour / (TimeDayWidth / 10);
						g.SetColor(Graphics.GetColorOfRGB(51, MAINMENU_SIZE_H, 89));
						RefreshEvent[0] = Shikin;
						s = YEN("万円", Shikin) + "";
						DrawImage(g, imgInterface, 120, 0 - yoko, 120, 0, 120, VIEW_Y);
						DrawString(g, s, 232, 17, 1);
					} else {
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						g.FillRect(0, 0, 240, 22);
					}
					if (!MyConfig.DEBUG || !MyConfig.debugFlag_[6]) {
						int yoko = 0;
						g.SetOrigin((view_.GetGameWidth() - 240) / 2, view_.GetGameHeight() - 240);
						g.ClearClip();
						GameView.AddTouch(g, 14, 0, 199, 240, 41, 0, bririlin.unity.surface.TouchOption.Drag(0, 10, 4));
						DrawImage(g, imgInterface, 0, 199, 0, VIEW_Y, 240, 42);
						g.SetClip(0, 202, 238, 36);
						if (InfoMax > (0)) {
							int ni = InfoIndex;
							int t = InfoTime;
							if (InfoLock == (1)) {
								if (KikakuSigotoNow > 0) {
									ni = (1);
									t = (0);
								} else {
									InfoLock = (0);
								}
							} else {
								t = InfoTime;
							}
							int y_dif = 0;
							if (t > 0) {
								int[] y_dif_buff = { 0, 1, 3, 8, 18, 24, CrossDendo };
								y_dif = y_dif_buff[t];
							}
							if (touchPanel_.CheckFirstTouch(14) && !bottomBarScrollMode_) {
								DrawImage(g, imgInterface, 0, 199, 0, 63, 240, 41);
							} else {
								DrawImage(g, imgInterface, 233, 199, 233, VIEW_Y, 7, 41);
							}
							DrawScrollBarY(g, 233, 207, MAINMENU_SIZE_H, 1, ni, InfoMax, touchPanel_.CheckFirstTouch(14) && bottomBarScrollMode_);
							DrawImage(g, imgMain, 233, 203, 54, 0, 6, 3);
							DrawImage(g, imgMain, 233, 234, 60, 0, 6, 3);
							RefreshEvent[4] = ni + InfoMax;
							for (int k = 0; k < 2; k++) {
								if (k == 0 || k > 0 && t > 0) {
									if (t > (0)) {
										if (InfoKeyFlag == (1)) {
											ni = (InfoIndex + 1 - k + InfoMax) % InfoMax;
										} else if (InfoKeyFlag == (3)) {
											ni = (InfoIndex - 1 + k + InfoMax) % InfoMax;
										}
									}
									if (ni >= (InfoMax)) {
										InfoIndex = 0;
										ni = (0);
									}
									int oi = 0;
									if (t == (0)) {
										oi = (205);
									} else if (InfoKeyFlag == (1)) {
										oi = (205 + 36 - k * 36 - y_dif);
									} else if (InfoKeyFlag == (3)) {
										oi = (169 + k * 36 + y_dif);
									}
									if (InfoMode[ni] == (2)) {
										int urisyoku = 0;
										for (int i = 0; i < SyusiList.Length; i++) {
											urisyoku += SyusiList[i][0][0];
											urisyoku -= SyusiList[i][1][0];
										}
										g.SetColor(Graphics.GetColorOfRGB(60, DLGID_TESTLIMIT, 200));
										DrawString(g, TextFile[1072], 8, oi + 12 + yoko);
										DrawString(g, TextFile[1073], 8, oi + 12 + 17 + yoko);
										if (urisyoku >= (0)) {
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
										if (KikakuSigotoNow == (0)) {
											int hp = 0;
											for (int i = 0; i < HanbaiGame.Length; i++) {
												if (HanbaiGame[i] >= (0)) {
													hp++;
												}
											}
											g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
											DrawString(g, TextFile[1861], 152, oi + 12 + 8 + yoko);
										}
										if (KikakuSigotoNow > (0)) {
											if (KikakuMode <= (2)) {
												g.SetColor(Graphics.GetColorOfRGB(60, DLGID_TESTLIMIT, 200));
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
												if (KikakuMode == (0)) {
													int p = KikakuSigotoNow * DLGID_TESTLIMIT / KikakuSigotoMax;
													g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
													if (Language.Japanese()) {
														DrawString(g, p + "%", 230, oi + 12 + yoko, 1);
													} else {
														DrawString(g, p + "%", 234, oi + 12 + yoko, 1);
													}
													int inW = 52;
													DrawImage(g, imgMain, 149, oi + 17 + 3, 134, 148, 52, 8);
													DrawImage(g, imgMain, 150, oi + 17 + 3, 135, 156, (inW - 2) * p / DLGID_TESTLIMIT, 8);
												} else {
													g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
													DrawString(g, TextFile[1075], 173, oi + 12 + 17 + yoko);
													DrawString(g, "" + KikakuPara[4], 227, oi + 12 + 17, 1 + yoko);
												}
											} else if (KikakuMode == (5)) {
												g.SetColor(Graphics.GetColorOfRGB(60, DLGID_TESTLIMIT, 200));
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
												int max = 0;
												int now = 0;
												for (int i = 0; i < 4; i++) {
													if (ZyuchuPara[KikakuZyuchu][i] > 0) {
														max += ZyuchuPara[KikakuZyuchu][i];
														now += KikakuPara[i];
													}
												}
												int p = now * DLGID_TESTLIMIT / max;
												g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
												DrawString(g, p + "%", 158, oi + 12 + 17, -1 + yoko);
												int inW = 52;
												DrawImage(g, imgMain, 178, oi + 17 + 2, 134, 148, 52, 8);
												DrawImage(g, imgMain, 179, oi + 17 + 2, 135, 156, (inW - 2) * p / DLGID_TESTLIMIT, 8);
											} else if ((KikakuMode == (7)) || (KikakuMode == (8))) {
												g.SetColor(Graphics.GetColorOfRGB(60, DLGID_TESTLIMIT, 200));
												if (KikakuMode == (7)) {
													DrawString(g, TextFile[1857], 146, oi + 12 + yoko);
												} else {
													DrawString(g, TextFile[1858], 146, oi + 12 + yoko);
												}
												int max = 0;
												int now = 0;
												for (int i = 0; i < 4; i++) {
													if (KikakuNewHardPara[i] > (0)) {
														max += KikakuNewHardPara[i];
														now += KikakuPara[i];
													}
												}
												int p = now * DLGID_TESTLIMIT / max;
												g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
												DrawString(g, p + "%", 158, oi + 12 + 17 + yoko, -1);
												int inW = 52;
												DrawImage(g, imgMain, 178, oi + 17 + 2, 134, 148, 52, 8);
												DrawImage(g, imgMain, 179, oi + 17 + 2, 135, 156, (inW - 2) * p / DLGID_TESTLIMIT, 8);
											}
										}
									} else if (InfoMode[ni] == (0)) {
										if (KikakuMode <= (2)) {
											if (KikakuMode == (1)) {
												g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
												DrawImage(g, imgMain, 4, oi + 12 + 6, PINCH_SACLE_PADDING, 180, 41, 11);
											} else {
												int p = KikakuSigotoNow * DLGID_TESTLIMIT / KikakuSigotoMax;
												if (p >= DLGID_TESTLIMIT) {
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
													DrawString(g, TextFile[1079], DebugBodyMax, oi + 12 + 1 + yoko, -1);
												}
											}
											g.SetColor(Graphics.GetColorOfRGB(60, DLGID_TESTLIMIT, 200));
											DrawString(g, TextFile[1080], 52, oi + 12 + 17 + yoko);
											DrawString(g, TextFile[1081], 118, oi + 12 + 17 + yoko);
											g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
											DrawString(g, KikakuPara[5] + "", 106, oi + 12 + 17 + yoko, 1);
											DrawString(g, KikakuPara[6] + "", 172, oi + 12 + 17 + yoko, 1);
											for (int i = 0; i < 4; i++) {
												DrawImage(g, imgMain, DebugFaceMax + 47 * i, oi - 2 + main.Anim.TPururu_1[i], 132 + 18 * i, 111, 18, 18);
												DrawImage(g, imgMain, 52 + 46 * i + 30, oi + 3 + main.Anim.TTop_1[i][0], KikakuPara[i] % 10 * 10, 139, 10, 11);
												if (KikakuPara[i] >= (10)) {
													DrawImage(g, imgMain, 52 + 46 * i + 30 - 9, oi + 3 + main.Anim.TTop_1[i][1], KikakuPara[i] / 10 % 10 * 10, 139, 10, 11);
												}
												if (KikakuPara[i] >= DLGID_TESTLIMIT) {
													DrawImage(g, imgMain, 52 + 46 * i + 30 - 18, oi + 3, KikakuPara[i] / DLGID_TESTLIMIT % 10 * 10, 139, 10, 11);
												}
											}
											int idx = 4;
											DrawImage(g, imgMain, 174 + 16, oi - 2 + 17 + main.Anim.TPururu_1[idx], 132 + 18 * idx, 111, 18, 18);
											DrawImage(g, imgMain, 174 + 16 + 30, oi + 3 + 17 - 1 + main.Anim.TTop_1[idx][0], KikakuPara[idx] % 10 * 10, 150, 10, 11);
											if (KikakuPara[idx] >= (10)) {
												DrawImage(g, imgMain, 174 + 16 + 30 - 9, oi + 3 + 17 - 1 + main.Anim.TTop_1[idx][1], KikakuPara[idx] / 10 % 10 * 10, 150, 10, 11);
											}
											if (KikakuPara[idx] >= DLGID_TESTLIMIT) {
												DrawImage(g, imgMain, 174 + 16 + 30 - 18, oi + 3 + 17 - 1, KikakuPara[idx] / DLGID_TESTLIMIT % 10 * 10, 150, 10, 11);
											}
										} else if (KikakuMode == (5)) {
											g.SetColor(Graphics.GetColorOfRGB(60, DLGID_TESTLIMIT, 200));
											DrawString(g, TextFile[1771], 8, oi + 12);
											g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
											if (Language.Japanese()) {
												DrawString(g, TextFile[1077], 8, oi + 12 + 17);
												DrawString(g, StringUtil.Replace(TextFile[1055], ZyuchuSimekiri[KikakuZyuchu] + ""), 56, oi + 12 + 17 + yoko, 1);
											} else {
												DrawString(g, TextFile[1077], 4, oi + 12 + 17);
												DrawString(g, StringUtil.Replace(TextFile[1055], ZyuchuSimekiri[KikakuZyuchu] + ""), 68, oi + 12 + 17 + yoko, 1);
											}
											int kk = 0;
											for (int i = 0; i < 4; i++) {
												if (ZyuchuPara[KikakuZyuchu][i] > 0) {
													int __x = 116;
													DrawImage(g, imgMain, __x, oi + 2 + 17 * kk, 109, 116, 11, 11);
													DrawImage(g, imgMain, __x - 10, oi + 2 + 17 * kk + main.Anim.TTop_1[i][0], KikakuPara[i] % 10 * 10, 139, 10, 11);
													if (KikakuPara[i] >= (10)) {
														DrawImage(g, imgMain, __x - 10 - 9, oi + 2 + 17 * kk + main.Anim.TTop_1[i][1], KikakuPara[i] / 10 % 10 * 10, 139, 10, 11);
													}
													if (KikakuPara[i] >= DLGID_TESTLIMIT) {
														DrawImage(g, imgMain, __x - 10 - 18, oi + 2 + 17 * kk, KikakuPara[i] / DLGID_TESTLIMIT % 10 * 10, 139, 10, 11);
													}
													int _len = ("" + ZyuchuPara[KikakuZyuchu][i]).Length;
													DrawImage(g, imgMain, __x + 29 - 27 + 9 * _len, oi + 2 + 17 * kk, ZyuchuPara[KikakuZyuchu][i] % 10 * 10, 139, 10, 11);
													if (ZyuchuPara[KikakuZyuchu][i] >= (10)) {
														DrawImage(g, imgMain, __x + 29 - 27 + 9 * _len - 9, oi + 2 + 17 * kk, ZyuchuPara[KikakuZyuchu][i] / 10 % 10 * 10, 139, 10, 11);
													}
													if (ZyuchuPara[KikakuZyuchu][i] >= DLGID_TESTLIMIT) {
														DrawImage(g, imgMain, __x + 29 - 27 + 9 * _len - 18, oi + 2 + 17 * kk, ZyuchuPara[KikakuZyuchu][i] / DLGID_TESTLIMIT % 10 * 10, 139, 10, 11);
													}
													DrawImage(g, imgMain, 66, oi - 3 + 17 * kk + main.Anim.TPururu_1[i], 132 + 18 * i, 111, 18, 18);
													int p = KikakuPara[i] * DLGID_TESTLIMIT / ZyuchuPara[KikakuZyuchu][i];
													int inW = 52;
													DrawImage(g, imgMain, 166, oi + 17 * kk + 3, 134, 148, 52, 8);
													DrawImage(g, imgMain, 167, oi + 17 * kk + 3, 135, 156, (inW - 2) * p / DLGID_TESTLIMIT, 8);
													kk++;
												}
											}
										} else if ((KikakuMode == (7)) || (KikakuMode == (8))) {
											g.SetColor(Graphics.GetColorOfRGB(60, DLGID_TESTLIMIT, 200));
											DrawString(g, TextFile[1558], 8, oi + 12 + yoko);
											if (KikakuMode == (7)) {
												DrawString(g, TextFile[1082], 8, oi + 12 + 17 + yoko);
											} else {
												DrawString(g, TextFile[1083], 8, oi + 12 + 17 + yoko);
											}
											int kk = 0;
											for (int i = 0; i < 4; i++) {
												if (KikakuNewHardPara[i] > (0)) {
													int __x = 116;
													DrawImage(g, imgMain, __x, oi + 2 + 17 * kk, 109, 116, 11, 11);
													DrawImage(g, imgMain, __x - 10, oi + 2 + 17 * kk + main.Anim.TTop_1[i][0], KikakuPara[i] % 10 * 10, 139, 10, 11);
													if (KikakuPara[i] >= (10)) {
														DrawImage(g, imgMain, __x - 10 - 9, oi + 2 + 17 * kk + main.Anim.TTop_1[i][1], KikakuPara[i] / 10 % 10 * 10, 139, 10, 11);
													}
													if (KikakuPara[i] >= DLGID_TESTLIMIT) {
														DrawImage(g, imgMain, __x - 10 - 18, oi + 2 + 17 * kk, KikakuPara[i] / DLGID_TESTLIMIT % 10 * 10, 139, 10, 11);
													}
													int _len = ("" + KikakuNewHardPara[i]).Length;
													DrawImage(g, imgMain, __x + 29 - 27 + 9 * _len, oi + 2 + 17 * kk, KikakuNewHardPara[i] % 10 * 10, 139, 10, 11);
													if (KikakuNewHardPara[i] >= (10)) {
														DrawImage(g, imgMain, __x + 29 - 27 + 9 * _len - 9, oi + 2 + 17 * kk, KikakuNewHardPara[i] / 10 % 10 * 10, 139, 10, 11);
													}
													if (KikakuNewHardPara[i] >= DLGID_TESTLIMIT) {
														DrawImage(g, imgMain, __x + 29 - 27 + 9 * _len - 18, oi + 2 + 17 * kk, KikakuNewHardPara[i] / DLGID_TESTLIMIT % 10 * 10, 139, 10, 11);
													}
													DrawImage(g, imgMain, 66, oi - 3 + 17 * kk + main.Anim.TPururu_1[i], 132 + 18 * i, 111, 18, 18);
													int p = KikakuPara[i] * DLGID_TESTLIMIT / KikakuNewHardPara[i];
													int inW = 52;
													DrawImage(g, imgMain, 166, oi + 17 * kk + 3, 134, 148, 52, 8);
													DrawImage(g, imgMain, 167, oi + 17 * kk + 3, 135, 156, (inW - 2) * p / DLGID_TESTLIMIT, 8);
													kk++;
												}
											}
										}
									} else if (InfoMode[ni] == (1)) {
										g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
										int add = 0;
										add = (18);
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
										if (GameEnabled[HanbaiGame[InfoList[ni]]] <= (3)) {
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
											for (int i = 0; i < 12; i++) {
												int y = HanbaiWeekly[GameHanbai[HanbaiGame[InfoList[ni]]]][i] * 31 / max;
												y = 31 - HanbaiChart[GameHanbai[HanbaiGame[InfoList[ni]]]][i];
												if (HanbaiChart[GameHanbai[HanbaiGame[InfoList[ni]]]][i] > 0) {
													g.SetColor(Graphics.GetColorOfRGB(PINCH_SACLE_PADDING, 185, PINCH_SACLE_PADDING));
													FillRect(g, 221 - 9 * i + 2 - 1, oi + 30 - y - 1, 4, 3);
													g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
													FillRect(g, 221 - 9 * i + 2 - 1 + 1, oi + 30 - y - 1 + 1, 2, 1);
												}
											}
											if (GameEnabled[HanbaiGame[InfoList[ni]]] <= (2)) {
												g.SetColor(Graphics.GetColorOfRGB(60, DLGID_TESTLIMIT, 200));
												if (HanbaiChart[GameHanbai[HanbaiGame[InfoList[ni]]]][1] == (0) || EventCall[0] == (0) && (TimeDay - GameDay[HanbaiGame[InfoList[ni]]] <= 1)) {
													DrawString(g, TextFile[1056], 122, oi + 12 + yoko);
												} else {
													if (HanbaiChart[GameHanbai[HanbaiGame[InfoList[ni]]]][1] > 30) {
														DrawString(g, TextFile[1057], 122, oi + 12 + yoko);
													} else {
														DrawString(g, StringUtil.Replace(TextFile[1058], HanbaiChart[GameHanbai[HanbaiGame[InfoList[ni]]]][1] + ""), 122, oi + 12 + yoko);
													}
												}
											} else {
												g.SetColor(Graphics.GetColorOfRGB(60, DLGID_TESTLIMIT, 200));
												DrawString(g, TextFile[1084], 122, oi + 12 + yoko);
											}
										}
									} else if (InfoMode[ni] == (3)) {
										g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
										int add = 0;
										add = (18);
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
											if (HanbaiWeekly[MyHardHanbai][i] > 0 && y == (0)) {
												y = (1);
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
				ModeFormZenkai = ModeForm;
				MainModeZenkai = MainMode;
				PaintNow = 0;
				if (DM_On[1] == (1)) {
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					g.FillRect(7, 39, 18, 62);
					g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
					g.DrawString(update_time + "", 22, 40, 4);
					g.DrawString(draw_time + "", 22, 52, 4);
					g.DrawString(cycle_time + "", 22, 64, 4);
					g.DrawString(formMan_.GetFps() + "", 22, 76, 4);
					g.DrawString(target_fps + "", 22, 88, 4);
				}
				g.ClearClip();
				errLine_ = (0);
				g.SetOrigin(0, 0);
			}
			g.SetOrigin(0, 0);
			g = g2;
		}
	}
}
