using bririlin.unity.graphics;
using bririlin.unity.ui;
using bririlin.unity.util;
using surface;
using main;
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

		//################################################################################
		// 定数
		//################################################################################
		public const int CrossDendo = 32;
		public const int DDBGM = 7;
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
		public const int DLGID_TESTLIMIT = 100;
		public const int LOAD_MODE_GAME = 1;
		public const int LOAD_MODE_SYSTEM = 0;
		public const int MAINMENU_SIZE_H = 26;
		public const int PINCH_SACLE_PADDING = 40;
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
		public static readonly string[] IMG_LIST = {
			"body_0", "body_1", "body_2", "body_3", "body_4", "body_5", "body_6", "body_7", "body_8", "body_9",
			"body_10", "body_11", "body_12", "body_13", "body_14", "body_15", "body_16", "body_17", "body_18", "body_19",
			"body_20", "body_21", "body_22", "body_23", "body_24",
			"main", "main2",
			"floor_0", "floor_1", "floor_2", "floor_3", "fukidasi",
			"pc", "chair", "desk", "jobtype", "interface", "title", "title_parts"
		};
		public static Image[] imgBihin_ = new Image[3];
		public static Image[] imgBody = new Image[25];
		public static Image imgBririlin;
		public static Image imgEvent;
		public static Image[] imgFace;
		public static Image imgFloorMain;
		public static Image imgFloorParts;
		public static Image imgFukidasi;
		public static Image[] imgHard = new Image[30];
		public static Image imgInterface;
		public static Image imgJobType;
		public static Image imgMain;
		public static Image imgMain2;
		public static int InfoIndex;
		public static int InfoKeyFlag;
		public static int[] InfoList;
		public static int InfoLock;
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
		public static int[] SyukkaList;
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
		public static string[] TextFile = new string[3241];
		public static int TextMax;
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
		public long cycle_time;
		public SubForm dialog_;
		public long draw_time;
		public int errLine_;
		public int frame_;
		public int[] getScaleRange_tmp = new int[2];
		public bool isBuildTrack_;
		public int load_TMode;
		public Offscreen offGameScreen_;
		public int scale_;
		public int state_;
		public int target_fps;
		public GameView touchPanel_;
		public long update_time;
	}
}
