
/*
 * Turns the key code in GameForm.KeyFlag into changes of the shared static GameForm fields for
 * whichever screen GameForm.ModeForm names. SubKeyEvent first lets KeyFlag 6 close any screen
 * missing from a fixed list, then handles the side menu (ModeMenu 1 with ModeForm 0), then runs a
 * chain of ModeForm tests, most of which return once handled. Each screen moves cursor fields such
 * as StatusX, StatusY, FormX and FormY, fills List, KoyoList, HardList or JobList with indices for
 * the next screen, and switches ModeForm. Screens pass control to each other through ModeFormBack,
 * KaiwaNextAction, EventModoriForm and ZinkoBackForm, and call apdat_.frmGame_ for dialogue,
 * money, sound and events.
 */
namespace form {

public partial class SubForm : MyFormBase {
	/* ---------- Key Event ---------- */
	public void SubKeyEvent() {
		// KeyFlag 6 is checked first, on the menu or on any open screen, against a list of
		// ModeForm values. A screen missing from that list is closed outright: ModeForm and
		// ModeMenu go to 0, KeyTime to -999, and the method returns before any per-screen
		// handling. Screens on the list, such as 5, 15, 16 or 19, get KeyFlag 6 in their own
		// blocks further down.
		if (GameForm.KeyFlag == 6) {
			// Because && binds tighter than ||, this reads as (ModeForm 0 and ModeMenu 1) or
			// ModeForm above 0, so a bare main screen with the menu shut never reaches the list
			// test.
			if (GameForm.ModeForm == 0 && GameForm.ModeMenu == 1 || GameForm.ModeForm > 0) {
				// ModeForm 0 is on the list, so the open menu skips this reset and gets KeyFlag 6
				// in its own block. Values that are not on the list include 7, 9, 11, 13, 28, 30,
				// 32, 45, 50, 55 and 101, so on those screens KeyFlag 6 always ends here, and
				// their own blocks never see it.
				if (GameForm.ModeForm != 0 && GameForm.ModeForm != 2 && GameForm.ModeForm != 4 && GameForm.ModeForm != 5 && GameForm.ModeForm != 6 && GameForm.ModeForm != 8 && GameForm.ModeForm != 14 && GameForm.ModeForm != 15 && GameForm.ModeForm != 16 && GameForm.ModeForm != 17 && GameForm.ModeForm != 18 && GameForm.ModeForm != 19 && GameForm.ModeForm != 20 && GameForm.ModeForm != 21 && GameForm.ModeForm != 22 && GameForm.ModeForm != 23 && GameForm.ModeForm != 24 && GameForm.ModeForm != 25 && GameForm.ModeForm != 26 && GameForm.ModeForm != 27 && GameForm.ModeForm != 29 && GameForm.ModeForm != 31 && GameForm.ModeForm != 33 && GameForm.ModeForm != 34 && GameForm.ModeForm != 35 && GameForm.ModeForm != 37 && GameForm.ModeForm != 39 && GameForm.ModeForm != 40 && GameForm.ModeForm != 41 && GameForm.ModeForm != 42 && GameForm.ModeForm != 43 && GameForm.ModeForm != 44 && GameForm.ModeForm != 47 && GameForm.ModeForm != 49 && GameForm.ModeForm != 51 && GameForm.ModeForm != 52 && GameForm.ModeForm != 53 && GameForm.ModeForm != 56 && GameForm.ModeForm != 57 && GameForm.ModeForm != 99 && GameForm.ModeForm != 100) {
					GameForm.ModeForm = 0;
					GameForm.ModeMenu = 0;
					// KeyTime is set to -999 at most places in this method that send the player
					// back to ModeForm 0 or close a dialogue.
					GameForm.KeyTime = -999;
					return;
				}
			}
		}
		// Side menu with five entries. MenuSubY is moved by KeyFlag 1 and 3 and wrapped into 0..4
		// afterwards; KeyFlag 7 or 2 opens screen 8, 5, 29, 18 or 6 for entries 0 to 4.
		// MenuSubTime and StatusY are zeroed first, so the opened screen starts on its first row.
		if (GameForm.ModeMenu == 1 && GameForm.ModeForm == 0) {	/* Menu */
			if (GameForm.KeyFlag == 1)
				GameForm.MenuSubY--;
			if (GameForm.KeyFlag == 3)
				GameForm.MenuSubY++;
			// KeyFlag 6 gets here only because ModeForm 0 is on the list above. It closes the menu
			// and clears KeyPress, and ModeForm stays 0.
			if (GameForm.KeyFlag == 4 || GameForm.KeyFlag == 6) {
				GameForm.ModeMenu = 0;
				GameForm.KeyPress = 0;
			}
			// ModeMenu stays 1 while the chosen screen is open. Screens 5, 8, 18 and 29 clear it
			// on their confirm key, and screen 6 clears it after any of its rows is confirmed.
			if (GameForm.KeyFlag == 7 || GameForm.KeyFlag == 2) {
				GameForm.MenuSubTime = 0;
				GameForm.StatusY = 0;
				if (GameForm.MenuSubY == 0)
					GameForm.ModeForm = 8;
				if (GameForm.MenuSubY == 1)
					GameForm.ModeForm = 5;
				if (GameForm.MenuSubY == 2)
					GameForm.ModeForm = 29;
				if (GameForm.MenuSubY == 3)
					GameForm.ModeForm = 18;
				if (GameForm.MenuSubY == 4)
					GameForm.ModeForm = 6;
			}
			// The wrap runs after the keys were applied, so entry 0 moved once more by KeyFlag 1
			// becomes -1 and then 4, and entry 4 moved by KeyFlag 3 becomes 5 and then 0.
			if (GameForm.MenuSubY < 0) GameForm.MenuSubY = 4;
			if (GameForm.MenuSubY > 4) GameForm.MenuSubY = 0;
			// KeyFlag 5 opens a browser at Config.URL_SITE and leaves the menu open, with MenuSubY
			// unchanged.
			if (GameForm.KeyFlag == 5)
			{/* ノベルゲームの楽しみ方へ */
				bririlin.unity.ui.Canvas.OpenBrowser(bririlin.common.cfg.Config.URL_SITE);
			}
			return;
		}

		// Status screen with rows 0..3, wrapping both ways. KeyFlag 6 or 4 returns to the main
		// screen, and KeyFlag 7 or 2 opens the sub-screen for the current row.
		if (GameForm.ModeForm == 5) {	/* ステータス */
			if (GameForm.KeyFlag == 1) {
				GameForm.StatusY--;
				if (GameForm.StatusY < 0) GameForm.StatusY = 3;
			}
			if (GameForm.KeyFlag == 3) {
				GameForm.StatusY++;
				if (GameForm.StatusY > 3) GameForm.StatusY = 0;
			}
			if (GameForm.KeyFlag == 6 || GameForm.KeyFlag == 4) {
				GameForm.ModeForm = 0;
				GameForm.KeyTime = -999;
			}
			// ModeMenu is cleared on every confirm, even for a row whose action only queues a
			// dialogue line.
			if (GameForm.KeyFlag == 7 || GameForm.KeyFlag == 2) {
				GameForm.ModeMenu = 0;
				if (GameForm.StatusY == 0) {/* 自 社 員 */
					GameForm.KoyoListMax = 0;
					// The loop starts at slot 1 and skips slots holding a negative value, so
					// KoyoList gets the employee numbers (the ZisyaSyain values, not the slot
					// numbers) of occupied slots in slot order, and KoyoListMax is their count.
					// Example: KaishaZisyaMax 4 and ZisyaSyain {x, 4, -1, 9} give KoyoList {4, 9}
					// and KoyoListMax 2.
					for (int j = 1; j < GameForm.KaishaZisyaMax; j++) {
						if (GameForm.ZisyaSyain[j] >= 0) {
							GameForm.KoyoList[GameForm.KoyoListMax] = GameForm.ZisyaSyain[j];
							GameForm.KoyoListMax++;
						}
					}
					GameForm.FormX = 0;
					GameForm.FormY = 0;
					GameForm.StatusX = 0;
					GameForm.StatusY = 0;
					// Page 4 of screen 19 moves StatusX over KoyoListMax and reads KoyoList, which
					// is why this row fills KoyoList rather than List.
					GameForm.FormPageNow = 4;
					GameForm.ModeForm = 19;
					
				} else if (GameForm.StatusY == 1) {/* プ ロ フ ィ ー ル */
					GameForm.ListMax = 0;
					// Unlike row 0, List stores slot numbers j, not employee numbers. Page 0 of
					// screen 19 moves StatusX over ListMax.
					for (int j = 1; j < GameForm.KaishaZisyaMax; j++) {
						if (GameForm.ZisyaSyain[j] >= 0) {
							GameForm.List[GameForm.ListMax] = j;
							GameForm.ListMax++;
						}
					}
					GameForm.StatusX = 0;
					GameForm.StatusY = 0;
					GameForm.FormY = 0;
					GameForm.FormPageNow = 0;
					GameForm.ModeForm = 19;
					
				} else if (GameForm.StatusY == 2) {/* 開 発 会 議 */
					// BosyuKetteiDay is copied from BosyuDay when an entry is accepted on page 6
					// of screen 16. While it is above zero, this row queues a dialogue line
					// instead of opening the list again.
					if (GameForm.BosyuKetteiDay > 0) {
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1430], 0);
					} else {
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ListMax = 0;
						// Only indices whose BosyuEnabled is exactly 1 are listed. Page 6 of
						// screen 16 reads the chosen value back through List at FormX * 6 +
						// StatusY.
						for (int i = 0; i < GameForm.BosyuMax; i++) {
							if (GameForm.BosyuEnabled[i] == 1) {
								GameForm.List[GameForm.ListMax] = i;
								GameForm.ListMax++;
							}
						}
						GameForm.FormPageNow = 6;
						GameForm.ModeForm = 16;
					}
					
				} else if (GameForm.StatusY == 3) {/* 優 先 順 位 */
					GameForm.FormX = 0;
					GameForm.FormY = 0;
					GameForm.StatusX = 0;
					GameForm.StatusY = 0;
					GameForm.FormPageNow = 1;
					// KaikoMode 0 marks a plain visit to the profile page. Page 2 of screen 19
					// sets it to 1 when a hire needs a slot freed, and both page 1's KeyFlag 6 and
					// YesNo caption 200 read it.
					GameForm.KaikoMode = 0;
					GameForm.ListMax = 0;
					for (int j = 1; j < GameForm.KaishaZisyaMax; j++) {
						if (GameForm.ZisyaSyain[j] >= 0) {
							GameForm.List[GameForm.ListMax] = j;
							GameForm.ListMax++;
						}
					}
					GameForm.ModeForm = 19;
				}
			}
			return;
		}

		// Option screen with rows 0..4, wrapping. KeyFlag 6 or 4 returns to the main screen,
		// KeyFlag 5 opens the site, and KeyFlag 7 or 2 runs the current row.
		if (GameForm.ModeForm == 6) {	/* Option */
			if (GameForm.KeyFlag == 1) {
				GameForm.StatusY--;
				if (GameForm.StatusY < 0) GameForm.StatusY = 4;
			}
			if (GameForm.KeyFlag == 3) {
				GameForm.StatusY++;
				if (GameForm.StatusY > 4) GameForm.StatusY = 0;
			}
			if (GameForm.KeyFlag == 5)
			{/* ノベルゲームの楽しみ方へ */
				GameForm.ModeMenu = 1;/* 抜けられるように！ */
				bririlin.unity.ui.Canvas.OpenBrowser(bririlin.common.cfg.Config.URL_SITE);
			}
			if (GameForm.KeyFlag == 6 || GameForm.KeyFlag == 4) {
				GameForm.ModeForm = 0;
				GameForm.KeyTime = -999;
			}
			if (GameForm.KeyFlag == 7 || GameForm.KeyFlag == 2) {
				if (GameForm.StatusY == 0) {/* 現 状 を 記 録 す る  */
					// Copies the company name, Shikin and TimeDay into the Kiroku fields, then
					// calls HiScoreSave and GameSave with 0 and then 1. ModeForm stays 6, so the
					// option list remains on screen after saving.
					GameForm.KirokuLoadGame = 1;
					GameForm.KirokuLoadGameName = GameForm.KaishaName;
					GameForm.KirokuLoadGameMoney = GameForm.Shikin;
					GameForm.KirokuLoadGameDay = GameForm.TimeDay;
					apdat_.frmGame_.HiScoreSave();
					apdat_.frmGame_.GameSave(0);
					apdat_.frmGame_.GameSave(1);
					
				} else if (GameForm.StatusY == 1) {
					// Screen 9 is the settings list. StatusY is zeroed so it opens on its first
					// row, the game-speed row.
					GameForm.StatusY = 0;
					GameForm.ModeForm = 9;
					
				} else if (GameForm.StatusY == 2) {/* ヘ ル プ  */
					GameForm.HelpX = 0;
					GameForm.ModeForm = 7;
					
				} else if (GameForm.StatusY == 3) {/* や め る  */
					// Under Config.TRIAL_VERSION this row only queues a text line. Otherwise it
					// saves the high score and opens screen 100 with both cursors at 0.
					if (bririlin.common.cfg.Config.TRIAL_VERSION) {
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1526],0);
					} else {
						apdat_.frmGame_.HiScoreSave();
						GameForm.ModeForm = 100;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
					}
					
				} else if (GameForm.StatusY == 4) {/* ゲ ー ム を 終 了 */
					// YesNoX starts at 1, and on screen 15 only YesNoX 0 with KeyFlag 7 acts for
					// captions of 150 and up. A confirm without moving the cursor therefore goes
					// back to ModeFormBack 0, while moving to 0 and confirming reaches the
					// Terminate call for caption 150.
					GameForm.YesNoX = 1;
					GameForm.ModeFormBack = 0;
					GameForm.ModeForm = 15;
					GameForm.ModeCaption = 150;
				}
				// This runs after whichever row was confirmed, including the save row that stays
				// on this screen.
				GameForm.ModeMenu = 0;
			}
			return;
		}
		
		if (GameForm.ModeForm == 7) {/* Help */
			// Help pages are numbered 0..28. KeyFlag 2 or 7 goes forward and 4 goes back, with
			// wrapping at both ends. There is no exit key here: mode 7 is not on the list at the
			// top, so KeyFlag 6 closes it there.
			if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 7)
				GameForm.HelpX++;
			if (GameForm.KeyFlag == 4)
				GameForm.HelpX--;
			if (GameForm.HelpX > 28) GameForm.HelpX = 0;
			if (GameForm.HelpX < 0) GameForm.HelpX = 28;
			return;
		}
		if (GameForm.ModeForm == 8) {	/* 企 画 中 */
			// The row count grows with progress: 2 rows by default, 3 once KaishaDendou is
			// positive, and 4 when KaishaOffice is 2 or more, whatever the Dendou value. Example:
			// Dendou 0 with office 2 gives rows 0..3. The cursor wraps within 0..idouMax-1.
			int idouMax = 2;
			if (GameForm.KaishaDendou > 0)
				idouMax = 3;
			if (GameForm.KaishaOffice >= 2)
				idouMax = 4;
			if (GameForm.KeyFlag == 1) {
				GameForm.StatusY--;
				if (GameForm.StatusY < 0) GameForm.StatusY = idouMax - 1;
			}
			if (GameForm.KeyFlag == 3) {
				GameForm.StatusY++;
				if (GameForm.StatusY > idouMax - 1) GameForm.StatusY = 0;
			}
			if (GameForm.KeyFlag == 6 || GameForm.KeyFlag == 4) {
				GameForm.ModeForm = 0;
				GameForm.KeyTime = -999;
			}
			if (GameForm.KeyFlag == 7 || GameForm.KeyFlag == 2) {
				GameForm.ModeMenu = 0;
				if (GameForm.StatusY == 0) {/* 企 画 す る  */
					// While a project is running (KikakuSigotoNow above 0), rows 0, 2 and 3 all
					// refuse with the same text line.
					if (GameForm.KikakuSigotoNow > 0) {
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1431],0);
					} else {
						// The current choices are repaired before the planning screen opens. The
						// genre is replaced when its ZyanruEnabled is 1 or less, the contents only
						// when NaiyoEnabled is 0 or less, and in both cases the lowest index with
						// a value of 2 or more is taken. If no index qualifies, the old one stays.
						if (GameForm.ZyanruEnabled[GameForm.KikakuZyanru] <= 1) {
							for (int j = 0; j < GameForm.ZyanruMax; j++) {
								if (GameForm.ZyanruEnabled[j] >= 2) {
									GameForm.KikakuZyanru = j;
									break;
								}
							}
						}
						if (GameForm.NaiyoEnabled[GameForm.KikakuNaiyo] <= 0) {
							for (int j = 0; j < GameForm.NaiyoMax; j++) {
								if (GameForm.NaiyoEnabled[j] >= 2) {
									GameForm.KikakuNaiyo = j;
									break;
								}
							}
						}
						// Hardware whose HardEnabled is not exactly 2 is reset to index 0, without
						// looking at HardEnabled[0].
						if (GameForm.HardEnabled[GameForm.KikakuHard] != 2) GameForm.KikakuHard = 0;
						apdat_.frmGame_.EventGChange(4, 7);
						// KikakuSeries -1 marks a new title rather than a sequel. Screens 51 and
						// 19 test it to decide whether to go back to screen 13 or screen 45.
						GameForm.KikakuSeries = -1;
						
						GameForm.StatusY = 0;
						// HelpTalk[12] is a one-time flag. The first visit sets it and queues an
						// explanation with 13 passed to AddKaiwa; later visits switch to screen 13
						// directly.
						if (GameForm.HelpTalk[12] == 0) {
							GameForm.HelpTalk[12] = 1;
							apdat_.frmGame_.AddKaiwa(GameForm.TextFile[2192],13);
						} else {
							GameForm.ModeForm = 13;
						}
					}
				} else if (GameForm.StatusY == 1) {/* 受 注 す る  */
					// Lists every order whose ZyuchuEnabled is exactly 1. Screen 42 sets the taken
					// order to 2, and delivery or cancellation sets it to 0, so neither of those
					// shows here.
					GameForm.ListMax = 0;
					for (int j = 0; j < GameForm.ZyuchuEnabled.Length; j++) {
						if (GameForm.ZyuchuEnabled[j] == 1) {
							GameForm.List[GameForm.ListMax] = j;
							GameForm.ListMax++;
						}
					}
					// With nothing to list, a text line is queued and the screen stays on 8.
					if (GameForm.ListMax == 0) {
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1432],0);
					} else {
						GameForm.FormY = 0;
						GameForm.StatusY = 0;
						GameForm.ModeForm = 28;
					}
					
				} else if (GameForm.StatusY == 2) {/* リ メ イ ク す る  */
					// Remake runs the same repair of genre, contents and hardware as row 0, but
					// opens screen 45 and has no one-time help line.
					if (GameForm.KikakuSigotoNow > 0) {
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1431],0);
					} else {
						if (GameForm.ZyanruEnabled[GameForm.KikakuZyanru] <= 1) {
							for (int j = 0; j < GameForm.ZyanruMax; j++) {
								if (GameForm.ZyanruEnabled[j] >= 2) {
									GameForm.KikakuZyanru = j;
									break;
								}
							}
						}
						if (GameForm.NaiyoEnabled[GameForm.KikakuNaiyo] <= 0) {
							for (int j = 0; j < GameForm.NaiyoMax; j++) {
								if (GameForm.NaiyoEnabled[j] >= 2) {
									GameForm.KikakuNaiyo = j;
									break;
								}
							}
						}
						if (GameForm.HardEnabled[GameForm.KikakuHard] != 2) GameForm.KikakuHard = 0;
						apdat_.frmGame_.EventGChange(4, 7);
						GameForm.KikakuSeries = -1;
						
						GameForm.StatusY = 0;
						GameForm.ModeForm = 45;
					}
				} else if (GameForm.StatusY == 3) {
					// flag becomes 1 when any occupied slot from 1 up holds an employee whose
					// SyainJobType is 6. Row 3 exists only when idouMax is 4, that is when
					// KaishaOffice is 2 or more.
					int flag = 0;
					for (int j = 1; j < GameForm.KaishaZisyaMax; j++) {
						if (GameForm.ZisyaSyain[j] >= 0 && GameForm.SyainJobType[GameForm.ZisyaSyain[j]] == 6) {
							flag = 1;
						}
					}
					// The busy check comes first, so a running project shows its text even when no
					// type-6 employee exists.
					if (GameForm.KikakuSigotoNow > 0) {
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1431],0);
					} else if (flag == 0) {
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[2191],0);
					} else {/*　特　攻　　*/
						apdat_.frmGame_.EventGChange(4, 7);
						GameForm.StatusY = 0;
						GameForm.ModeForm = 55;
					}
				}
			}
			return;
		}
		// Settings screen with rows 0..3: speed, two volume rows and the filter toggle. The block
		// has no return, and ModeForm is not changed in it, so every later ModeForm test fails and
		// the method ends. KeyFlag 6 is handled at the top, since 9 is not on that list.
		if (GameForm.ModeForm == 9) {	/* Option Setting */
			if (GameForm.KeyFlag == 1) {
				GameForm.StatusY--;
				if (GameForm.StatusY < 0) GameForm.StatusY = 3;
			}
			if (GameForm.KeyFlag == 3) {
				GameForm.StatusY++;
				if (GameForm.StatusY > 3) GameForm.StatusY = 0;
			}
			if (GameForm.StatusY == 0) {
				if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
					// Either KeyFlag 2 or 4 adds one and takes the remainder by 2, so GameSpeed
					// flips between 0 and 1 in both directions.
					GameForm.GameSpeed++;
					GameForm.GameSpeed %= 2;
				}
			}
			if (GameForm.StatusY == 1 || GameForm.StatusY == 2) {/* BGM Sound */
				if (GameForm.KeyFlag == 2) {
					// Rows 1 and 2 edit SoundVolume[0] and SoundVolume[1] through StatusY - 1.
					// Each level runs 0..5 and wraps: KeyFlag 2 turns 5 into 0, and KeyFlag 4
					// turns 0 into 5.
					GameForm.SoundVolume[GameForm.StatusY - 1]++;
					if (GameForm.SoundVolume[GameForm.StatusY - 1] > 5) GameForm.SoundVolume[GameForm.StatusY - 1] = 0;
					// The BGM is started again only when its level leaves 0: 0 to 1 by KeyFlag 2,
					// or 0 to 5 by the wrap of KeyFlag 4. Moving from 5 down to 0 does not start
					// it.
					if (GameForm.StatusY - 1 == 0 && GameForm.SoundVolume[GameForm.StatusY - 1] == 1)
						apdat_.frmGame_.SoundPlay(0, GameForm.SoundBGM);
				}
				if (GameForm.KeyFlag == 4) {
					GameForm.SoundVolume[GameForm.StatusY - 1]--;
					if (GameForm.SoundVolume[GameForm.StatusY - 1] < 0) GameForm.SoundVolume[GameForm.StatusY - 1] = 5;
					if (GameForm.StatusY - 1 == 0 && GameForm.SoundVolume[GameForm.StatusY - 1] == 5)
						apdat_.frmGame_.SoundPlay(0, GameForm.SoundBGM);
				}
				if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
					if (GameForm.StatusY - 1 == 0) {
						// The player gets the level times 51, so level 5 gives 255, level 3 gives
						// 153 and level 0 gives 0. Mute is set exactly when the level is 0.
						bririlin.unity.ui.SoundPlayer.GetInstance().SetVolume(0,GameForm.SoundVolume[GameForm.StatusY - 1] * 51);
						bririlin.unity.ui.SoundPlayer.GetInstance().SetMute(0,GameForm.SoundVolume[GameForm.StatusY - 1]==0);
					} else if (GameForm.StatusY - 1 == 1) {						
						bririlin.unity.ui.SoundPlayer.GetInstance().SetVolume(1,GameForm.SoundVolume[GameForm.StatusY - 1] * 51);
						bririlin.unity.ui.SoundPlayer.GetInstance().SetMute(1,GameForm.SoundVolume[GameForm.StatusY - 1]==0);
					}
					// ReflectVolumeAndMute runs after either channel changed. For row 2,
					// SoundPlay(1, 3) then runs at the new setting.
					bririlin.unity.ui.SoundPlayer.GetInstance().ReflectVolumeAndMute();
					if (GameForm.StatusY == 2) {
						apdat_.frmGame_.SoundPlay(1, 3);
					}
				}
			}
			if (GameForm.StatusY == 3) {
				if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
					// The stored flag is pre-incremented, then reduced by 2, and the result is
					// stored: 0 becomes 1 and 1 becomes 2 and then 0. The canvas filter is
					// switched on when the value is 1, and SaveSystemData keeps it.
					apdat_.sysSave_.ints[14] = ++apdat_.sysSave_.ints[14] % 2;
					canvas_.SetLinearFilterEnable(apdat_.sysSave_.ints[14]==1);
					apdat_.frmGame_.SaveSystemData();
				}
			}
			// KeyFlag 7 has no action on this screen. KeyFlag 5 switches the GamePad mode, saves
			// the system data, then refreshes the soft keys and their labels.
			if (GameForm.KeyFlag == 7) {
			} else if (GameForm.KeyFlag == 5) {
				int mode = surface.GamePad.GetInstance().GetMode();
				// Any mode other than 0 is set to 0, so after this only 0 or 1 can be in effect.
				if (mode == 0) {
					surface.GamePad.GetInstance().SetMode(1);
				} else {
					surface.GamePad.GetInstance().SetMode(0);
				}
				apdat_.frmGame_.SaveSystemData();
				apdat_.frmGame_.SoftKeyChange();
				canvas_.UpdateSoftLabel();
			}
		}

		if (GameForm.ModeForm == 11) {/* Intro */
			// List with six visible rows: StatusY 0..5 is the row, FormY the scroll offset, and
			// the item is FormY + StatusY. KeyFlag 2 or 4 flips FormX between 0 and 1.
			if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
				GameForm.FormX++;
				GameForm.FormX %= 2;
			}
			if (GameForm.KeyFlag == 1) {
				GameForm.StatusY--;
				// Moving above row 0 scrolls up one item. Above the top it wraps to the end: row 5
				// with FormY = ListMax - 6, clamped to 0. Example: ListMax 10 gives FormY 4,
				// StatusY 5, so item 9.
				if (GameForm.StatusY < 0) {
					GameForm.StatusY = 0;
					GameForm.FormY--;
					if (GameForm.FormY < 0) {
						GameForm.StatusY = 5;
						GameForm.FormY = GameForm.ListMax - 5 - 1;
						if (GameForm.FormY < 0) GameForm.FormY = 0;
					}
				}
			}
			if (GameForm.KeyFlag == 3) {
				GameForm.StatusY++;
				// Moving below row 5 scrolls down one item. Once FormY would pass ListMax - 6, it
				// wraps to the top. Example: ListMax 10 at FormY 4 and row 5 goes to FormY 0, row
				// 0. With fewer than six items the cursor can reach empty rows.
				if (GameForm.StatusY > 5) {
					GameForm.StatusY = 5;
					GameForm.FormY++;
					if (GameForm.FormY > GameForm.ListMax - 5 - 1) {
						GameForm.StatusY = 0;
						GameForm.FormY = 0;
					}
				}
			}
			if (GameForm.KeyFlag == 7) {
				// This bound check rejects the empty rows. The scroll position is saved in the
				// index-11 slots of FormStatusY and FormPageY. StatusX becomes the item's index
				// into List, which page 0 of screen 19 then steps through.
				if (GameForm.FormY + GameForm.StatusY < GameForm.ListMax) {
					GameForm.FormStatusY[11] = GameForm.StatusY;
					GameForm.FormPageY[11] = GameForm.FormY;
					GameForm.StatusX = GameForm.FormY + GameForm.StatusY;
					GameForm.StatusY = 0;
					GameForm.FormY = 0;
					GameForm.FormPageNow = 0;
					GameForm.ModeForm = 19;
				}
			}
			return;
		}

		// Planning screens share this block. Screen 13 has rows 0..4 (hardware, genre, contents,
		// policy, confirm). Screen 45 has rows 0..3 (hardware, earlier title, policy, confirm), so
		// row numbers after 0 mean different things on the two screens.
		if (GameForm.ModeForm == 13 || GameForm.ModeForm == 45) {/* Keikaku */
			if (GameForm.KeyFlag == 1) {
				GameForm.StatusY--;
				if (GameForm.ModeForm == 13) {
					if (GameForm.StatusY < 0) GameForm.StatusY = 4;
				} else {
					if (GameForm.StatusY < 0) GameForm.StatusY = 3;
				}
			}
			if (GameForm.KeyFlag == 3) {
				GameForm.StatusY++;
				if (GameForm.ModeForm == 13) {
					if (GameForm.StatusY > 4) GameForm.StatusY = 0;
				} else {
					if (GameForm.StatusY > 3) GameForm.StatusY = 0;
				}
			}
			if (GameForm.KeyFlag == 6) {
				GameForm.ModeForm = 0;
			}
			if (GameForm.KeyFlag == 7) {
				// Builds HardList from every index whose HardEnabled is 2, for screen 21.
				if (GameForm.StatusY == 0) {/* ハードウェア */
					GameForm.HardListMax = 0;
					for (int j = 0; j < GameForm.HardMax; j++) {
						if (GameForm.HardEnabled[j] == 2) {
							// The cursor starts on the currently chosen hardware. If KikakuHard is
							// not in the list, StatusX keeps whatever value it had.
							if (GameForm.KikakuHard == j) GameForm.StatusX = GameForm.HardListMax;
							GameForm.HardList[GameForm.HardListMax] = j;
							GameForm.HardListMax++;
						}
					}
					// Screen 21 uses page 0 to return to 13 and page 2 to return to 45.
					if (GameForm.ModeForm == 13) {
						GameForm.FormPageNow = 0;
					} else {
						GameForm.FormPageNow = 2;
					}
					GameForm.ModeForm = 21;
				} else if (GameForm.ModeForm == 13 && GameForm.StatusY == 1) {/* ジャンル */
					GameForm.FormX = 0;
					GameForm.FormY = 0;
					GameForm.StatusX = 0;
					GameForm.StatusY = 0;
					GameForm.ListMax = 0;
					// Lists genres with ZyanruEnabled of 2 or more, for screen 16, which shows
					// them in columns of six.
					for (int j = 0; j < GameForm.ZyanruMax; j++) {
						if (GameForm.ZyanruEnabled[j] >= 2) {
							if (GameForm.KikakuZyanru == j) {
								// The current genre's place p in the list becomes column p / 6 and
								// row p % 6. Example: p = 8 gives FormX 1 and StatusY 2, so the
								// cursor opens on it.
								GameForm.FormX = GameForm.ListMax / 6;
								GameForm.StatusY = GameForm.ListMax % 6;
							}
							GameForm.List[GameForm.ListMax] = j;
							GameForm.ListMax++;
						}
					}
					// Screen 16 page 2 writes the chosen genre into KikakuZyanru and comes back to
					// row 1 here.
					GameForm.ModeForm = 16;
					GameForm.FormPageNow = 2;
				} else if (GameForm.ModeForm == 13 && GameForm.StatusY == 2) {/* 内容 */
					GameForm.FormX = 0;
					GameForm.FormY = 0;
					GameForm.StatusX = 0;
					GameForm.StatusY = 0;
					GameForm.ListMax = 0;
					for (int j = 0; j < GameForm.NaiyoMax; j++) {
						if (GameForm.NaiyoEnabled[j] >= 2) {
							if (GameForm.KikakuNaiyo == j) {
								GameForm.FormX = GameForm.ListMax / 6;
								GameForm.StatusY = GameForm.ListMax % 6;
							}
							GameForm.List[GameForm.ListMax] = j;
							GameForm.ListMax++;
						}
					}
					GameForm.ModeForm = 16;
					// Page 3 of screen 16 writes KikakuNaiyo and returns to row 2 here, the same
					// way page 2 does for genres.
					GameForm.FormPageNow = 3;
				} else if (GameForm.ModeForm == 45 && GameForm.StatusY == 1) {/* 過去作名 */
					GameForm.ListMax = 0;
					// A title qualifies for a sequel when GameEnabled is 1 or more, its
					// GameCrossTen reaches CrossDendo, and GameSeriesEnd is 0.
					for (int j = 0; j < GameForm.GameEnabled.Length; j++) {
						if (GameForm.GameEnabled[j] >= 1 && GameForm.GameCrossTen[j] >= GameForm.CrossDendo && GameForm.GameSeriesEnd[j] == 0) {
							GameForm.List[GameForm.ListMax] = j;
							GameForm.ListMax++;
						}
					}
					if (GameForm.ListMax == 0) {
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1433],GameForm.ModeForm);
					} else {
						// Insertion sort by GameDay, ascending. Each item moves left while its
						// GameDay is smaller than its neighbour's, so titles with equal days keep
						// their order. Example: GameDay {30, 10, 20} for indices 0, 1, 2 sorts
						// List to {1, 2, 0}.
						for (int j = 0; j < GameForm.ListMax; j++) {
							for (int k = j; k > 0; k--) {
								if (GameForm.GameDay[GameForm.List[k]] < GameForm.GameDay[GameForm.List[k - 1]]) {
									int tmp = GameForm.List[k - 1];
									GameForm.List[k - 1] = GameForm.List[k];
									GameForm.List[k] = tmp;
								} else {
									break;
								}
							}
						}
						// The cursor starts on the last entry, the one with the largest GameDay.
						// Screen 23 page 1 returns the pick through KikakuSeries.
						GameForm.StatusX = GameForm.ListMax - 1;
						GameForm.StatusY = 0;
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.FormPageNow = 1;
						GameForm.ModeFormBack = 0;
						GameForm.ModeForm = 23;
					}
				} else if (GameForm.ModeForm == 13 && GameForm.StatusY == 3 || GameForm.ModeForm == 45 && GameForm.StatusY == 2) {/* 筐体 */
					GameForm.FormX = 0;
					GameForm.FormY = 0;
					GameForm.StatusX = 0;
					GameForm.StatusY = 0;
					GameForm.ListMax = 0;
					// Every policy index from 0 to HousinMax-1 is listed without a filter. The
					// current one's place is turned into a column and row the same way as for
					// genres.
					for (int j = 0; j < GameForm.HousinMax; j++) {
						if (GameForm.KikakuHousin == j) {
							GameForm.FormX = GameForm.ListMax / 6;
							GameForm.StatusY = GameForm.ListMax % 6;
						}
						GameForm.List[GameForm.ListMax] = j;
						GameForm.ListMax++;
					}
					// ModeFormBack records 13 or 45 so that screen 41 returns to the right
					// planning screen and row.
					GameForm.ModeFormBack = GameForm.ModeForm;
					GameForm.ModeForm = 41;
				} else if (GameForm.ModeForm == 13 && GameForm.StatusY == 4 || GameForm.ModeForm == 45 && GameForm.StatusY == 3) {
					// Cost = HardKaihatuhi + ZyanruHiyou × k + (NaiyoHiyou + NaiyoNinkiNow × 5) ×
					// k, then scaled by (100 + HousinHiyou) / 100, where k = HardHiyouKeisu / 100.
					// Example: 100 + 40×1 + (30 + 4×5)×1 = 190, and HousinHiyou 20 gives 190 × 120
					// / 100 = 228.
					int hiyou = 0;
					hiyou += GameForm.HardKaihatuhi[GameForm.KikakuHard];
					// k is an integer division done before the multiplication: a keisu of 150
					// gives 1, 250 gives 2, and anything under 100 gives 0.
					hiyou += GameForm.ZyanruHiyou[GameForm.KikakuZyanru] * (GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100);
					hiyou += (GameForm.NaiyoHiyou[GameForm.KikakuNaiyo] + GameForm.NaiyoNinkiNow[GameForm.KikakuNaiyo] * 5) * (GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100);
					hiyou = hiyou * (100 + GameForm.HousinHiyou[GameForm.KikakuHousin]) / 100;
					
					// On the remake screen no earlier title has been chosen while KikakuSeries is
					// still -1, so a text line is queued instead.
					if (GameForm.ModeForm == 45 && GameForm.KikakuSeries == -1) {
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1434],GameForm.ModeForm);
					} else if (GameForm.Shikin < hiyou) {
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 52;
					} else {
						// Shikin is reduced directly here, not through Calcu. KikakuHiyou keeps
						// the amount so that screen 51 and page 5 of screen 19 can add it back
						// when the player backs out.
						GameForm.KikakuHiyou = hiyou;
						GameForm.Shikin -= hiyou;
						// The points already spread in HoukouPoint from the previous plan are kept
						// and subtracted, so HoukouPointNow is what is left to spend. Example: a
						// maximum of 20 with {3, 2, 0, …} leaves 15.
						GameForm.HoukouPointNow = GameForm.HoukouPointMax;
						for (int j = 0; j < GameForm.HoukouPoint.Length; j++) {
							GameForm.HoukouPointNow -= GameForm.HoukouPoint[j];
						}
						GameForm.StatusY = 0;
						GameForm.ModeForm = 51;
					}
				} else if (GameForm.StatusY == 4) {
				}
				
			}
			return;
		}

		if (GameForm.ModeForm == 14) {/* Kaiwa */
			if (GameForm.KeyFlag == 7) {
				// Dialogue pages hold four lines. While KaiwaTime is below the total length of the
				// page's four lines, a press only raises KaiwaTime to that total; the next press
				// then turns the page or closes the dialogue.
				if (java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) + java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]) + java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]) > GameForm.KaiwaTime) {
					GameForm.KaiwaTime = java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) + java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]) + java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]);
				} else {
					GameForm.KaiwaTime = 0;
					// The last page index is (KaiwaMax - 1) / 4. Example: KaiwaMax 9 gives pages
					// 0, 1 and 2.
					if (GameForm.KaiwaPage < (GameForm.KaiwaMax - 1) / 4) {
						GameForm.KaiwaPage++;
					} else {
						GameForm.KaiwaPage = 0;
						// On closing, ModeForm goes to KaiwaMoforiForm. A pending KaiwaNextShikin
						// is passed to Calcu with its mode and then cleared.
						GameForm.ModeForm = GameForm.KaiwaMoforiForm;
						if (GameForm.KaiwaNextShikin != 0)
							apdat_.frmGame_.Calcu(GameForm.KaiwaNextShikin, GameForm.KaiwaNextShikinMode);
						GameForm.KaiwaNextShikin = 0;
						if (GameForm.KaiwaNextAction > 0) {
							// The action is copied and cleared before it runs, so an action may
							// queue a new dialogue with its own next action (action 9 sets 10);
							// that one runs when this new dialogue closes.
							int action = GameForm.KaiwaNextAction;
							GameForm.KaiwaNextAction = 0;
							if (action == 1) {/* 許諾発動 */
								// Action 1 grants the license for HardIndex, passes its price to
								// Calcu as a negative amount, queues a text naming the hardware,
								// and opens event screen 25. There, EventActionMode 5 ends by
								// switching to screen 21. ModeForm is set after AddKaiwa, so 25 is
								// the screen in effect.
								GameForm.HardLicenseHave[GameForm.HardIndex] = 1;
								apdat_.frmGame_.Calcu( - GameForm.HardLicenseNedan[GameForm.HardIndex],2);
								apdat_.frmGame_.SoundPlay(1,1);
								apdat_.frmGame_.AddKaiwa(bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1835], GameForm.HardName[GameForm.HardIndex]),0,0,14,3);
								GameForm.EventGraphic = 0;
								apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
								GameForm.EventModoriForm = 21;
								GameForm.EventActionMode = 5;
								GameForm.ModeForm = 25;/* イベントへ移行して処理　 */
							}
							if (action == 2) {/* 会社移動へ移行して処理 */
								// Action 2 passes control to CommonCode(6). Screen 51 sets this
								// action when a project is started.
								apdat_.frmGame_.CommonCode(6);
							}
							if (action == 3) {/* 納品へ移行して処理 */
								// Action 3 picks one of three texts at random, the third with the
								// company name filled in. FormTime is filled for screen 52, which
								// adds it to KaishaData (capped at 999) when the delivery is
								// confirmed.
								int rnd = apdat_.frmGame_.Rndm(3);
								GameForm.FormTime = 0;
								string tmpStr = "";
								if (rnd == 0) {
									tmpStr = GameForm.TextFile[2188];
								} else if (rnd == 1) {
									tmpStr = GameForm.TextFile[2189];
								} else if (rnd == 2) {
									tmpStr = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2190], GameForm.KaishaName);
								}
								// FormTime is zeroed above and then overwritten here from
								// AnkenGetData for the order's anken, plus Rndm(5).
								GameForm.FormTime = GameForm.AnkenGetData[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]] + apdat_.frmGame_.Rndm(5);
								apdat_.frmGame_.EventGChange(4, 7);
								apdat_.frmGame_.AddKaiwa(tmpStr,52 ,1 ,14 ,4 ,GameForm.TextFile[63],GameForm.AnkenFace[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]],GameForm.AnkenBody[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]]);
							}
							if (action == 4) {/* 受注 */
								// Action 4 plays a sound, queues text 1435 and opens event screen
								// 25, which returns to screen 21 through EventActionMode 5. YesNo
								// caption 201 sets this action when HardLiceShikin is more than
								// Shikin.
								apdat_.frmGame_.SoundPlay(1, 2);
								apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1435],0 ,0,14,3);
								GameForm.EventGraphic = 1;
								apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
								GameForm.EventModoriForm = 21;
								GameForm.EventActionMode = 5;
								GameForm.ModeForm = 25;
							}
							if (action == 5) {/* 内定 */
								// Action 5 makes the deferred hire after a slot was freed:
								// SyainKeiyaku for KoyoSyainIndex goes to Calcu as a negative
								// amount, followed by CommonCode(1, KoyoSyainIndex, 0), the same
								// pair page 2 of screen 19 runs when a slot is free.
								apdat_.frmGame_.Calcu( - GameForm.SyainKeiyaku[GameForm.KoyoSyainIndex],5);
								apdat_.frmGame_.CommonCode(1, GameForm.KoyoSyainIndex, 0);
							}
							if (action == 6) {/*　入社式　*/
								// Action 6 switches the music, the event picture and MainMode to
								// 3.
								apdat_.frmGame_.SoundPlay(0, 4);
								apdat_.frmGame_.EventGChange(4, 5);
								GameForm.MainMode = 3;
							}
							if (action == 7) {/* ゲームの最終送り */
								apdat_.frmGame_.SoundPlay(0, -1);/* STOPの指示 */
								GameForm.MainMode = 0;
							}
							if (action == 9) {/* 受注破棄 */
								// Action 9 cancels the running order. KaishaNinki drops by 12 and
								// is floored at 0, so 8 becomes 0.
								string tmpStr = GameForm.TextFile[2275];
								GameForm.KaishaNinki -= 12;
								if (GameForm.KaishaNinki < 0) GameForm.KaishaNinki = 0;
								apdat_.frmGame_.AddKaiwa(tmpStr,0 ,1 ,14 ,4 ,GameForm.TextFile[63],GameForm.AnkenFace[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]],GameForm.AnkenBody[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]]);
								// Action 10 is queued to run after this text closes, so the two
								// dialogues show one after the other.
								GameForm.KaiwaNextAction = 10;
								// CallBallEnd is called for every enabled human before the order
								// slot and the project state are cleared.
								for (int j = 0; j < GameForm.HumanMax; j++) {
									if (GameForm.HumanEnabled[j] > 0) {
										apdat_.frmGame_.CallBallEnd(j, 2);
									}
								}
								GameForm.ZyuchuEnabled[GameForm.KikakuZyuchu] = 0;
								GameForm.KikakuSigotoNow = 0;
								GameForm.KikakuMode = 0;
								// InfoIndex falls back to 0 only when the InfoMode entry it points
								// at is 0. The same test follows every place that ends a project.
								if (GameForm.InfoMode[GameForm.InfoIndex] == 0)
									GameForm.InfoIndex = 0;
							}
							if (action == 10) {/* 受注破棄容認 */
								// Action 10 ends on event screen 25 with EventModoriForm 0, so
								// closing the event returns to the main screen.
								apdat_.frmGame_.SoundPlay(1, 2);
								apdat_.frmGame_.AddKaiwa(GameForm.TextFile[2276],0 ,0,14,3);
								GameForm.EventGraphic = 1;
								apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
								GameForm.EventModoriForm = 0;
								GameForm.ModeForm = 25;
							}
							if (action == 11) {/* プラットフォーム会議 */
								// Action 11 opens page 0 of screen 43 with InfoLock set. Declining
								// there, or finishing pages 3 or 4, sets InfoLock back to 0.
								GameForm.InfoLock = 1;
								GameForm.StatusX = 0;
								apdat_.frmGame_.EventGChange(4, 6);
								GameForm.FormTime = 0;
								GameForm.FormPageNow = 0;
								GameForm.GaichuSyurui = 0;
								GameForm.ModeForm = 43;
							}
							if (action == 13) {
								GameForm.ListMax = 0;
								// The shop list keeps items with ItemHeruka 1 always, and items
								// with ItemHeruka 0 only while ItemHave is 0.
								for (int j = 0; j < GameForm.ItemMax; j++) {
									if ((GameForm.ItemHeruka[j] == 0 && GameForm.ItemHave[j] == 0) || GameForm.ItemHeruka[j] == 1) {
										GameForm.List[GameForm.ListMax] = j;
										GameForm.ListMax++;
									}
								}
								// ItemKounyuMax is a purchase count that screen 40 page 1 lowers
								// by one per purchase. At 0, the shop text 1436 and CommonCode(3)
								// run instead of opening the list.
								if (GameForm.ItemKounyuMax == 0) {
									apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1436],0 ,1 ,14 ,4 ,GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
									apdat_.frmGame_.CommonCode(3);
								} else {
									GameForm.StatusX = 0;
									GameForm.FormPageNow = 1;
									// Page 1 of screen 40 sets KaiwaNextAction 13 after each
									// purchase, so this action rebuilds the list and reopens the
									// shop after each one.
									apdat_.frmGame_.AddKaiwa(GameForm.TextFile[2187],40 ,1 ,14 ,4 ,GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
								}
							}
							if (action == 14) {
								apdat_.frmGame_.SoundPlay(1, 1);
								// EventCall[25] is raised by 5 and capped at 5, so any starting
								// value of 0 or more ends at exactly 5.
								GameForm.EventCall[25] += 5;
								if (GameForm.EventCall[25] >= 5)
									GameForm.EventCall[25] = 5;
								apdat_.frmGame_.AddKaiwa(GameForm.TextFile[2277],0 ,0,14,3);
								GameForm.EventGraphic = 0;
								apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
								GameForm.EventModoriForm = 0;
								GameForm.ModeForm = 25;
							}
							if (action == 15) {/* 電脳アワード結果 */
								// Counts KaishaBestProject entries up to the first -1, at most 10.
								GameForm.BestListMax = 0;
								for (int j = 0; j < 10; j++) {
									if (GameForm.KaishaBestProject[j] == -1) break;
									GameForm.BestListMax++;
								}
								int tmpX;
								int[] bestOrder = new int[10];
								// bestOrder holds indices into KaishaBest*, insertion-sorted so
								// that KaishaBestHonsu runs from largest to smallest. bestOrder[0]
								// is the best entry; with a BestListMax of 0 it stays at the array
								// default 0.
								for (int j = 0; j < GameForm.BestListMax; j++) {
									bestOrder[j] = j;
								}
								for (int j = 0; j < GameForm.BestListMax; j++) {
									for (int k = j; k > 0; k--) {
										if (GameForm.KaishaBestHonsu[bestOrder[k]] > GameForm.KaishaBestHonsu[bestOrder[k - 1]]) {
											tmpX = bestOrder[k - 1];
											bestOrder[k - 1] = bestOrder[k];
											bestOrder[k] = tmpX;
										} else {
											break;
										}
									}
								}
								// Each crowd figure gets a position stored times 10: x from (-50 +
								// Rndm(2) × 340 + Rndm(40)) × 10 and y from (176 + Rndm(23)) × 10.
								// Face and body come from a random SyainPointIndex entry, with
								// syainPoint at 1 + Rndm(50).
								for (int j = 0; j < GameForm.HumanDexX.Length; j++) {
									GameForm.HumanDexX[j] = (-50 + apdat_.frmGame_.Rndm(2) * 340 + apdat_.frmGame_.Rndm(40)) * 10;
									GameForm.HumanDexY[j] = (176 + apdat_.frmGame_.Rndm(23)) * 10;
									GameForm.HumanDexSpot[j] = -1;
									int syainPoint=1 + apdat_.frmGame_.Rndm(50);
									GameForm.HumanDexFaceG[j]=GameForm.SyainFaceG[GameForm.SyainPointIndex[syainPoint]];
									GameForm.HumanDexBodyG[j]=GameForm.SyainBodyG[GameForm.SyainPointIndex[syainPoint]];
								}
								// MainMode 4 switches the main loop to the award scene, whose
								// scores are computed below before control returns.
								GameForm.MainMode = 4;
								// Score = KaishaNinki × 2 + DexIndex × 10, plus Dendou in full
								// below 20 or Dendou / 5 from 20 up. Example: Ninki 30, DexIndex
								// 2, Dendou 25 gives 60 + 20 + 5 = 85.
								GameForm.GameDexNinki = GameForm.KaishaNinki * 2 + GameForm.DexIndex * 10;
								if (GameForm.KaishaDendou < 20) {
									GameForm.GameDexNinki += GameForm.KaishaDendou;
								} else {
									GameForm.GameDexNinki += GameForm.KaishaDendou / 5;
								}
								// A bonus comes from the top entry's KaishaBestHonsu in steps: up
								// to 500000 adds 0, up to 1000000 adds 30, 3000000 adds 40,
								// 8000000 adds 100, 15000000 adds 150, and more adds 200.
								if (GameForm.KaishaBestHonsu[bestOrder[0]] <= 500000) {
								} else if (GameForm.KaishaBestHonsu[bestOrder[0]] <= 1000000) {
									GameForm.GameDexNinki += 30;
								} else if (GameForm.KaishaBestHonsu[bestOrder[0]] <= 3000000) {
									GameForm.GameDexNinki += 40;
								} else if (GameForm.KaishaBestHonsu[bestOrder[0]] <= 8000000) {
									GameForm.GameDexNinki += 100;
								} else if (GameForm.KaishaBestHonsu[bestOrder[0]] <= 15000000) {
									GameForm.GameDexNinki += 150;
								} else {
									GameForm.GameDexNinki += 200;
								}
								// KaishaHardMax adds 25 each up to 3 (75 at most), and a flat 100
								// above 3.
								if (GameForm.KaishaHardMax <= 3) {
									GameForm.GameDexNinki += GameForm.KaishaHardMax * 25;
								} else {
									GameForm.GameDexNinki += 100;
								}
								// A piecewise line over KaishaFanMax that meets at each bound: 299
								// fans give 29, 300 give 30, 1000 give 50, 2000 give 70, 3000 give
								// 100 and 5000 give 130. Example: 1500 fans give 50 + 500 × 20 /
								// 1000 = 60.
								int fanTimeido = 20;
								if (GameForm.KaishaFanMax < 300) {
									fanTimeido = 10 + GameForm.KaishaFanMax * 20 / 300;
								} else if (GameForm.KaishaFanMax < 1000) {
									fanTimeido = 30 + (GameForm.KaishaFanMax - 300) * 20 / 700;
								} else if (GameForm.KaishaFanMax < 2000) {
									fanTimeido = 50 + (GameForm.KaishaFanMax - 1000) * 20 / 1000;
								} else if (GameForm.KaishaFanMax < 3000) {
									fanTimeido = 70 + (GameForm.KaishaFanMax - 2000) * 30 / 1000;
								} else if (GameForm.KaishaFanMax < 5000) {
									fanTimeido = 100 + (GameForm.KaishaFanMax - 3000) * 30 / 2000;
								} else {
									fanTimeido = 130 + (GameForm.KaishaFanMax - 5000) * 50 / 5000;
								}
								// The second score adds DexIndex × 10 and bonuses from
								// TaisyoZyusyoMax entries 0, 1, 3 and 4. Entries 0 and 1 give 10
								// each, capped at 60 above 5. Entry 3 gives 15 each, 80 above 5.
								// Entry 4 gives 15 each up to 3, and 80 above 3.
								GameForm.GameDexTimeido = fanTimeido + GameForm.DexIndex * 10;
								if (GameForm.TaisyoZyusyoMax[0] <= 5) {
									GameForm.GameDexTimeido += GameForm.TaisyoZyusyoMax[0] * 10;
								} else {
									GameForm.GameDexTimeido += 60;
								}
								if (GameForm.TaisyoZyusyoMax[1] <= 5) {
									GameForm.GameDexTimeido += GameForm.TaisyoZyusyoMax[1] * 10;
								} else {
									GameForm.GameDexTimeido += 60;
								}
								if (GameForm.TaisyoZyusyoMax[3] <= 5) {
									GameForm.GameDexTimeido += GameForm.TaisyoZyusyoMax[3] * 15;
								} else {
									GameForm.GameDexTimeido += 80;
								}
								if (GameForm.TaisyoZyusyoMax[4] <= 3) {
									GameForm.GameDexTimeido += GameForm.TaisyoZyusyoMax[4] * 15;
								} else {
									GameForm.GameDexTimeido += 80;
								}
								if (bririlin.common.cfg.Config.PRINT) apdat_.frmGame_.Print("ゲームデックス GameDexNinki:" + GameForm.GameDexNinki + " GameDexTimeido:" + GameForm.GameDexTimeido);
								// The timer, the four spots, DexSaikoTime and GameDexTime all
								// start from zero. BGM 5 is stored in SoundBGM before it is
								// played, so later code that reads SoundBGM sees the award music.
								GameForm.GameDexEndTime = 300;
								for (int j = 0; j < 4; j++) {
									GameForm.GameDexSpot[j] = 0;
								}
								GameForm.SoundBGM = 5;
								apdat_.frmGame_.SoundPlay(0, GameForm.SoundBGM);
								GameForm.DexSaikoTime = 0;
								GameForm.GameDexTime = 0;
								GameForm.ModeForm = 0;
							}
							if (action == 16) {/* 電脳アワード終了 */
								apdat_.frmGame_.SoundPlay(0, -1);
								GameForm.MainMode = 0;
								GameForm.ModeForm = 0;
							}
							if (action == 17) {/* 引越しイベント */
								// Action 17 shows the moving cost for the current KaishaOffice and
								// opens event screen 25 with EventYesNo 0 and EventActionMode 2.
								// Choosing 0 there pays the cost and moves the office up one.
								apdat_.frmGame_.AddKaiwa(bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1513],MyFormBase.YEN("万円",GameForm.OfficeHikkosiHiyou[GameForm.KaishaOffice])),0 ,0,14,3);
								GameForm.EventYesNo = 0;
								GameForm.EventGraphic = 2;
								GameForm.EventActionMode = 2;
								apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
								GameForm.ModeForm = 25;
							}
							if (action == 18) {/* 要注目チャレンジングチャート */
								GameForm.EventCall[0] = 1;
							}
							if (action == 19) {/* 人口の増減 */
								// Action 19 follows an advertisement. Each of the ten cells is
								// reached as [j % 5][j / 5] (j = 7 is [2][1]), and ZinkoHenka is
								// clipped so that GameZinko + ZinkoHenka stays at or below 999.
								// Drops are not clipped.
								int sum = 0;
								for (int j = 0; j < 10; j++) {
									if (GameForm.GameZinko[j % 5][j / 5] + GameForm.ZinkoHenka[j % 5][j / 5] > 999) {
										GameForm.ZinkoHenka[j % 5][j / 5] = 999 - GameForm.GameZinko[j % 5][j / 5];
									}
									sum += GameForm.ZinkoHenka[j % 5][j / 5];
								}
								// FormX is kept in FormPageX[16] so that screen 49 can restore the
								// column of screen 16 when it returns there.
								GameForm.FormPageX[16] = GameForm.FormX;
								// A total of zero skips the population screen (a first-time help
								// line is shown instead). Gains and losses that cancel out also
								// give zero here.
								if (sum == 0) {
									if (GameForm.HelpTalk[14] == 0) {
										GameForm.HelpTalk[14] = 1;
										apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1437], 16);
									} else {
										GameForm.ModeForm = 16;
									}
								} else {
									GameForm.FormTime = 0;
									GameForm.FormX = 0;
									GameForm.ZinkoBackForm = 16;
									// Screen 49 applies the changes, and because ZinkoBackForm is
									// 16 it returns to page 7 of screen 16.
									GameForm.ModeForm = 49;
								}
							}
							if (action == 21) {/* 賞金追加 */
								apdat_.frmGame_.CommonCode(7);
							}
							if (action == 22) {/* ゲームをやめる */
								apdat_.frmGame_.CommonCode(8);
							}
							if (action == 23) {
								// Action 23 follows ending a meeting through YesNo caption 153. It
								// sets NewsTalk[46] when KikakuEventTime[0] is positive, then
								// opens an event that returns to the main screen.
								apdat_.frmGame_.SoundPlay(1, 2);
								if (GameForm.KikakuEventTime[0] > 0) {
									GameForm.NewsTalk[46] = 1;
								}
								apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1837],0 ,0,14,3);
								GameForm.EventGraphic = 1;
								apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
								GameForm.EventModoriForm = 0;
								GameForm.ModeForm = 25;
							}
							if (action == 24) {/* 定時で帰れる日 */
								// Action 24 passes each occupied slot's SyainKyuryo to Calcu as a
								// negative amount, shows message 1838 and returns to the main
								// screen.
								for (int j = 1; j < GameForm.KaishaZisyaMax; j++) {
									if (GameForm.ZisyaSyain[j] >= 0) {
										apdat_.frmGame_.Calcu( - GameForm.SyainKyuryo[GameForm.ZisyaSyain[j]],5);
									}
								}
								apdat_.frmGame_.AddMessage(GameForm.TextFile[1838]);
								GameForm.ModeForm = 0;
							}
							if (action == 25) {
								// Action 25 follows an office move, both from event mode 2 and
								// from the debug move, and shows an event that returns to the main
								// screen.
								apdat_.frmGame_.SoundPlay(1, 1);
								apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1512],0 ,0,14,3);
								GameForm.EventGraphic = 0;
								apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
								GameForm.EventModoriForm = 0;
								GameForm.ModeForm = 25;
							}
							if (action == 26) {/* 自分で作る */
								// Action 26 opens screen 53, which closes to the main screen once
								// FormUnload is 1. ZinkoBackForm is set to the form
								// KaiwaMoforiForm gave.
								GameForm.FormTime = 0;
								GameForm.ZinkoBackForm = GameForm.ModeForm;
								GameForm.ModeForm = 53;
							}
							if (action == 27) {
								// Action 27 creates the company's own hardware. A HanbaiGame value
								// of 999 marks the slot it uses; any old marker is turned back to
								// -1 first, then the first -1 slot is taken.
								for (int i = 0; i < GameForm.HanbaiGame.Length; i++) {
									if (GameForm.HanbaiGame[i] == 999) GameForm.HanbaiGame[i] = -1;
								}
								int boxIndex = -1;
								for (int i = 0; i < GameForm.HanbaiGame.Length; i++) {
									if (GameForm.HanbaiGame[i] == -1) {
										boxIndex = i;
										break;
									}
								}
								GameForm.MyHardHanbai = boxIndex;
								GameForm.HanbaiGame[boxIndex] = 999;
								// The chosen slot's weekly, chart and event rows are zeroed before
								// use.
								GameForm.HanbaiTime[boxIndex] = 0;
								for (int k = 0; k < GameForm.HanbaiWeekly[boxIndex].Length; k++) {
									GameForm.HanbaiWeekly[boxIndex][k] = 0;
									GameForm.HanbaiChart[boxIndex][k] = 0;
								}
								for (int k = 0; k < GameForm.HanbaiEvent[boxIndex].Length; k++) {
									GameForm.HanbaiEvent[boxIndex][k] = 0;
								}
								int part = 0;
								long maxSyukka = 0;
								// Maximum shipments start at 2,000,000 and add parts for CPU,
								// media, fans, genre levels, contents levels and staff levels,
								// each logged when Config.PRINT is set.
								maxSyukka = 2000000;
								if (bririlin.common.cfg.Config.PRINT) apdat_.frmGame_.Print("基礎 " + maxSyukka);
								// CPU choices 0 to 3 add 0, 1,500,000, 4,000,000 or 5,000,000.
								if (GameForm.KikakuCPU == 0) {
									part = 0;
								} else if (GameForm.KikakuCPU == 1) {
									part = 1500000;
								} else if (GameForm.KikakuCPU == 2) {
									part = 4000000;
								} else if (GameForm.KikakuCPU == 3) {
									part = 5000000;
								}
								maxSyukka += part;
								if (bririlin.common.cfg.Config.PRINT) apdat_.frmGame_.Print("CPU分 " + part);
								// Media choices 0 to 4 add 0, 1,000,000, 2,000,000, 4,000,000 or
								// 5,000,000.
								if (GameForm.KikakuMedia == 0) {
									part = 0;
								} else if (GameForm.KikakuMedia == 1) {
									part = 1000000;
								} else if (GameForm.KikakuMedia == 2) {
									part = 2000000;
								} else if (GameForm.KikakuMedia == 3) {
									part = 4000000;
								} else if (GameForm.KikakuMedia == 4) {
									part = 5000000;
								}
								maxSyukka += part;
								if (bririlin.common.cfg.Config.PRINT) apdat_.frmGame_.Print("メディア分 " + part);
								// Each fan adds 700, so 1000 fans add 700,000.
								part = GameForm.KaishaFanMax * 700;
								maxSyukka += part;
								if (bririlin.common.cfg.Config.PRINT) apdat_.frmGame_.Print("自社ファン分 " + part);
								int sum = 0;
								for (int k = 0; k < GameForm.ZyanruMax; k++) {
									if (GameForm.ZyanruEnabled[k] >= 2) {
										sum += GameForm.ZyanruLevel[k];
									}
								}
								// The genre part is (sum of levels of enabled genres) × 30000 /
								// (ZyanruMax × 50), then × 100. Example: ZyanruMax 20 and a sum of
								// 400 give 12000, so 1,200,000.
								part = sum * 30000 / (GameForm.ZyanruMax * 50);
								part *= 100;
								maxSyukka += part;
								if (bririlin.common.cfg.Config.PRINT) apdat_.frmGame_.Print("ジャンルレベル " + part);
								sum = 0;
								for (int k = 0; k < GameForm.NaiyoMax; k++) {
									if (GameForm.NaiyoEnabled[k] >= 2) {
										sum += GameForm.NaiyoLevel[k];
									}
								}
								// Contents use the same formula over enabled contents and
								// NaiyoMax.
								part = sum * 30000 / (GameForm.NaiyoMax * 50);
								part *= 100;
								maxSyukka += part;
								if (bririlin.common.cfg.Config.PRINT) apdat_.frmGame_.Print("内容レベル " + part);
								sum = 0;
								// Sums the eight job levels of the employees in slots 1 to 8 (the
								// bound is fixed at 9, not KaishaZisyaMax).
								for (int k = 1; k < 9; k++) {
									if (GameForm.ZisyaSyain[k] >= 0) {
										for (int j = 0; j < 8; j++) {
											sum += GameForm.SyainJobLevel[GameForm.ZisyaSyain[k]][j];
										}
									}
								}
								// The staff part is sum × 30000 / 320, then × 100. Example: a sum
								// of 64 gives 6000, so 600,000.
								part = sum * 30000 / (310 + 10);
								part *= 100;
								maxSyukka += part;
								if (bririlin.common.cfg.Config.PRINT) apdat_.frmGame_.Print("社員レベル " + part);
								// Form 0 leaves the total unchanged. Form 1 scales it by 60/100
								// when KaishaHardMax is 2 or less, leaves it unchanged for 3 to 6,
								// and above 6 scales it by (80 + count × 4) or (80 + count × 2) /
								// 100. KaishaHardMax is raised only further down, so the count
								// used here excludes this hardware.
								if (GameForm.KikakuKeitai == 0) {
									maxSyukka = maxSyukka * (100 + 0) / 100;
								} else if (GameForm.KikakuKeitai == 1) {
									if (GameForm.KaishaHardMax <= 2) {
										maxSyukka = maxSyukka * (100 - 40) / 100;
									} else {
										sum = GameForm.KaishaHardMax;
										if (sum > 6) {
											// The left side is (TimeDay / 4) mod 12 + 1 for
											// non-negative TimeDay, a value from 1 to 12 that
											// repeats every 48. It equals 12 for TimeDay 44 to 47.
											// Example: KaishaHardMax 8 otherwise gives 96/100.
											if (GameForm.TimeDay / 4 - GameForm.TimeDay / 48 * 12 + 1 == 12) {
												maxSyukka = maxSyukka * (100 - 20 + sum * 4) / 100;
											} else {
												maxSyukka = maxSyukka * (100 - 20 + sum * 2) / 100;
											}
										}
									}
								}
								GameForm.MyHardMaxSyukka = (int) maxSyukka;
								if (bririlin.common.cfg.Config.PRINT) apdat_.frmGame_.Print("最大出荷数 " + GameForm.MyHardMaxSyukka / 10000 + "万台");
								GameForm.MyHardEnabled = 1;
								GameForm.MyHardNinkiLong = 1 * 100;
								// Derived stats use MaxSyukka / 15000. Example: 6,000,000 gives a
								// bonus of 400 and 600 for both Ninki and Long.
								GameForm.MyHardBonus = GameForm.MyHardMaxSyukka / 15000;
								GameForm.MyHardNinki = 200 + GameForm.MyHardMaxSyukka / 15000;
								GameForm.MyHardLong = 200 + GameForm.MyHardMaxSyukka / 15000;
								GameForm.MyHardKingaku = 0;
								// The count is raised before the name is built, so the third
								// hardware gets TextFile[6] followed by 3.
								GameForm.KaishaHardMax++;
								GameForm.HardIndex = GameForm.HardPointIndex[GameForm.MyHardPoint];
								GameForm.HardEnabled[GameForm.HardIndex] = 2;
								GameForm.HardName[GameForm.HardIndex] = GameForm.TextFile[6] + GameForm.KaishaHardMax;
								GameForm.HardGraph[GameForm.HardIndex] = 25 + GameForm.KikakuKeitai;
								// The graphic is 25 + form, except that CPU 3 with media 4 picks
								// 28 for form 0 and 27 for form 1.
								if (GameForm.KikakuCPU == 3 && GameForm.KikakuMedia == 4 && GameForm.KikakuKeitai == 0) {
									GameForm.HardGraph[GameForm.HardIndex] = 28;
								}
								if (GameForm.KikakuCPU == 3 && GameForm.KikakuMedia == 4 && GameForm.KikakuKeitai == 1) {
									GameForm.HardGraph[GameForm.HardIndex] = 27;
								}
								GameForm.HardLicenseHave[GameForm.HardIndex] = 1;
								GameForm.HardDay[GameForm.HardIndex] = GameForm.TimeDay;
								GameForm.HardSyukka[GameForm.HardIndex] = 0;
								// The project ends here, in the same way as on delivery or
								// cancellation.
								GameForm.KikakuSigotoNow = 0;
								GameForm.KikakuMode = 0;
								if (GameForm.InfoMode[GameForm.InfoIndex] == 0)
									GameForm.InfoIndex = 0;
									
								// Screen 57 starts with StatusX 1, so its first KeyFlag 7 already
								// announces the release.
								GameForm.StatusX = 1;
								GameForm.ModeForm = 57;
							}
							if (action == 28) {/* アンケートを見る */
								// Action 28 opens screen 49 with ZinkoBackForm 0, so it returns to
								// the main screen.
								GameForm.FormTime = 0;
								GameForm.FormX = 0;
								GameForm.ZinkoBackForm = 0;
								GameForm.ModeForm = 49;
							}
							if (action == 29) {/* ゲームディレクタース */
								// Action 29 opens YesNo caption 155 with YesNoX 0, so a direct
								// confirm accepts and calls CommonCode(13). Screen 55 sets this
								// action before replacing existing hardware.
								GameForm.YesNoX = 0;
								GameForm.ModeFormBack = GameForm.ModeForm;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 155;
							}
							if (action == 30) {/* ほんとにもうだめだ */
								apdat_.frmGame_.CommonCode(14);
							}
							if (action == 31) {
								// Action 31 calls Isyoku_Go_Store, blocks this thread for 1000 ms
								// with JThread.Sleep, then terminates the application.
								GameForm.Isyoku_Go_Store();
								
								java.lang.JThread.Sleep(1000);
								bririlin.unity.ui.IApplication.GetCurrentApp().Terminate();
							}
						}
						// This runs whenever the last page closes, whether or not an action was
						// queued.
						GameForm.KaiwaNextNews = -1;
						GameForm.KeyTime = -999;
					}
				}
			}
			return;
		}
		if (GameForm.ModeForm == 15) {	/* YesNo */
			// YesNoX flips between 0 and 1 on either KeyFlag 2 or 4.
			if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
				GameForm.YesNoX++;
				if (GameForm.YesNoX > 1) GameForm.YesNoX = 0;
			}
			// KeyFlag 7 always confirms. KeyFlag 6 confirms only for captions below 150, so
			// captions from 150 up can only be left by KeyFlag 7. Otherwise the block does not
			// return, ModeForm stays 15, and no later test matches.
			if (GameForm.KeyFlag == 6 && GameForm.ModeCaption < 150 || GameForm.KeyFlag == 7) {
				// Only YesNoX 0 with KeyFlag 7 on a caption of 150 or more runs an action. Every
				// other confirm, and every caption below 150 such as 52 or 7, goes back to
				// ModeFormBack.
				if (GameForm.ModeCaption >= 150 && GameForm.KeyFlag == 7 && GameForm.YesNoX == 0) {
					if (GameForm.ModeCaption == 150) {/* ゲームをやめる */
						bririlin.unity.ui.IApplication.GetCurrentApp().Terminate();
					} else if (GameForm.ModeCaption == 151) {/* ノベルゲームの楽しみ方へ */
					    // When OpenBrowser throws, the exception is swallowed before the two
					    // assignments, so ModeForm stays 15 with the dialog still shown.
					    try{
	                        bririlin.unity.ui.Canvas.OpenBrowser(bririlin.common.cfg.Config.URL_SITE);
	                        GameForm.ModeForm = GameForm.ModeFormBack;
	                        GameForm.KeyTime = -999;
					    }catch(System.Exception){}
					} else if (GameForm.ModeCaption == 152) {/* 自社の開発会議のタイトル画面へ */
						GameForm.ModeForm = 0;
					} else if (GameForm.ModeCaption == 153) {/* 会議を終了する */
						// Caption 153 ends a meeting: CallBallEnd runs for every enabled human,
						// and HumanTairyoku is zeroed for each employee in an occupied slot.
						for (int j = 0; j < GameForm.HumanMax; j++) {
							if (GameForm.HumanEnabled[j] > 0) {
								apdat_.frmGame_.CallBallEnd(j, 2);
							}
						}
						for (int j = 1; j < GameForm.KaishaZisyaMax; j++) {
							if (GameForm.ZisyaSyain[j] >= 0) {
								GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.ZisyaSyain[j]]] = 0;
							}
						}
						// The project state is cleared, and KaiwaNextAction 23 runs when text 1839
						// closes.
						GameForm.KikakuSigotoNow = 0;
						GameForm.KikakuMode = 0;
						if (GameForm.InfoMode[GameForm.InfoIndex] == 0)
							GameForm.InfoIndex = 0;
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1839] ,0);
						GameForm.KaiwaNextAction = 23;
					} else if (GameForm.ModeCaption == 154) {/* 移動する */
						// Caption 154 returns to the main screen and calls AddEvent(1, 0, 0).
						GameForm.ModeForm = 0;
						apdat_.frmGame_.AddEvent(1, 0, 0);
					} else if (GameForm.ModeCaption == 155) {/* ゲームディレクター */
						apdat_.frmGame_.CommonCode(13);
					} else if (GameForm.ModeCaption == 156) {/* 終了 */
						if (bririlin.common.cfg.Config.TRIAL_VERSION) {
							GameForm.Isyoku_Go_Store();
						}
					} else if (GameForm.ModeCaption == 200) {/* 雇用コメント */
						// Caption 200 is reached from page 1 of screen 19 with YesNoX starting at
						// 1. It calls CallSyain(1, SyainIndex, 0) and queues one of five texts
						// from 1990 up, spoken by that employee.
						apdat_.frmGame_.CallSyain(1, GameForm.SyainIndex, 0);
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1990 + apdat_.frmGame_.Rndm(5)], 0,1,14,4,GameForm.SyainName[GameForm.SyainIndex],GameForm.SyainFaceG[GameForm.SyainIndex],GameForm.SyainBodyG[GameForm.SyainIndex]);
						// With KaikoMode 1, the hire held in KoyoSyainIndex is completed by action
						// 5 when this text closes.
						if (GameForm.KaikoMode == 1)
							GameForm.KaiwaNextAction = 5;
					} else if (GameForm.ModeCaption == 201) {/* ハードウェア購入 */
						// Caption 201 builds one text in three parts. HardLiceShikin above Shikin
						// selects scene 1, which ends with action 4; otherwise the text ends with
						// action 1, which grants the license.
						GameForm.HelpTalk[13] = 1;
						int scene = 0;
						string tmpString = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2185], GameForm.HardName[GameForm.HardIndex]);
						if (GameForm.HardLiceShikin[GameForm.HardIndex] > GameForm.Shikin) {
							tmpString += GameForm.TextFile[2278];
							scene = 1;
						} else {
							tmpString += GameForm.TextFile[2279];
						}
						if (scene == 0) {
							tmpString += GameForm.TextFile[2280];
							GameForm.KaiwaNextAction = 1;
						} else {
							tmpString += GameForm.TextFile[2184];
							GameForm.KaiwaNextAction = 4;
						}
						apdat_.frmGame_.AddKaiwa(tmpString,21,1,14,4,GameForm.TextFile[7],0,0);
					}
				} else {
					GameForm.ModeForm = GameForm.ModeFormBack;
					GameForm.KeyTime = -999;
				}
				// KeyNext107 is set on every exit through this branch, whether or not an action
				// ran.
				GameForm.KeyNext107 = 1;
				return;
			}
		}
		
		// Grid screen shared by several lists. StatusY 0..5 is the row, FormX the column of six,
		// and the item is FormX × 6 + StatusY. FormPageNow tells which list is shown and where to
		// go back.
		if (GameForm.ModeForm == 16) {	/* 選抜 */
			if (GameForm.KeyFlag == 1) {
				GameForm.StatusY--;
				if (GameForm.StatusY < 0) GameForm.StatusY = 5;
			}
			if (GameForm.KeyFlag == 3) {
				GameForm.StatusY++;
				if (GameForm.StatusY > 5) GameForm.StatusY = 0;
			}
			if (GameForm.KeyFlag == 2) {
				GameForm.FormX++;
				// Columns run 0..(ListMax - 1) / 6 and wrap. Example: ListMax 14 gives columns 0
				// to 2, and the last one holds two items, so the cursor can rest on empty rows.
				if (GameForm.FormX > (GameForm.ListMax - 1) / 6) GameForm.FormX = 0;
			}
			if (GameForm.KeyFlag == 4) {
				GameForm.FormX--;
				if (GameForm.FormX < 0) GameForm.FormX = (GameForm.ListMax - 1) / 6;
			}
			if (GameForm.KeyFlag == 6) {
				// Pages 0 to 3 return to screen 13 on row FormPageNow - 1 (genre page 2 gives row
				// 1, contents page 3 gives row 2). Pages 8 to 10 return to screen 55 on rows 0 to
				// 2. Every other page returns to the main screen.
				if (GameForm.FormPageNow >= 0 && GameForm.FormPageNow <= 3) {/* ハードウェア/ジャンル/内容/筐体 */
					GameForm.StatusY = GameForm.FormPageNow - 1;
					GameForm.ModeForm = 13;
				} else if (GameForm.FormPageNow == 8) {
					GameForm.ModeForm = 55;
					GameForm.StatusY = 0;
				} else if (GameForm.FormPageNow == 9) {
					GameForm.ModeForm = 55;
					GameForm.StatusY = 1;
				} else if (GameForm.FormPageNow == 10) {
					GameForm.ModeForm = 55;
					GameForm.StatusY = 2;
				} else {
					GameForm.ModeForm = 0;
				}
			}
			if (GameForm.KeyFlag == 7) {
				// This bound check rejects the empty rows of the last column.
				if (GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax) {
					// Page 0 stores nothing. Pages 1 to 3 write the chosen hardware, genre or
					// contents, then go back to screen 13.
					if (GameForm.FormPageNow <= 3) {/* ハードウェア/ジャンル/内容/筐体 */
						if (GameForm.FormPageNow == 0) {
						} else if (GameForm.FormPageNow == 1) {
							GameForm.KikakuHard = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
						} else if (GameForm.FormPageNow == 2) {
							GameForm.KikakuZyanru = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
						} else if (GameForm.FormPageNow == 3) {
							GameForm.KikakuNaiyo = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
						}
						GameForm.StatusY = GameForm.FormPageNow - 1;
						GameForm.ModeForm = 13;
					} else if (GameForm.FormPageNow == 5) {
						// Page 5 opens screen 23 page 0 for the chosen item. ModeFormBack 16 makes
						// screen 23 return here with FormPageNow set back to 5.
						GameForm.FormY = 0;
						GameForm.StatusX = GameForm.FormX * 6 + GameForm.StatusY;
						GameForm.FormPageNow = 0;
						GameForm.ModeFormBack = 16;
						GameForm.ModeForm = 23;
					} else if (GameForm.FormPageNow == 6) {/* 開発会議で誘いを受ける */
						// Page 6 accepts a Bosyu entry. Its cost goes to Calcu as a negative
						// amount, and BosyuKetteiDay is set, which blocks row 2 of screen 5 from
						// reopening this list.
						GameForm.BosyuIndex = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
						if (GameForm.Shikin < GameForm.BosyuHiyou[GameForm.BosyuIndex]) {
							GameForm.ModeFormBack = 16;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						} else {
							apdat_.frmGame_.Calcu( - GameForm.BosyuHiyou[GameForm.BosyuIndex],5);
							GameForm.BosyuKetteiIndex = GameForm.BosyuIndex;
							GameForm.BosyuKetteiDay = GameForm.BosyuDay[GameForm.BosyuKetteiIndex];
							apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1300 + GameForm.BosyuKetteiIndex] ,0);
						}
					} else if (GameForm.FormPageNow == 7) {/* 宣伝活動 */
						// Page 7 runs an advertisement. It needs at least one released title
						// (GameMax above 0) and enough Shikin, and passes the cost to Calcu with
						// mode 4.
						GameForm.SendenIndex = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
						if (GameForm.GameMax == 0) {/* 発売していない　ばあい */
							string tmpString = GameForm.TextFile[2183];
							apdat_.frmGame_.AddKaiwa(tmpString,0);
						} else if (GameForm.Shikin < GameForm.SendenHiyou[GameForm.SendenIndex]) {
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						} else {
							apdat_.frmGame_.Calcu( - GameForm.SendenHiyou[GameForm.SendenIndex],4);
							if (GameForm.SendenPoint[GameForm.SendenIndex] == 2 && GameForm.EventCall[1] == 0) {
								GameForm.EventCall[1] = 1;
							}
							// KikakuPara[6] rises by the ad's step only while it is below the ad's
							// maximum, so the last step can pass that maximum before the 100 cap.
							// Example: maximum 50, value 45, step 10 gives 55.
							int paraUp = GameForm.SendenKikakuTimeiUp[GameForm.SendenIndex];
							if (GameForm.KikakuPara[6] < GameForm.SendenKikakuTimeiMax[GameForm.SendenIndex]) {
								GameForm.KikakuPara[6] += paraUp;
							}
							if (GameForm.KikakuPara[6] > 100) GameForm.KikakuPara[6] = 100;
							// With KikakuMode 1 or less, KikakuPara[5] rises by one tenth of the
							// genre and contents popularity, and only when the result stays under
							// half the ad's maximum.
							if (GameForm.KikakuMode <= 1) {
								paraUp = (GameForm.ZyanruNinkiNow[GameForm.KikakuZyanru] + GameForm.NaiyoNinkiNow[GameForm.KikakuNaiyo]) / 10;
								if (GameForm.KikakuPara[5] + paraUp < GameForm.SendenKikakuTimeiMax[GameForm.SendenIndex] / 2) {
									GameForm.KikakuPara[5] += paraUp;
								}
							}
							if (GameForm.KikakuPara[5] > 100) GameForm.KikakuPara[5] = 100;
							// Every slot with a HanbaiGame of 0 or more gets the sales bonus,
							// including the own-hardware slot marked 999.
							for (int j = 0; j < GameForm.HanbaiWeekly.Length; j++) {
								if (GameForm.HanbaiGame[j] >= 0) {
									apdat_.frmGame_.AddHanbaiSendenNinki(j, GameForm.SendenBonusUpPer[GameForm.SendenIndex]);
								}
							}
							// Each of the five-by-two population cells is set from the ad's
							// SendenZinkoPlus value for that cell.
							for (int j = 0; j < 5; j++) {
								for (int n = 0; n < 2; n++) {
									if (GameForm.SendenZinkoPlus[GameForm.SendenIndex][j][n] > 0) {
										// With a positive plus, the change depends on how full the
										// cell is (GameZinko × 100 / SendenZinkoMax): under 70
										// about the full plus, under 95 about half, under 105 a
										// coin flip for Rndm(plus). At 105 or more, or when the
										// flip fails, ZinkoHenka keeps its old value, which screen
										// 49 leaves at 0. Example: plus 10 and a ratio of 30 give
										// 9 + Rndm(10 / 5).
										if (GameForm.GameZinko[j][n] * 100 / GameForm.SendenZinkoMax[GameForm.SendenIndex][j][n] < 70) {
											if (GameForm.SendenZinkoPlus[GameForm.SendenIndex][j][n] < 5) {
												GameForm.ZinkoHenka[j][n] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][j][n] + apdat_.frmGame_.Rndm(2);
											} else {
												GameForm.ZinkoHenka[j][n] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][j][n] - 1 + apdat_.frmGame_.Rndm(GameForm.SendenZinkoPlus[GameForm.SendenIndex][j][n] / 5);
											}
										} else if (GameForm.GameZinko[j][n] * 100 / GameForm.SendenZinkoMax[GameForm.SendenIndex][j][n] < 95) {
											if (GameForm.SendenZinkoPlus[GameForm.SendenIndex][j][n] < 5) {
												GameForm.ZinkoHenka[j][n] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][j][n] / 2 + apdat_.frmGame_.Rndm(2);
											} else {
												GameForm.ZinkoHenka[j][n] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][j][n] / 2 - 1 + apdat_.frmGame_.Rndm(3);
											}
										} else if (GameForm.GameZinko[j][n] * 100 / GameForm.SendenZinkoMax[GameForm.SendenIndex][j][n] < 105) {
											if (apdat_.frmGame_.Rndm(2) == 0) {
												GameForm.ZinkoHenka[j][n] = apdat_.frmGame_.Rndm(GameForm.SendenZinkoPlus[GameForm.SendenIndex][j][n]);
											}
										}
									} else {
										// A plus of 0 or less is copied as it is, so an ad can
										// lower a cell or set its change to 0.
										GameForm.ZinkoHenka[j][n] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][j][n];
									}
								}
							}
							string tmpStr = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[64],GameForm.SendenName[GameForm.SendenIndex]); 
							// The second text part depends on whether a project is running with
							// KikakuMode 2 or less.
							if (GameForm.KikakuSigotoNow > 0 && GameForm.KikakuMode <= 2) {
								tmpStr += bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2181],GameForm.KaishaName);
							} else {
								tmpStr += bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2182],GameForm.KaishaName);
							}
							apdat_.frmGame_.AddKaiwa(tmpStr,19);
							// Action 19 clips the changes and opens screen 49 when this text
							// closes.
							GameForm.KaiwaNextAction = 19;
						}
					} else if (GameForm.FormPageNow <= 10) {/* 要求　８CPU/９メディア/１０形態 */
						// Pages 8 to 10 come from screen 55 and read List[StatusY] without the
						// column offset. They store CPU, media or form and go back to screen 55 on
						// rows 0 to 2.
						if (GameForm.FormPageNow == 8) {
							GameForm.KikakuCPU = GameForm.List[GameForm.StatusY];
						} else if (GameForm.FormPageNow == 9) {
							GameForm.KikakuMedia = GameForm.List[GameForm.StatusY];
						} else if (GameForm.FormPageNow == 10) {
							GameForm.KikakuKeitai = GameForm.List[GameForm.StatusY];
						}
						GameForm.StatusY = GameForm.FormPageNow - 8;
						GameForm.ModeForm = 55;
					}
				}
			}
			return;
		}
		if (GameForm.ModeForm == 17) {	/* Client */
			// StatusX flips between 0 and 1 on KeyFlag 2 or 4.
			if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
				GameForm.StatusX++;
				GameForm.StatusX %= 2;
			}
			if (GameForm.KikakuMode == 2) {
				// With KikakuMode 2, KeyFlag 107 on choice 0 sets PanelMode 2 and calls SetPanel.
				// KeyFlag 7 on choice 1 calls CommonCode(9), resets both timers and opens screen
				// 22.
				if (GameForm.KeyFlag == 107 && GameForm.StatusX == 0) {
					GameForm.PanelMode = 2;
					apdat_.frmGame_.SetPanel();
				}
				if (GameForm.KeyFlag == 7) {
					if (GameForm.StatusX == 1) {
						apdat_.frmGame_.CommonCode(9);
						GameForm.FormTime = 0;
						GameForm.FormTime2 = 0;
						apdat_.frmGame_.EventGChange(4, 8);
						GameForm.ModeForm = 22;
					}
				}
			} else if (GameForm.KikakuMode == 5) {
				// With KikakuMode 5, only KeyFlag 6 does anything here.
				if (GameForm.KeyFlag == 6) {
					GameForm.ModeForm = 0;
				}
			} else {
				if (GameForm.KeyFlag == 6) {
					GameForm.ModeForm = 0;
				}
				if (GameForm.KeyFlag == 7) {
					// Choice 0 asks through caption 153 with YesNoX 1, so a direct confirm
					// cancels. Choice 1 refuses with a text line while KikakuMode is 0, and
					// otherwise asks through caption 154 with YesNoX 0, so a direct confirm
					// accepts.
					if (GameForm.StatusX == 0) {
						GameForm.YesNoX = 1;
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 153;
					} else if (GameForm.StatusX == 1) {
						if (GameForm.KikakuMode == 0) {
							apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1840],GameForm.ModeForm);
						} else {
							GameForm.YesNoX = 0;
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 154;
						}
					}
				}
			}
			return;
		}
		// Information screen with rows 0..3, wrapping, and the same exit and confirm keys as
		// screen 5.
		if (GameForm.ModeForm == 18) {	/* Joho */
			if (GameForm.KeyFlag == 1) {
				GameForm.StatusY--;
				if (GameForm.StatusY < 0) GameForm.StatusY = 3;
			}
			if (GameForm.KeyFlag == 3) {
				GameForm.StatusY++;
				if (GameForm.StatusY > 3) GameForm.StatusY = 0;
			}
			if (GameForm.KeyFlag == 6 || GameForm.KeyFlag == 4) {
				GameForm.ModeForm = 0;
				GameForm.KeyTime = -999;
			}
			if (GameForm.KeyFlag == 7 || GameForm.KeyFlag == 2) {
				GameForm.ModeMenu = 0;
				if (GameForm.StatusY == 0) {
					// ListMax is read right after CommonCode(2, 0, 0), so this row depends on the
					// count that call leaves. A count of 0 gives a text line; otherwise screen 16
					// page 5 opens.
					apdat_.frmGame_.CommonCode(2, 0, 0);
					if (GameForm.ListMax == 0) {
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1841],0);
					} else {
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.FormPageNow = 5;
						GameForm.ModeForm = 16;
					}
				} else if (GameForm.StatusY == 1) {
					// Row 1 lists occupied slot numbers from 1 up and opens screen 11 with every
					// cursor at 0.
					GameForm.ListMax = 0;
					for (int j = 1; j < GameForm.KaishaZisyaMax; j++) {
						if (GameForm.ZisyaSyain[j] >= 0) {
							GameForm.List[GameForm.ListMax] = j;
							GameForm.ListMax++;
						}
					}
					GameForm.FormX = 0;
					GameForm.FormY = 0;
					GameForm.StatusX = 0;
					GameForm.StatusY = 0;
					GameForm.ModeForm = 11;
				} else if (GameForm.StatusY == 2) {
					apdat_.frmGame_.CommonCode(4);
				} else if (GameForm.StatusY == 3) {
					// Screen 50 only moves StatusX over 0..4. It is left through KeyFlag 6 at the
					// top, since 50 is not on that list.
					GameForm.StatusX = 0;
					GameForm.ModeForm = 50;
				}
			}
			return;
		}
		
		// Employee screen, split by FormPageNow into pages 0 to 8. Each page moves StatusX over
		// its list with wrapping. StatusY is put back to 0 after every vertical key, so those keys
		// really step FormY between 0 and 1.
		if (GameForm.ModeForm == 19) {	/* Syain */
			if (GameForm.FormPageNow == 0) {
				// With DebugMode[0] set to 1, KeyFlag 5 raises all eight job levels of SyainIndex
				// to 5 and makes its job type 6.
				if (GameForm.DebugMode[0] == 1 && GameForm.KeyFlag == 5) {
					for (int j = 0; j < 8; j++) {
						GameForm.SyainJobLevel[GameForm.SyainIndex][j] = 5;
					}
					GameForm.SyainJobType[GameForm.SyainIndex] = 6;
				}
				if (GameForm.KeyFlag == 2) {
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.ListMax - 1) GameForm.StatusX = 0;
				}
				if (GameForm.KeyFlag == 4) {
					GameForm.StatusX--;
					if (GameForm.StatusX < 0) GameForm.StatusX = GameForm.ListMax - 1;
				}
				if (GameForm.KeyFlag == 1) {
					// On page 0 the FormY 2 case is handled for KeyFlag 1, but KeyFlag 3 raises
					// FormY from 0 to 1 only.
					GameForm.StatusY--;
					if (GameForm.FormY == 0) {
						if (GameForm.StatusY < 0) GameForm.StatusY = 0;
					} else if (GameForm.FormY == 1) {
						if (GameForm.StatusY < 0) {
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					} else if (GameForm.FormY == 2) {
						if (GameForm.StatusY < 0) {
							GameForm.StatusY = 0;
							GameForm.FormY = 1;
						}
					}
				}
				if (GameForm.KeyFlag == 3) {
					GameForm.StatusY++;
					if (GameForm.FormY == 0) {
						if (GameForm.StatusY > 0) {
							GameForm.StatusY = 0;
							GameForm.FormY++;
						}
					} else if (GameForm.FormY == 1) {
						if (GameForm.StatusY > 0) GameForm.StatusY = 0;
					}
				}
				if (GameForm.KeyFlag == 6) {
					GameForm.ModeForm = 0;
				}
				if (GameForm.KeyFlag == 7 && GameForm.FormY == 0 && GameForm.StatusY == 0) {
					// JobTypeLevel[type] holds one cost per level. Raising is refused once the
					// current level reaches length - 1. Example: a table of length 6 allows
					// raising from levels below 5 only.
					if (GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]].Length - 1 <= GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]) {
						apdat_.frmGame_.AddKaiwa(bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2179],GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]]), GameForm.ModeForm);
					} else if (GameForm.KaishaData < GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]]) {
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[2180], GameForm.ModeForm);
					} else {
						// The cost is taken first. The four gains then come from JobLevelPoint for
						// the type's JobTypePoint at index level - 1; screen 26 gives a new job
						// level 1, so this index starts at 0.
						GameForm.KaishaData -= GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]];
						GameForm.LevelSuperUp = 0;
						for (int j = 0; j < 4; j++) {
							GameForm.LevelUpData[j] = GameForm.JobLevelPoint[GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] - 1][j];
						}
						GameForm.ModeFormZenkai = -1;
						// StatusX is kept in FormStatusX[19], because screen 27 uses StatusX 0 and
						// returns to page 0 at the saved position after applying LevelUpData.
						GameForm.FormStatusX[19] = GameForm.StatusX;
						GameForm.FormTime = 1;
						GameForm.FormTime2 = 0;
						GameForm.FormUnload = 0;
						GameForm.StatusX = 0;
						GameForm.ModeForm = 27;
					}
				}
			} else if (GameForm.FormPageNow == 1) {	/* プロフィール */
				if (GameForm.KeyFlag == 2) {
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.ListMax - 1) GameForm.StatusX = 0;
				}
				if (GameForm.KeyFlag == 4) {
					GameForm.StatusX--;
					if (GameForm.StatusX < 0) GameForm.StatusX = GameForm.ListMax - 1;
				}
				if (GameForm.KeyFlag == 1) {
					GameForm.StatusY--;
					if (GameForm.FormY == 0) {
						if (GameForm.StatusY < 0) GameForm.StatusY = 0;
					} else if (GameForm.FormY == 1) {
						if (GameForm.StatusY < 0) {
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				if (GameForm.KeyFlag == 3) {
					GameForm.StatusY++;
					if (GameForm.FormY == 0) {
						if (GameForm.StatusY > 0) {
							GameForm.StatusY = 0;
							GameForm.FormY++;
						}
					} else if (GameForm.FormY == 1) {
						if (GameForm.StatusY > 0) GameForm.StatusY = 0;
					}
				}
				// In KaikoMode 1 the player is choosing whom to free a slot from. Backing out
				// returns to page 2 with StatusX on KoyoSyainIndex's place in KoyoList. Otherwise
				// the screen closes.
				if (GameForm.KeyFlag == 6) {
					if (GameForm.KaikoMode == 1) {
						for (int j = 0; j < GameForm.KoyoListMax; j++) {
							if (GameForm.KoyoList[j] == GameForm.KoyoSyainIndex) {
								GameForm.StatusX = j;
							}
						}
						GameForm.StatusY = 0;
						GameForm.FormY = 0;
						GameForm.FormPageNow = 2;
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[2178],19);
					} else {
						GameForm.ModeForm = 0;
					}
				}
				if (GameForm.KeyFlag == 7) {
					if (GameForm.FormY == 0 || GameForm.FormY == 1) {
						// This count starts at slot 0, unlike the lists built from slot 1. Two or
						// fewer occupied slots give caption 7, which only returns; more give
						// caption 200 with YesNoX 1, so a direct confirm cancels.
						int syainSum = 0;
						for (int j = 0; j < GameForm.KaishaZisyaMax; j++) {
							if (GameForm.ZisyaSyain[j] >= 0)
								syainSum++;
						}
						if (syainSum <= 2) {
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 7;
						} else {
							GameForm.YesNoX = 1;
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 200;
						}
					}
				}
				
			} else if (GameForm.FormPageNow == 2) {	/* 編 制 */
				// Page 2 steps through KoyoList, the list of hire candidates.
				if (GameForm.KeyFlag == 2) {
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.KoyoListMax - 1) GameForm.StatusX = 0;
				}
				if (GameForm.KeyFlag == 4) {
					GameForm.StatusX--;
					if (GameForm.StatusX < 0) GameForm.StatusX = GameForm.KoyoListMax - 1;
				}
				if (GameForm.KeyFlag == 1) {
					GameForm.StatusY--;
					if (GameForm.FormY == 0) {
						if (GameForm.StatusY < 0) GameForm.StatusY = 0;
					} else if (GameForm.FormY == 1) {
						if (GameForm.StatusY < 0) {
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				if (GameForm.KeyFlag == 3) {
					GameForm.StatusY++;
					// Unlike the other pages, FormY 1 here puts StatusY back to 0 even right after
					// moving from FormY 0.
					if (GameForm.FormY == 0 && GameForm.StatusY > 0) {
						GameForm.StatusY = 0;
						GameForm.FormY++;
					}
					if (GameForm.FormY == 1) {
						GameForm.StatusY = 0;
					}
				}
				// KeyFlag 5 opens page 8 over the occupied slot numbers from 1 up, with a text
				// line.
				if (GameForm.KeyFlag == 5) {
					GameForm.FormX = 0;
					GameForm.FormY = 0;
					GameForm.StatusX = 0;
					GameForm.StatusY = 0;
					GameForm.FormPageNow = 8;
					GameForm.ListMax = 0;
					for (int j = 1; j < GameForm.KaishaZisyaMax; j++) {
						if (GameForm.ZisyaSyain[j] >= 0) {
							GameForm.List[GameForm.ListMax] = j;
							GameForm.ListMax++;
						}
					}
					apdat_.frmGame_.AddKaiwa(GameForm.TextFile[2020], GameForm.ModeForm);
				}
				// KeyFlag 6 asks through caption 152 with YesNoX 0. Confirming sends the player
				// straight to the main screen; cancelling returns here through ModeFormBack 19.
				if (GameForm.KeyFlag == 6) {
					GameForm.YesNoX = 0;
					GameForm.ModeFormBack = 19;
					GameForm.ModeForm = 15;
					GameForm.ModeCaption = 152;/* 自社の開発会議のタイトル画面へ */
				}
				if (GameForm.KeyFlag == 7) {
					// The candidate is kept in KoyoSyainIndex before any check, because both the
					// slot-freeing path and action 5 read it later.
					GameForm.KoyoSyainIndex = GameForm.SyainIndex;
					int sum = 0;
					for (int j = 0; j < GameForm.KaishaZisyaMax; j++) {
						if (GameForm.ZisyaSyain[j] >= 0) {
							sum++;
						}
					}
					// Occupied slots are counted from 0. When every slot is taken, page 1 opens in
					// KaikoMode 1 over the slots from 1 up, with a text line naming the candidate.
					if (GameForm.KaishaZisyaMax <= sum) {
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormPageNow = 1;
						GameForm.KaikoMode = 1;
						GameForm.ListMax = 0;
						for (int j = 1; j < GameForm.KaishaZisyaMax; j++) {
							if (GameForm.ZisyaSyain[j] >= 0) {
								GameForm.List[GameForm.ListMax] = j;
								GameForm.ListMax++;
							}
						}
						apdat_.frmGame_.AddKaiwa(bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1980], GameForm.SyainName[GameForm.KoyoSyainIndex]), 19);
						
					} else if (GameForm.Shikin < GameForm.SyainKeiyaku[GameForm.KoyoSyainIndex]) {
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 52;
					} else {
						// Otherwise the contract sum goes to Calcu as a negative amount with mode
						// 5, and CommonCode(1, …, 0) receives the candidate.
						apdat_.frmGame_.Calcu( - GameForm.SyainKeiyaku[GameForm.KoyoSyainIndex],5);
						apdat_.frmGame_.CommonCode(1, GameForm.KoyoSyainIndex, 0);
					}
				}
			} else if (GameForm.FormPageNow == 3) {
				if (GameForm.KeyFlag == 2) {
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.KoyoListMax - 1) GameForm.StatusX = 0;
				}
				if (GameForm.KeyFlag == 4) {
					GameForm.StatusX--;
					if (GameForm.StatusX < 0) GameForm.StatusX = GameForm.KoyoListMax - 1;
				}
				if (GameForm.KeyFlag == 1) {
					GameForm.StatusY--;
					if (GameForm.FormY == 0) {
						if (GameForm.StatusY < 0) GameForm.StatusY = 0;
					} else if (GameForm.FormY == 1) {
						if (GameForm.StatusY < 0) {
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				if (GameForm.KeyFlag == 3) {
					GameForm.StatusY++;
					if (GameForm.FormY == 0) {
						if (GameForm.StatusY > 0) {
							GameForm.StatusY = 0;
							GameForm.FormY++;
						}
					} else if (GameForm.FormY == 1) {
						if (GameForm.StatusY > 0) GameForm.StatusY = 0;
					}
				}
				if (GameForm.KeyFlag == 5) {
				}
				// KeyFlag 6 goes back to screen 40 at the cursor position saved in its index-40
				// slots.
				if (GameForm.KeyFlag == 6) {
					GameForm.StatusX = GameForm.FormStatusX[40];
					GameForm.FormY = GameForm.FormPageY[40];
					GameForm.FormPageNow = 0;
					GameForm.ModeForm = 40;
				}
				if (GameForm.KeyFlag == 7) {
					// Page 3 picks the employee for the item in ItemIndex. ItemPoint 7 opens the
					// job list, and every other kind charges data and opens page 2 of screen 43.
					GameForm.SyainIndex = GameForm.KoyoList[GameForm.StatusX];
					if (GameForm.ItemPoint[GameForm.ItemIndex] == 7) {
						GameForm.JobListMax = 0;
						for (int j = 0; j < GameForm.JobTypeMax; j++) {
							if (GameForm.SyainJobType[GameForm.SyainIndex] != j) {
								// Jobs with JobTypePoint 3 or less are always offered. Point 4
								// needs levels 0 and 1 at 5, point 5 levels 2 and 3, point 6
								// levels 4 and 5, and point 7 levels 4, 5 and 6. The current job
								// is left out.
								if (GameForm.JobTypePoint[j] <= 3 || GameForm.JobTypePoint[j] == 4 && GameForm.SyainJobLevel[GameForm.SyainIndex][0] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][1] == 5 || GameForm.JobTypePoint[j] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][2] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][3] == 5 || GameForm.JobTypePoint[j] == 6 && GameForm.SyainJobLevel[GameForm.SyainIndex][4] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][5] == 5 || GameForm.JobTypePoint[j] == 7 && GameForm.SyainJobLevel[GameForm.SyainIndex][4] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][5] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][6] == 5) {
									GameForm.JobList[GameForm.JobListMax] = j;
									GameForm.JobListMax++;
								}
							}
						}
						GameForm.FormY = 0;
						GameForm.StatusY = 0;
						GameForm.ModeForm = 26;
					} else {
						// KaishaData is reduced by CallItemData for the item. ChosenMode takes the
						// ItemPoint, GaichuSyurui 1 marks an item use, and the per-kind use count
						// in KikakuItemTimeP is raised before it is read below.
						GameForm.KaishaData -= apdat_.frmGame_.CallItemData(GameForm.ItemIndex);
						GameForm.FormPageNow = 2;
						GameForm.FormTime = 1;
						GameForm.ModeForm = 43;
						GameForm.ChosenMode = GameForm.ItemPoint[GameForm.ItemIndex];
						GameForm.GaichuSyurui = 1;
						GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]]++;
						for (int j = 0; j < 5; j++) {
							GameForm.GaichuParaPlus[j] = 0;
						}
						// For kinds 0 to 3 the raise shrinks with each use in the project: 12 +
						// Rndm(4) the first time, 6 + Rndm(3) the second, 3 + Rndm(3) the third,
						// then Rndm(3).
						if (GameForm.ItemPoint[GameForm.ItemIndex] <= 3) {
							if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 1) {
								GameForm.ChosenPoint = 12 + apdat_.frmGame_.Rndm(4);
							} else if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 2) {
								GameForm.ChosenPoint = 6 + apdat_.frmGame_.Rndm(3);
							} else if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 3) {
								GameForm.ChosenPoint = 3 + apdat_.frmGame_.Rndm(3);
							} else {
								GameForm.ChosenPoint = apdat_.frmGame_.Rndm(3);
							}
							// A matching JobTypePoint multiplies the raise by 150/100 or 180/100,
							// with integer truncation. Example: 14 on the first use with point 4
							// for kind 0 gives 14 × 180 / 100 = 25.
							if (GameForm.ItemPoint[GameForm.ItemIndex] == 0) {
								if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 0) {
									GameForm.ChosenPoint = GameForm.ChosenPoint * (100 + 50) / 100;
								}
								if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 4) {
									GameForm.ChosenPoint = GameForm.ChosenPoint * (100 + 80) / 100;
								}
							} else if (GameForm.ItemPoint[GameForm.ItemIndex] == 1) {
								if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 1) {
									GameForm.ChosenPoint = GameForm.ChosenPoint * (100 + 50) / 100;
								}
								if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 5) {
									GameForm.ChosenPoint = GameForm.ChosenPoint * (100 + 80) / 100;
								}
							} else if (GameForm.ItemPoint[GameForm.ItemIndex] == 2) {
								if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 2) {
									GameForm.ChosenPoint = GameForm.ChosenPoint * (100 + 50) / 100;
								}
								if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 7) {
									GameForm.ChosenPoint = GameForm.ChosenPoint * (100 + 80) / 100;
								}
							} else if (GameForm.ItemPoint[GameForm.ItemIndex] == 3) {
								if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 3) {
									GameForm.ChosenPoint = GameForm.ChosenPoint * (100 + 50) / 100;
								}
								if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 7) {
									GameForm.ChosenPoint = GameForm.ChosenPoint * (100 + 80) / 100;
								}
							}
							// The raise is capped so the value does not pass the order's target
							// (KikakuMode 5), the new hardware's target (7 or 8) or 999 otherwise.
							if (GameForm.KikakuMode == 5) {
								if (GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ChosenMode]) {
									GameForm.ChosenPoint = GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ChosenMode] - GameForm.KikakuPara[GameForm.ChosenMode];
								}
							} else if (GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8) {
								if (GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > GameForm.KikakuNewHardPara[GameForm.ChosenMode]) {
									GameForm.ChosenPoint = GameForm.KikakuNewHardPara[GameForm.ChosenMode] - GameForm.KikakuPara[GameForm.ChosenMode];
								}
							} else if (GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > 999) {
								GameForm.ChosenPoint = 999 - GameForm.KikakuPara[GameForm.ChosenMode];
							}
						} else if (GameForm.ItemPoint[GameForm.ItemIndex] == 4) {
							if (bririlin.common.cfg.Config.PRINT) apdat_.frmGame_.Print(GameForm.ItemName[GameForm.ItemIndex] + " " + GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] + "回目");
							int point = 0;
							if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 1) {
								point = GameForm.KikakuPara[4] / 2 + apdat_.frmGame_.Rndm(5);
							} else if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 2) {
								point = GameForm.KikakuPara[4] / 4 + apdat_.frmGame_.Rndm(3);
							} else if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 3) {
								point = 2 + apdat_.frmGame_.Rndm(3);
							}
							if (GameForm.KikakuPara[4] < point) point = GameForm.KikakuPara[4];
							GameForm.ChosenPoint = point;
						} else if (GameForm.ItemPoint[GameForm.ItemIndex] == 5) {
							int honouCount = 0;
							if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 1) {
								honouCount = 2;
							} else if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 2) {
								honouCount = 1 + apdat_.frmGame_.Rndm(2);
							} else {
								honouCount = apdat_.frmGame_.Rndm(2);
							}
							GameForm.ChosenPoint = 0;
							for (int j = 0; j < honouCount; j++) {
								GameForm.ListMax = 0;
								for (int i = 1; i < GameForm.KaishaZisyaMax; i++) {
									if (GameForm.ZisyaSyain[i] > 0 && GameForm.ZisyaYoyakuHonou[i] == 0) {
										GameForm.List[GameForm.ListMax] = i;
										GameForm.ListMax++;
									}
								}
								if (GameForm.ListMax > 0) {
									GameForm.ZisyaYoyakuHonou[GameForm.List[apdat_.frmGame_.Rndm(GameForm.ListMax)]] = 1;
									GameForm.ChosenPoint++;
								}
							}
						}
					}
				}
			} else if (GameForm.FormPageNow == 4) {	/* 能 力 */
				// With DebugMode[0] set to 1, KeyFlag 5 sets the four SyainPara values of
				// SyainIndex to 400.
				if (GameForm.DebugMode[0] == 1 && GameForm.KeyFlag == 5) {
					for (int j = 0; j < 4; j++) {
						GameForm.SyainPara[GameForm.SyainIndex][j] = 400;
					}
				}
				if (GameForm.KeyFlag == 2) {
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.KoyoListMax - 1) GameForm.StatusX = 0;
				}
				if (GameForm.KeyFlag == 4) {
					GameForm.StatusX--;
					if (GameForm.StatusX < 0) GameForm.StatusX = GameForm.KoyoListMax - 1;
				}
				if (GameForm.KeyFlag == 1) {
					GameForm.StatusY--;
					if (GameForm.FormY == 0) {
						if (GameForm.StatusY < 0) GameForm.StatusY = 0;
					} else if (GameForm.FormY == 1) {
						if (GameForm.StatusY < 0) {
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				if (GameForm.KeyFlag == 3) {
					GameForm.StatusY++;
					if (GameForm.FormY == 0) {
						if (GameForm.StatusY > 0) {
							GameForm.StatusY = 0;
							GameForm.FormY++;
						}
					} else if (GameForm.FormY == 1) {
						if (GameForm.StatusY > 0) GameForm.StatusY = 0;
					}
				}
				if (GameForm.KeyFlag == 6) {
					GameForm.ModeForm = 0;
				}
				if (GameForm.KeyFlag == 7) {
					GameForm.SyainIndex = GameForm.KoyoList[GameForm.StatusX];
					// The cursor is saved in the index-19 slots, which screen 47 restores on
					// KeyFlag 6. The seminar list keeps courses whose EduOffice is at most
					// KaishaOffice.
					GameForm.FormStatusX[19] = GameForm.StatusX;
					GameForm.FormStatusY[19] = GameForm.StatusY;
					GameForm.FormPageY[19] = GameForm.FormY;
					GameForm.ListMax = 0;
					for (int j = 0; j < GameForm.EduMax; j++) {
						if (GameForm.EduOffice[j] <= GameForm.KaishaOffice) {
							GameForm.List[GameForm.ListMax] = j;
							GameForm.ListMax++;
						}
					}
					GameForm.FormX = 0;
					GameForm.FormPageNow = 0;
					GameForm.StatusX = 0;
					GameForm.StatusY = 0;
					GameForm.ModeForm = 47;
				}
			} else if (GameForm.FormPageNow == 5 || GameForm.FormPageNow == 6 || GameForm.FormPageNow == 7) {
				if (GameForm.KeyFlag == 2) {
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.KoyoListMax - 1) GameForm.StatusX = 0;
				}
				if (GameForm.KeyFlag == 4) {
					GameForm.StatusX--;
					if (GameForm.StatusX < 0) GameForm.StatusX = GameForm.KoyoListMax - 1;
				}
				if (GameForm.KeyFlag == 1) {
					GameForm.StatusY--;
					if (GameForm.FormY == 0) {
						if (GameForm.StatusY < 0) GameForm.StatusY = 0;
					} else if (GameForm.FormY == 1) {
						if (GameForm.StatusY < 0) {
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				if (GameForm.KeyFlag == 3) {
					GameForm.StatusY++;
					if (GameForm.FormY == 0) {
						if (GameForm.StatusY > 0) {
							GameForm.StatusY = 0;
							GameForm.FormY++;
						}
					} else if (GameForm.FormY == 1) {
						if (GameForm.StatusY > 0) GameForm.StatusY = 0;
					}
				}
				if (GameForm.KeyFlag == 5) {
				}
				// Backing out of page 5 adds KikakuHiyou back to Shikin, ends the project and
				// returns to screen 13 or 45 according to KikakuSeries. Pages 6 and 7 ask through
				// caption 153 instead.
				if (GameForm.KeyFlag == 6) {
					if (GameForm.FormPageNow == 5) {
						GameForm.Shikin += GameForm.KikakuHiyou;
						GameForm.KikakuSigotoNow = 0;
						GameForm.InfoIndex = 0;
						if (GameForm.KikakuSeries == -1) {
							GameForm.ModeForm = 13;
						} else {
							GameForm.ModeForm = 45;
						}
					} else {
						GameForm.YesNoX = 1;
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 153;
					}
				}
				if (GameForm.KeyFlag == 7) {
					GameForm.SyainIndex = GameForm.KoyoList[GameForm.StatusX];
					// The funds check applies only when SyainHiyou is above 0.
					if (GameForm.SyainHiyou[GameForm.SyainIndex] > 0 && GameForm.Shikin < GameForm.SyainHiyou[GameForm.SyainIndex]) {
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 52;
					} else {
						int fukiCount = 0;
						int[] fukiHumans = new int[32];
						// Collects up to 32 human indices that are enabled, have no speech timer,
						// are of kind 0, are stopped, stand at a point from 0 to 8 and whose
						// employee has a positive SyainPoint. One of them may speak below.
						for (int j = 0; j < GameForm.HumanMax; j++) {
							if (GameForm.HumanEnabled[j] > 0 && GameForm.HumanFukiTime[j] == 0 && GameForm.HumanSyurui[j] == 0 && GameForm.HumanStop[j] == 1 && GameForm.HumanNowPoint[j] >= 0 && GameForm.HumanNowPoint[j] <= 8 && GameForm.SyainPoint[GameForm.ZisyaSyain[GameForm.HumanZisya[j]]] > 0) {
								fukiHumans[fukiCount] = j;
								fukiCount++;
							}
						}
						for (int j = 0; j < 5; j++) {
							GameForm.GaichuParaPlus[j] = 0;
						}
						// KikakuDevSyain row 0 is the current project, and rows 1 and 2 are
						// earlier ones, shifted down by screen 51 at each start. Here the chosen
						// employee is stored for this stage.
						GameForm.KikakuDevSyain[0][GameForm.FormPageNow - 5] = GameForm.SyainIndex;
						GameForm.KikakuRenzokuSyain = 0;
						// KikakuRenzokuSyain is 2 when the same employee held this stage in both
						// earlier projects, 1 when only in the last one, 3 when only in the one
						// before, and 0 otherwise.
						if (GameForm.SyainIndex == GameForm.KikakuDevSyain[1][GameForm.FormPageNow - 5] && GameForm.SyainIndex == GameForm.KikakuDevSyain[2][GameForm.FormPageNow - 5]) {
							GameForm.KikakuRenzokuSyain = 2;
						} else if (GameForm.SyainIndex == GameForm.KikakuDevSyain[1][GameForm.FormPageNow - 5]) {
							GameForm.KikakuRenzokuSyain = 1;
						} else if (GameForm.SyainIndex == GameForm.KikakuDevSyain[2][GameForm.FormPageNow - 5]) {
							GameForm.KikakuRenzokuSyain = 3;
						}
						if (GameForm.FormPageNow == 5) {
							// The count for this genre and contents pair is raised and taken
							// modulo 99, so 98 + 1 becomes 0.
							GameForm.KumiKakoZyanruNaiyo[GameForm.ZyanruPoint[GameForm.KikakuZyanru]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]]++;
							GameForm.KumiKakoZyanruNaiyo[GameForm.ZyanruPoint[GameForm.KikakuZyanru]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]] %= 99;

							if (fukiCount > 0) {
								int human = fukiHumans[apdat_.frmGame_.Rndm(fukiCount)];
								apdat_.frmGame_.CallFuki(human, 16, 40, 0, 1);
							}
							GameForm.KaishaProjectMax ++;
							// KikakuHiyou was already taken from Shikin on screen 13 or 45. It is
							// added back here and then passed to Calcu as a negative amount
							// together with the staff cost.
							GameForm.Shikin += GameForm.KikakuHiyou;
							apdat_.frmGame_.Calcu( - GameForm.KikakuHiyou, 0);
							apdat_.frmGame_.Calcu( - GameForm.SyainHiyou[GameForm.SyainIndex], 0);
							string tmpStr = "";
							// CommonCode(2) leaves a list of released titles in List. List[0] and
							// List[1] are then compared with the current genre and contents, using
							// the same 2, 1, 3 codes as for staff.
							apdat_.frmGame_.CommonCode(2);
							for (int j = 0; j < GameForm.ListMax; j++) {
								if (bririlin.common.cfg.Config.PRINT) apdat_.frmGame_.Print(GameForm.GameTitle[GameForm.List[j]] + " " + GameForm.ZyanruName[GameForm.GameZyanru[GameForm.List[j]]] + " " + GameForm.NaiyoName[GameForm.GameNaiyo[GameForm.List[j]]]);
							}
							GameForm.KikakuRenzokuZyanru = 0;
							GameForm.KikakuRenzokuNaiyo = 0;
							if (GameForm.GameMax >= 2) {
								if (GameForm.KikakuZyanru == GameForm.GameZyanru[GameForm.List[0]] && GameForm.KikakuZyanru == GameForm.GameZyanru[GameForm.List[1]]) {
									GameForm.KikakuRenzokuZyanru = 2;
								} else if (GameForm.KikakuZyanru == GameForm.GameZyanru[GameForm.List[0]]) {
									GameForm.KikakuRenzokuZyanru = 1;
								} else if (GameForm.KikakuZyanru == GameForm.GameZyanru[GameForm.List[1]]) {
									GameForm.KikakuRenzokuZyanru = 3;
								}
								if (GameForm.KikakuNaiyo == GameForm.GameNaiyo[GameForm.List[0]] && GameForm.KikakuNaiyo == GameForm.GameNaiyo[GameForm.List[1]]) {
									GameForm.KikakuRenzokuNaiyo = 2;
								} else if (GameForm.KikakuNaiyo == GameForm.GameNaiyo[GameForm.List[0]]) {
									GameForm.KikakuRenzokuNaiyo = 1;
								} else if (GameForm.KikakuNaiyo == GameForm.GameNaiyo[GameForm.List[1]]) {
									GameForm.KikakuRenzokuNaiyo = 3;
								}
							}
							// A value of 1 in KikakuRenzokuSyain falls to the random text, like 0.
							if (GameForm.KikakuRenzokuSyain == 2) {/* 3 連 続 / 昨日と今日が同じ相方と */
								tmpStr = GameForm.TextFile[1310];
							} else if (GameForm.KikakuRenzokuSyain == 3) {/* 2 連 続 /  */
								tmpStr = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1815],GameForm.NaiyoName[GameForm.KikakuNaiyo]);
							} else {/* ０連続 */
								int rnd = apdat_.frmGame_.Rndm(4);
								if (rnd == 0) {
									tmpStr = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1960],GameForm.ZyanruName[GameForm.KikakuZyanru]);
								} else if (rnd == 1) {
									tmpStr = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1962],GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								} else if (rnd == 2) {
									tmpStr = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1963],GameForm.ZyanruName[GameForm.KikakuZyanru]);
								} else if (rnd == 3) {
									tmpStr = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1965],GameForm.ZyanruName[GameForm.KikakuZyanru]);
								}
							}
							// The dialogue returns to screen 43 on page 3. FormX gives the stage
							// (0, 1 or 2), and screen 43 calls CommonCode(12) only for stage 0.
							GameForm.FormPageNow = 3;
							GameForm.FormTime = 0;
							GameForm.FormX = 0;
							apdat_.frmGame_.AddKaiwa(tmpStr,43 ,1 ,14 ,4 ,GameForm.SyainName[GameForm.SyainIndex],GameForm.SyainFaceG[GameForm.SyainIndex],GameForm.SyainBodyG[GameForm.SyainIndex]);
						} else if (GameForm.FormPageNow == 6) {
							// On later stages the staff cost is both passed to Calcu and added to
							// KikakuHiyou.
							apdat_.frmGame_.Calcu( - GameForm.SyainHiyou[GameForm.SyainIndex], 0);
							GameForm.KikakuHiyou += GameForm.SyainHiyou[GameForm.SyainIndex];
							string tmpStr = "";
							if (GameForm.KikakuRenzokuSyain == 2) {
								tmpStr = GameForm.TextFile[1311];
							} else if (GameForm.KikakuRenzokuSyain == 3) {
								tmpStr = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1816],GameForm.NaiyoName[GameForm.KikakuNaiyo]);
							} else if (GameForm.SyainSyurui[GameForm.SyainIndex] == 0) {
                              int rnd = apdat_.frmGame_.Rndm(3);
							  if (rnd == 0) {
							        // Two values are joined with a tab, the form in which
							        // StringUtil.Replace is given more than one value in this
							        // method.
							        string args = GameForm.KaishaName + "\t" + GameForm.NaiyoName[GameForm.KikakuNaiyo];
							        tmpStr = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1967],args);
							  } else if (rnd == 1) {
							    tmpStr = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1970],GameForm.NaiyoName[GameForm.KikakuNaiyo]);
							  } else if (rnd == 2) {
							    tmpStr = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1971],GameForm.NaiyoName[GameForm.KikakuNaiyo]);
							  }
							} else {
							  tmpStr = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1972],GameForm.NaiyoName[GameForm.KikakuNaiyo]);
							}
							GameForm.FormPageNow = 3;
							GameForm.FormTime = 0;
							GameForm.FormX = 1;
							apdat_.frmGame_.AddKaiwa(tmpStr,43 ,1 ,14 ,4 ,GameForm.SyainName[GameForm.SyainIndex],GameForm.SyainFaceG[GameForm.SyainIndex],GameForm.SyainBodyG[GameForm.SyainIndex]);
						} else if (GameForm.FormPageNow == 7) {
							apdat_.frmGame_.Calcu( - GameForm.SyainHiyou[GameForm.SyainIndex], 0);
							GameForm.KikakuHiyou += GameForm.SyainHiyou[GameForm.SyainIndex];
							string tmpStr = "";
							if (GameForm.KikakuRenzokuSyain == 2) {
								tmpStr = GameForm.TextFile[1312];
							} else if (GameForm.KikakuRenzokuSyain == 3) {
								tmpStr = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1817],GameForm.NaiyoName[GameForm.KikakuNaiyo]);
							} else if (GameForm.SyainSyurui[GameForm.SyainIndex] == 0) {
							    tmpStr = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1974],GameForm.NaiyoName[GameForm.KikakuNaiyo]);
							} else {
							  tmpStr = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1976],GameForm.NaiyoName[GameForm.KikakuNaiyo]);
							}
							GameForm.FormPageNow = 3;
							GameForm.FormTime = 0;
							GameForm.FormX = 2;
							apdat_.frmGame_.AddKaiwa(tmpStr,43 ,1 ,14 ,4 ,GameForm.SyainName[GameForm.SyainIndex],GameForm.SyainFaceG[GameForm.SyainIndex],GameForm.SyainBodyG[GameForm.SyainIndex]);
						}
					}
				}
			} else if (GameForm.FormPageNow == 8) {
				// Page 8 only moves the cursor. KeyFlag 6 returns to page 2 with a text line.
				if (GameForm.KeyFlag == 2) {
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.ListMax - 1) GameForm.StatusX = 0;
				}
				if (GameForm.KeyFlag == 4) {
					GameForm.StatusX--;
					if (GameForm.StatusX < 0) GameForm.StatusX = GameForm.ListMax - 1;
				}
				if (GameForm.KeyFlag == 1) {
					GameForm.StatusY--;
					if (GameForm.FormY == 0) {
						if (GameForm.StatusY < 0) GameForm.StatusY = 0;
					} else if (GameForm.FormY == 1) {
						if (GameForm.StatusY < 0) {
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				if (GameForm.KeyFlag == 3) {
					GameForm.StatusY++;
					if (GameForm.FormY == 0) {
						if (GameForm.StatusY > 0) {
							GameForm.StatusY = 0;
							GameForm.FormY++;
						}
					} else if (GameForm.FormY == 1) {
						if (GameForm.StatusY > 0) GameForm.StatusY = 0;
					}
				}
				if (GameForm.KeyFlag == 6) {
					GameForm.StatusX = 0;
					GameForm.StatusY = 0;
					GameForm.FormY = 0;
					GameForm.FormPageNow = 2;
					apdat_.frmGame_.AddKaiwa(GameForm.TextFile[2178],19);
				}
			}
			// SoftKeyChange runs after every key on screen 19, whatever page handled it.
			apdat_.frmGame_.SoftKeyChange();
			return;
		}
		
		if (GameForm.ModeForm == 20) {	/* Nikkei */
			// On the second view (StatusX 1), KeyFlag 2 and 4 step FormY through 0..2. KeyFlag 6
			// returns to screen 32 with StatusY = StatusX, the row that opened this view.
			if (GameForm.StatusX == 1) {
				if (GameForm.KeyFlag == 2) {
					GameForm.FormY++;
					if (GameForm.FormY > 2) GameForm.FormY = 0;
				}
				if (GameForm.KeyFlag == 4) {
					GameForm.FormY--;
					if (GameForm.FormY < 0) GameForm.FormY = 2;
				}
			}
			if (GameForm.KeyFlag == 6) {
				GameForm.ModeForm = 32;
				GameForm.StatusY = GameForm.StatusX;
			}
			return;
		}

		// Hardware detail screen. StatusX steps through HardList. FormPageNow records the caller:
		// 0 for screen 13, 1 for screen 32, 2 for screen 45 and 3 for the main screen.
		if (GameForm.ModeForm == 21) {	/* Zissai */
			if (GameForm.KeyFlag == 2) {
				GameForm.StatusX++;
				if (GameForm.StatusX > GameForm.HardListMax - 1) GameForm.StatusX = 0;
			}
			if (GameForm.KeyFlag == 4) {
				GameForm.StatusX--;
				if (GameForm.StatusX < 0) GameForm.StatusX = GameForm.HardListMax - 1;
			}
			if (GameForm.FormPageNow == 0) {
				if (GameForm.KeyFlag == 6) {
					GameForm.ModeForm = 13;
					GameForm.StatusY = 0;
				}
				if (GameForm.KeyFlag == 7) {
					GameForm.HardIndex = GameForm.HardList[GameForm.StatusX];
					// Unlicensed hardware is refused while no title has been released, and sent to
					// caption 52 when HardLicenseNedan exceeds Shikin. Otherwise caption 201 asks,
					// with YesNoX 0.
					if (GameForm.HardLicenseHave[GameForm.HardIndex] == 0) {
						if (GameForm.GameMax == 0) {
							apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1313], GameForm.ModeForm);
						} else if (GameForm.HardLicenseNedan[GameForm.HardIndex] > GameForm.Shikin) {
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						} else {
							GameForm.YesNoX = 0;
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 201;
						}
					} else {
						// Licensed hardware is taken at once, and screen 13 reopens on row 0.
						GameForm.KikakuHard = GameForm.HardList[GameForm.StatusX];
						GameForm.StatusY = 0;
						GameForm.ModeForm = 13;
					}
				}
			} else if (GameForm.FormPageNow == 1) {
				if (GameForm.KeyFlag == 6) {
					GameForm.ModeForm = 32;
				}

			} else if (GameForm.FormPageNow == 2) {
				if (GameForm.KeyFlag == 6) {
					GameForm.ModeForm = 45;
					GameForm.StatusY = 0;
				}
				if (GameForm.KeyFlag == 7) {
					GameForm.HardIndex = GameForm.HardList[GameForm.StatusX];
					// Page 2 skips the released-title and price checks and asks through caption
					// 201 directly. That caption compares HardLiceShikin with Shikin itself.
					if (GameForm.HardLicenseHave[GameForm.HardIndex] == 0) {
						GameForm.YesNoX = 0;
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 201;
					} else {
						GameForm.KikakuHard = GameForm.HardList[GameForm.StatusX];
						GameForm.StatusY = 0;
						GameForm.ModeForm = 45;
					}
				}
			} else if (GameForm.FormPageNow == 3) {
				if (GameForm.KeyFlag == 6) {
					GameForm.ModeForm = 0;
				}
			}
			return;
		}

		if (GameForm.ModeForm == 22) {	/* PutEnd */
			if (GameForm.KeyFlag == 7) {
				// The confirm acts only once FormUnload is 1. FormUnload is cleared first, so
				// later presses do nothing until it is set again.
				if (GameForm.FormUnload == 1) {
					GameForm.FormUnload = 0;
					GameForm.GameMax++;
					// HelpTalk[4] is set once every GameEnabled entry has been used.
					if (GameForm.GameEnabled.Length == GameForm.GameMax && GameForm.HelpTalk[4] == 0) {
						GameForm.HelpTalk[4] = 1;
					}
					GameForm.EventCall[19] = GameForm.TimeDay;
					GameForm.EventCall[20] = 0;
					// The eight HoukouPoint values of this title are added to the company totals.
					for (int j = 0; j < 8; j++) {
						GameForm.KaishaHoukouData[j] += GameForm.HoukouPoint[j];
					}
					// A score reaching CrossDendo raises KaishaDendou and opens an event in action
					// mode 3, which queues text 1439 when it closes.
					if (GameForm.GameCrossTen[GameForm.GameIndex] >= GameForm.CrossDendo) {
						apdat_.frmGame_.SoundPlay(1, 1);
						GameForm.KaishaDendou ++;
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1438],0 ,0,14,3);
						GameForm.EventGraphic = 0;
						apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
						GameForm.EventModoriForm = 0;
						GameForm.EventActionMode = 3;
						GameForm.ModeForm = 25;
					} else {
						string tmpString = "";
						// A new title gets a text by score band: up to 10, 16, 20, 24, 28, 30 or
						// 32. Above 32 the string stays empty. Example: 18 picks 1316. Sequels
						// always get 1321.
						if (GameForm.KikakuSeries == -1) {
							if (GameForm.GameCrossTen[GameForm.GameIndex] <= 10) {
								tmpString += GameForm.TextFile[1314];
							} else if (GameForm.GameCrossTen[GameForm.GameIndex] <= 16) {
								tmpString += GameForm.TextFile[1315];
							} else if (GameForm.GameCrossTen[GameForm.GameIndex] <= 20) {
								tmpString += GameForm.TextFile[1316];
							} else if (GameForm.GameCrossTen[GameForm.GameIndex] <= 24) {
								tmpString += GameForm.TextFile[1317];
							} else if (GameForm.GameCrossTen[GameForm.GameIndex] <= 28) {
								tmpString += GameForm.TextFile[1318];
							} else if (GameForm.GameCrossTen[GameForm.GameIndex] <= 30) {
								tmpString += GameForm.TextFile[1319];
							} else if (GameForm.GameCrossTen[GameForm.GameIndex] <= 32) {
								tmpString += GameForm.TextFile[1320];
							}
						} else {
							tmpString += GameForm.TextFile[1321];
						}
						apdat_.frmGame_.AddKaiwa(tmpString,0);
					}
				}
			}
			return;
		}

		if (GameForm.ModeForm == 23) {	/* PutEnd */
			if (GameForm.KeyFlag == 2) {
				GameForm.StatusX++;
				if (GameForm.StatusX > GameForm.ListMax - 1) GameForm.StatusX = 0;
			}
			if (GameForm.KeyFlag == 4) {
				GameForm.StatusX--;
				if (GameForm.StatusX < 0) GameForm.StatusX = GameForm.ListMax - 1;
			}
			// Page 0 is a viewer. KeyFlag 6 or 7 returns to ModeFormBack, and a return to screen
			// 16 also puts back page 5.
			if (GameForm.FormPageNow == 0) {
				if (GameForm.KeyFlag == 6 || GameForm.KeyFlag == 7) {
					GameForm.ModeForm = GameForm.ModeFormBack;
					if (GameForm.ModeForm == 16) {
						GameForm.FormPageNow = 5;
					}
				}
			} else if (GameForm.FormPageNow == 1) {
				if (GameForm.KeyFlag == 6) {
					GameForm.StatusY = 1;
					GameForm.ModeForm = 45;
				}
				if (GameForm.KeyFlag == 7) {
					// Page 1 picks the earlier title for a sequel. Its genre and contents are
					// copied into the plan, and screen 45 reopens on row 1.
					GameForm.KikakuSeries = GameForm.List[GameForm.StatusX];
					GameForm.KikakuZyanru = GameForm.GameZyanru[GameForm.KikakuSeries];
					GameForm.KikakuNaiyo = GameForm.GameNaiyo[GameForm.KikakuSeries];
					GameForm.StatusY = 1;
					GameForm.ModeForm = 45;
				}
			}
			return;
		}

		// Event screen. Its pages hold three lines, so the last page is (KaiwaMax - 1) / 3, unlike
		// the four-line dialogue.
		if (GameForm.ModeForm == 25) {	/* Event */
			if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
				// The yes/no choice can be flipped only on the last page, and only while
				// EventYesNo is 0 or more. A value of -1 turns the choice off.
				if (GameForm.KaiwaPage >= (GameForm.KaiwaMax - 1) / 3 && GameForm.EventYesNo >= 0) {
					GameForm.EventYesNo++;
					GameForm.EventYesNo %= 2;
				}
			}
			// Presses are ignored until EventTextTime reaches 17, and each new page sets it back
			// to 0.
			if (GameForm.KeyFlag == 7 && GameForm.EventTextTime >= 17) {
				if (GameForm.KaiwaPage < (GameForm.KaiwaMax - 1) / 3) {
					GameForm.EventTextTime = 0;
					GameForm.KaiwaPage++;
					// When the page reached equals EventNextLoad, the picture switches to
					// EventNextGraph.
					if (GameForm.EventNextLoad == GameForm.KaiwaPage) {
						GameForm.EventGraphic = GameForm.EventNextGraph;
						apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
					}
				} else {
					GameForm.EventStringCenter = 0;
					GameForm.EventNextLoad = 0;
					GameForm.KaiwaPage = 0;
					// Pending money is passed to Calcu before the action mode runs.
					if (GameForm.EventNextShikin != 0) apdat_.frmGame_.Calcu(GameForm.EventNextShikin, GameForm.EventNextShikinMode);
					GameForm.EventNextShikin = 0;
					// Mode 0 returns to EventModoriForm and starts any queued BGM. The other modes
					// carry out the choice or the effect that was set up by the screen that opened
					// the event.
					if (GameForm.EventActionMode == 0) {
						GameForm.ModeForm = GameForm.EventModoriForm;
						if (GameForm.SoundNextBGM > 0) {
							GameForm.SoundBGM = GameForm.SoundNextBGM;
							GameForm.SoundNextBGM = 0;
							apdat_.frmGame_.SoundPlay(0, GameForm.SoundBGM);
						}
						GameForm.EventActionMode = 0;
					} else if (GameForm.EventActionMode == 1) {
						if (GameForm.EventYesNo == 0) {
							// Mode 1, choice 0, sends the employee's human to point 10 in mode 8
							// and clears its visitor. Choice 1 makes the human speak. Both return
							// to the main screen.
							GameForm.HumanGoalPoint[GameForm.SyainHuman[GameForm.SyainIndex]] = 10;
							GameForm.HumanMode[GameForm.SyainHuman[GameForm.SyainIndex]] = 8;
							GameForm.VisitorMode[GameForm.HumanVisitor[GameForm.SyainHuman[GameForm.SyainIndex]]] = 0;
							GameForm.VisitorTime[GameForm.HumanVisitor[GameForm.SyainHuman[GameForm.SyainIndex]]] = 0;
							GameForm.ModeForm = 0;
						} else {
							apdat_.frmGame_.CallFuki(GameForm.SyainHuman[GameForm.SyainIndex], 23, 40, 0, 1);
							GameForm.ModeForm = 0;
						}
					} else if (GameForm.EventActionMode == 2) {
						if (GameForm.EventYesNo == 0) {
							// Mode 2, choice 0, pays the cost of the current office, then steps
							// KaishaOffice 0 to 1 to 2 and back to 0, and queues text 1511 with
							// action 25. Example: office 1 pays OfficeHikkosiHiyou[1] and becomes
							// 2.
							apdat_.frmGame_.Calcu( - GameForm.OfficeHikkosiHiyou[GameForm.KaishaOffice],6);
							GameForm.KaishaOffice++;
							GameForm.KaishaOffice %= 3;
							apdat_.frmGame_.EventGChange(0, GameForm.KaishaOffice);
							apdat_.frmGame_.CallHikkosi(GameForm.KaishaOffice, 1);
							string tmpString = GameForm.TextFile[1511];
							apdat_.frmGame_.AddKaiwa(tmpString,0);
							GameForm.KaiwaNextAction = 25;
						} else {
							GameForm.ModeForm = 0;
						}
					} else if (GameForm.EventActionMode == 3) {
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1439],0);
					} else if (GameForm.EventActionMode == 5) {
						// Mode 5 returns to screen 21, as set up by actions 1 and 4.
						apdat_.frmGame_.EventGChange(4, 7);
						GameForm.ModeForm = 21;
					} else if (GameForm.EventActionMode == 6) {
						GameForm.EventCall[3] = 0;
						GameForm.ModeForm = 0;
					} else if (GameForm.EventActionMode == 7) {
						// Mode 7 removes ChosenPoint from the parameter after a failure on screen
						// 43. ChosenPoint was capped at the parameter's value there, so the result
						// does not go below 0.
						GameForm.KikakuPara[GameForm.ChosenMode] -= GameForm.ChosenPoint;
						GameForm.InfoLock = 0;
					} else if (GameForm.EventActionMode == 8) {
						// Mode 8 removes the reduction computed for item kind 4 from
						// KikakuPara[4].
						GameForm.KikakuPara[4] -= GameForm.ChosenPoint;
					}
					GameForm.EventActionMode = 0;
					GameForm.EventYesNo = -1;
					GameForm.EventHyouzyou = 0;
					// Any non-zero population change left after the event opens screen 49, which
					// returns to the form the event chose.
					int flag = 0;
					for (int j = 0; j < 10; j++) {
						if (GameForm.ZinkoHenka[j % 5][j / 5] != 0) {
							flag = 1;
						}
					}
					if (flag == 1) {
						GameForm.FormTime = 0;
						GameForm.ZinkoBackForm = GameForm.ModeForm;
						GameForm.FormX = 0;
						GameForm.ModeForm = 49;
					}
				}
				GameForm.KeyTime = -999;
			}
			return;
		}

		// Job list with six visible rows over JobListMax, scrolling and wrapping like screen 11.
		// KeyFlag 6 returns to page 3 of screen 19.
		if (GameForm.ModeForm == 26) {	/* Gyomu */
			if (GameForm.KeyFlag == 1) {
				GameForm.StatusY--;
				if (GameForm.StatusY < 0) {
					GameForm.StatusY = 0;
					GameForm.FormY--;
					if (GameForm.FormY < 0) {
						GameForm.StatusY = 5;
						GameForm.FormY = GameForm.JobListMax - 5 - 1;
						if (GameForm.FormY < 0) GameForm.FormY = 0;
					}
				}
			}
			if (GameForm.KeyFlag == 3) {
				GameForm.StatusY++;
				if (GameForm.StatusY > 5) {
					GameForm.StatusY = 5;
					GameForm.FormY++;
					if (GameForm.FormY > GameForm.JobListMax - 5 - 1) {
						GameForm.StatusY = 0;
						GameForm.FormY = 0;
					}
				}
			}
			if (GameForm.KeyFlag == 6) {
				GameForm.FormPageNow = 3;
				GameForm.ModeForm = 19;
				GameForm.FormY = 0;
				GameForm.StatusY = 0;
			}
			if (GameForm.KeyFlag == 7) {
				// Picking the current job only queues a text line naming it.
				if (GameForm.FormY + GameForm.StatusY < GameForm.JobListMax) {
					if (GameForm.SyainJobType[GameForm.SyainIndex] == GameForm.JobList[GameForm.FormY + GameForm.StatusY]) {
						apdat_.frmGame_.AddKaiwa(bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1510],GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]]), GameForm.ModeForm);
					} else {/* 職　　変　　更 */
						// An item with ItemHeruka 1 is used up by the change.
						if (GameForm.ItemHeruka[GameForm.ItemIndex] == 1) {
							GameForm.ItemHave[GameForm.ItemIndex]--;
						}
						GameForm.SyainJobType[GameForm.SyainIndex] = GameForm.JobList[GameForm.FormY + GameForm.StatusY];
					    // A job never held before starts at level 1, which the level-up on page 0
					    // of screen 19 depends on.
					    if (GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] == 0)
					        GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] = 1;
						apdat_.frmGame_.AddKaiwa(bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2281],GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]]),0 ,1 ,14 ,4 ,GameForm.SyainName[GameForm.SyainIndex],GameForm.SyainFaceG[GameForm.SyainIndex],GameForm.SyainBodyG[GameForm.SyainIndex]);
					}
				}
			}
			return;
		}
		
		if (GameForm.ModeForm == 27) {	/* LevelUp */
			if (GameForm.KeyFlag == 7) {
				// Nothing happens while FormTime is 0. Once FormUnload is 1, the prepared gains
				// are applied.
				if (GameForm.FormTime == 0) {
					
				} else if (GameForm.FormUnload == 1) {/* 個 別 */
					for (int j = 0; j < 4; j++) {
						GameForm.SyainPara[GameForm.SyainIndex][j] += GameForm.LevelUpData[j];
					}
					GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]++;
					// The salary rises by 20% with integer truncation: 250 becomes 300, and 7
					// becomes 8.
					GameForm.SyainKyuryo[GameForm.SyainIndex] = GameForm.SyainKyuryo[GameForm.SyainIndex] * (100 + 20) / 100;
					GameForm.FormUnload = 0;
					GameForm.FormPageNow = 0;
					GameForm.StatusX = GameForm.FormStatusX[19];
					GameForm.ModeForm = 19;
					if (GameForm.HelpTalk[6] == 0) {
						GameForm.HelpTalk[6] = 1;
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1332], GameForm.ModeForm);
					}
				}
			}
			return;
		}
		
		// Order list with five visible rows (StatusY 0..4), scrolling with FormY and wrapping at
		// ListMax - 5. Confirming opens screen 42 on the chosen item.
		if (GameForm.ModeForm == 28) {	/* Select */
			if (GameForm.KeyFlag == 1) {
				GameForm.StatusY--;
				if (GameForm.StatusY < 0) {
					GameForm.StatusY = 0;
					GameForm.FormY--;
					if (GameForm.FormY < 0) {
						GameForm.StatusY = 4;
						GameForm.FormY = GameForm.ListMax - 4 - 1;
						if (GameForm.FormY < 0) GameForm.FormY = 0;
					}
				}
			}
			if (GameForm.KeyFlag == 3) {
				GameForm.StatusY++;
				if (GameForm.StatusY > 4) {
					GameForm.StatusY = 4;
					GameForm.FormY++;
					if (GameForm.FormY > GameForm.ListMax - 4 - 1) {
						GameForm.StatusY = 0;
						GameForm.FormY = 0;
					}
				}
			}
			if (GameForm.KeyFlag == 7) {
				if (GameForm.FormY + GameForm.StatusY < GameForm.ListMax) {
					GameForm.StatusX = GameForm.FormY + GameForm.StatusY;
					GameForm.ModeForm = 42;
				}
			}
			return;
		}
		
		// Company screen with rows 0..2. Row 0 lists ads, row 1 the items owned, row 2 the desk
		// layout.
		if (GameForm.ModeForm == 29) {	/* 社内情報 */
			if (GameForm.KeyFlag == 1) {
				GameForm.StatusY--;
				if (GameForm.StatusY < 0) GameForm.StatusY = 2;
			}
			if (GameForm.KeyFlag == 3) {
				GameForm.StatusY++;
				if (GameForm.StatusY > 2) GameForm.StatusY = 0;
			}
			if (GameForm.KeyFlag == 6 || GameForm.KeyFlag == 4) {
				GameForm.ModeForm = 0;
				GameForm.KeyTime = -999;
			}
			if (GameForm.KeyFlag == 7 || GameForm.KeyFlag == 2) {
				GameForm.ModeMenu = 0;
				if (GameForm.StatusY == 0) {
					GameForm.FormX = 0;
					GameForm.FormY = 0;
					GameForm.StatusX = 0;
					GameForm.StatusY = 0;
					GameForm.ListMax = 0;
					// Only ads whose SendenOffice is at most KaishaOffice are offered.
					for (int j = 0; j < GameForm.SendenMax; j++) {
						if (GameForm.SendenOffice[j] <= GameForm.KaishaOffice) {
							GameForm.List[GameForm.ListMax] = j;
							GameForm.ListMax++;
						}
					}
					GameForm.ModeForm = 16;
					GameForm.FormPageNow = 7;
				} else if (GameForm.StatusY == 1) {
					GameForm.ListMax = 0;
					// Only items with a positive ItemHave are listed. With none, a text line is
					// queued and the screen stays.
					for (int j = 0; j < GameForm.ItemMax; j++) {
						if (GameForm.ItemHave[j] > 0) {
							GameForm.List[GameForm.ListMax] = j;
							GameForm.ListMax++;
						}
					}
					if (GameForm.ListMax == 0) {
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1842],0);
					} else {
						GameForm.StatusX = 0;
						GameForm.FormPageNow = 0;
						GameForm.ModeForm = 40;
					}
				} else if (GameForm.StatusY == 2) {
					// SyainGoalHome is set to 1 for an employee whose human's goal point is that
					// employee's own desk, and 0 otherwise.
					for (int j = 0; j < GameForm.KaishaZisyaMax; j++) {
						if (GameForm.ZisyaSyain[j] >= 0) {
							GameForm.SyainGoalHome[GameForm.ZisyaSyain[j]] = 0;
							if (GameForm.HumanGoalPoint[GameForm.SyainHuman[GameForm.ZisyaSyain[j]]] == GameForm.SyainMyDesk[GameForm.ZisyaSyain[j]]) {
								GameForm.SyainGoalHome[GameForm.ZisyaSyain[j]] = 1;
							}
						}
					}
					GameForm.ListMax = 0;
					// Every slot from 1 up is listed, empty or not, so screen 33 can move an
					// employee to an empty desk.
					for (int j = 1; j < GameForm.KaishaZisyaMax; j++) {
						GameForm.List[GameForm.ListMax] = j;
						GameForm.ListMax++;
					}
					GameForm.FormY = 0;
					GameForm.StatusX = 0;
					GameForm.StatusY = 0;
					GameForm.FormTime = 0;
					GameForm.FormTime2 = 0;
					GameForm.ModeForm = 33;
				}
			}
			return;
		}
		
		if (GameForm.ModeForm == 30) {	/* DebugHuman */
			// Debug viewer. Mode 0 steps six settings with wrapping, mode 1 moves StatusX and
			// StatusY with no bounds, and KeyFlag 5 switches modes.
			if (GameForm.DebugHumanMode == 0) {
				if (GameForm.KeyFlag == 1) {
					GameForm.DebugStatusY--;
					if (GameForm.DebugStatusY < 0) GameForm.DebugStatusY = 5;
				}
				if (GameForm.KeyFlag == 3) {
					GameForm.DebugStatusY++;
					if (GameForm.DebugStatusY > 5) GameForm.DebugStatusY = 0;
				}
				if (GameForm.DebugStatusY == 0) {
					if (GameForm.KeyFlag == 2) {
						GameForm.DebugFaceIndex++;
						if (GameForm.DebugFaceIndex >= GameForm.DebugFaceMax) GameForm.DebugFaceIndex = 0;
					}
					if (GameForm.KeyFlag == 4) {
						GameForm.DebugFaceIndex--;
						if (GameForm.DebugFaceIndex < 0) GameForm.DebugFaceIndex = GameForm.DebugFaceMax - 1;
					}
				}
				if (GameForm.DebugStatusY == 1) {
					if (GameForm.KeyFlag == 2) {
						GameForm.DebugBodyIndex++;
						if (GameForm.DebugBodyIndex >= GameForm.DebugBodyMax) GameForm.DebugBodyIndex = 0;
					}
					if (GameForm.KeyFlag == 4) {
						GameForm.DebugBodyIndex--;
						if (GameForm.DebugBodyIndex < 0) GameForm.DebugBodyIndex = GameForm.DebugBodyMax - 1;
					}
				}
				if (GameForm.DebugStatusY == 2) {
					if (GameForm.KeyFlag == 2) {
						GameForm.DebugHumanDirec++;
						if (GameForm.DebugHumanDirec >= 4) GameForm.DebugHumanDirec = 0;
					}
					if (GameForm.KeyFlag == 4) {
						GameForm.DebugHumanDirec--;
						if (GameForm.DebugHumanDirec < 0) GameForm.DebugHumanDirec = 3;
					}
				}
				if (GameForm.DebugStatusY == 3) {
					if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
						GameForm.DebugVisKage++;
						if (GameForm.DebugVisKage >= 2) GameForm.DebugVisKage = 0;
					}
				}
				if (GameForm.DebugStatusY == 4) {
					if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
						GameForm.DebugVisNumber++;
						if (GameForm.DebugVisNumber >= 2) GameForm.DebugVisNumber = 0;
					}
				}
				if (GameForm.DebugStatusY == 5) {
					if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
						GameForm.DebugVisSyurui++;
						if (GameForm.DebugVisSyurui >= 2) GameForm.DebugVisSyurui = 0;
					}
				}
				if (GameForm.KeyFlag == 7) {
				}
			} else if (GameForm.DebugHumanMode == 1) {
				if (GameForm.KeyFlag == 2) {
					GameForm.StatusX++;
				}
				if (GameForm.KeyFlag == 4) {
					GameForm.StatusX--;
				}
				if (GameForm.KeyFlag == 1) {
					GameForm.StatusY--;
				}
				if (GameForm.KeyFlag == 3) {
					GameForm.StatusY++;
				}
			}
			if (GameForm.KeyFlag == 5) {
				GameForm.DebugHumanMode++;
				GameForm.DebugHumanMode %= 2;
				GameForm.DebugStatusY = 0;
			}
			return;
		}
		
		// Three tabs on FormX 0..2, with StatusY reset whenever the tab changes. Tab 0 has rows 0
		// and 1, tab 1 takes no keys, and tab 2 lists hardware.
		if (GameForm.ModeForm == 32) {	/* NPCDev */
			if (GameForm.KeyFlag == 2) {
				GameForm.FormX++;
				GameForm.StatusY = 0;
				if (GameForm.FormX > 2) GameForm.FormX = 0;
			}
			if (GameForm.KeyFlag == 4) {
				GameForm.FormX--;
				GameForm.StatusY = 0;
				if (GameForm.FormX < 0) GameForm.FormX = 2;
			}
			if (GameForm.FormX == 0) {/* 日 経 報 告 */
				if (GameForm.KeyFlag == 1) {
					GameForm.StatusY--;
					if (GameForm.StatusY < 0) GameForm.StatusY = 1;
				}
				if (GameForm.KeyFlag == 3) {
					GameForm.StatusY++;
					if (GameForm.StatusY > 1) GameForm.StatusY = 0;
				}
				if (GameForm.KeyFlag == 7) {
					GameForm.FormY = 0;
					GameForm.StatusX = 0;
					// The row becomes StatusX for screen 20, which hands it back as StatusY on
					// KeyFlag 6.
					GameForm.StatusX = GameForm.StatusY;
					GameForm.ModeForm = 20;
				}
			}
			if (GameForm.FormX == 2) {/* 自 社  */
				if (GameForm.KeyFlag == 1) {
					GameForm.StatusY--;
					// Tab 2 scrolls six visible rows over HardListMax in the same way as screen
					// 11.
					if (GameForm.StatusY < 0) {
						GameForm.StatusY = 0;
						GameForm.FormY--;
						if (GameForm.FormY < 0) {
							GameForm.StatusY = 5;
							GameForm.FormY = GameForm.HardListMax - 5 - 1;
							if (GameForm.FormY < 0) GameForm.FormY = 0;
						}
					}
				}
				if (GameForm.KeyFlag == 3) {
					GameForm.StatusY++;
					if (GameForm.StatusY > 5) {
						GameForm.StatusY = 5;
						GameForm.FormY++;
						if (GameForm.FormY > GameForm.HardListMax - 5 - 1) {
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				if (GameForm.KeyFlag == 7) {
					// Opens page 1 of screen 21 on the chosen HardList entry.
					if (GameForm.FormY + GameForm.StatusY < GameForm.HardListMax) {
						GameForm.StatusX = GameForm.FormY + GameForm.StatusY;
						GameForm.FormPageNow = 1;
						GameForm.ModeForm = 21;
					}
				}
			}
			return;
		}
		
		// Desk grid with two columns. Both KeyFlag 2 and 4 flip StatusX, and the desk index is 1 -
		// StatusX + StatusY × 2. Example: row 2 gives desk 5 for StatusX 0 and desk 4 for StatusX
		// 1.
		if (GameForm.ModeForm == 33) {	/* Kaigi */
			if (GameForm.KeyFlag == 2) {
				GameForm.StatusX++;
				GameForm.StatusX %= 2;
			}
			if (GameForm.KeyFlag == 4) {
				GameForm.StatusX++;
				GameForm.StatusX %= 2;
			}
			if (GameForm.KeyFlag == 1) {
				GameForm.StatusY--;
				// Rows run 0..(KaishaZisyaMax - 1) / 2 - 1. Example: KaishaZisyaMax 9 gives rows
				// 0..3, covering desks 0..7.
				if (GameForm.StatusY < 0) GameForm.StatusY = (GameForm.KaishaZisyaMax - 1) / 2 - 1;
			}
			if (GameForm.KeyFlag == 3) {
				GameForm.StatusY++;
				if (GameForm.StatusY > (GameForm.KaishaZisyaMax - 1) / 2 - 1) GameForm.StatusY = 0;
			}
			if (GameForm.KeyFlag == 6) {
				// KeyFlag 6 first drops a half-made selection (FormTime 1) and only exits on the
				// next press.
				if (GameForm.FormTime == 0) {
					GameForm.ModeForm = 0;
				} else {
					GameForm.FormTime = 0;
				}
			}
			if (GameForm.KeyFlag == 7) {
				if (1 - GameForm.StatusX + GameForm.StatusY * 2 < GameForm.ListMax) {
					// The first confirm records DeskMoto and sets FormTime 1. The second records
					// DeskSaki and swaps the occupants.
					if (GameForm.FormTime == 0) {
						GameForm.DeskMoto = 1 - GameForm.StatusX + GameForm.StatusY * 2;
						GameForm.FormTime = 1;
						GameForm.FormTime2 = 0;
					} else if (GameForm.FormTime == 1) {
						GameForm.DeskSaki = 1 - GameForm.StatusX + GameForm.StatusY * 2;
						if (GameForm.DeskMoto != GameForm.DeskSaki) {
							// DeskSyain is indexed by the slot numbers in List. Each occupant of 0
							// or more then gets its SyainMyDesk updated, so an empty desk
							// (negative value) can take part in the swap.
							int tmp = GameForm.DeskSyain[GameForm.List[GameForm.DeskMoto]];
							GameForm.DeskSyain[GameForm.List[GameForm.DeskMoto]] = GameForm.DeskSyain[GameForm.List[GameForm.DeskSaki]];
							GameForm.DeskSyain[GameForm.List[GameForm.DeskSaki]] = tmp;
							if (GameForm.DeskSyain[GameForm.List[GameForm.DeskMoto]] >= 0) {
								GameForm.SyainMyDesk[GameForm.DeskSyain[GameForm.List[GameForm.DeskMoto]]] = GameForm.List[GameForm.DeskMoto];
							}
							if (GameForm.DeskSyain[GameForm.List[GameForm.DeskSaki]] >= 0) {
								GameForm.SyainMyDesk[GameForm.DeskSyain[GameForm.List[GameForm.DeskSaki]]] = GameForm.List[GameForm.DeskSaki];
							}
						}
						GameForm.FormTime = 0;
						GameForm.FormTime2 = 10;
					}
				}
			}
			return;
		}
		
		// Result pages hold six lines. KeyFlag 2 or 7 goes forward, KeyFlag 4 goes back.
		if (GameForm.ModeForm == 35) {	/* Result */
			if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 7) {
				GameForm.KaiwaPage++;
				if (GameForm.KaiwaPage > (GameForm.KaiwaMax - 1) / 6) {
					GameForm.KaiwaPage = 0;
					// Stepping past the last page with KeyFlag 7 turns the key into 6, so the
					// closing code below runs in the same call.
					if (GameForm.KeyFlag == 7) {
						GameForm.KeyFlag = 6;
					}
				}
			}
			if (GameForm.KeyFlag == 4) {
				GameForm.KaiwaPage--;
				if (GameForm.KaiwaPage < 0) GameForm.KaiwaPage = (GameForm.KaiwaMax - 1) / 6;
			}
			if (GameForm.KeyFlag == 6) {
				// The main screen is shown again only when no follow-up news is queued. In both
				// cases the news state and page are reset.
				if (GameForm.NewsNextMode > 0) {
				} else {
					GameForm.ModeForm = 0;
				}
				GameForm.NewsMode = 0;
				GameForm.NewsNextMode = 0;
				GameForm.KaiwaPage = 0;
				GameForm.KeyTime = -999;
				int flag = 0;
				int hensa = 0;
				// Sums the population changes. Any non-zero cell opens an event whose text and
				// sound depend on the sign of the total and on HenkaMode, and HenkaMode is then
				// set back to 0.
				for (int j = 0; j < 10; j++) {
					if (GameForm.ZinkoHenka[j % 5][j / 5] != 0) {
						hensa += GameForm.ZinkoHenka[j % 5][j / 5];
						flag = 1;
					}
				}
				if (flag == 1) {
					if (GameForm.HenkaMode == 0) {
						if (hensa < 0) {
							apdat_.frmGame_.SoundPlay(1, 2);
							GameForm.EventGraphic = 1;
							apdat_.frmGame_.AddKaiwa(bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1844], GameForm.KaishaName),0 ,0,14,3);
						} else {
							apdat_.frmGame_.SoundPlay(1, 1);
							GameForm.EventGraphic = 0;
							apdat_.frmGame_.AddKaiwa(bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1845], GameForm.KaishaName),0 ,0,14,3);
						}
					} else if (GameForm.HenkaMode == 1) {
						if (hensa < 0) {
							apdat_.frmGame_.SoundPlay(1, 2);
							GameForm.EventGraphic = 1;
							apdat_.frmGame_.AddKaiwa(bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2284], GameForm.KaishaName),0 ,0,14,3);
						} else {
							apdat_.frmGame_.SoundPlay(1, 1);
							GameForm.EventGraphic = 0;
							apdat_.frmGame_.AddKaiwa(bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2285], GameForm.KaishaName),0 ,0,14,3);
						}
					}
					GameForm.HenkaMode = 0;
					apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
					GameForm.EventModoriForm = 0;
					GameForm.ModeForm = 25;
				}
			}
			return;
		}

		// Closes to the main screen once FormUnload is 1.
		if (GameForm.ModeForm == 37) {	/* NPC売上 */
			if (GameForm.KeyFlag == 7) {
				if (GameForm.FormUnload == 1) {
					GameForm.FormUnload = 0;
					GameForm.ModeForm = 0;
				}
			}
			return;
		}

		// Item screen. Page 0 uses owned items, page 1 is the shop opened by action 13. StatusX
		// steps through List.
		if (GameForm.ModeForm == 40) {	/* GaichuSyoukai */
			if (GameForm.KeyFlag == 2) {
				GameForm.StatusX++;
				if (GameForm.StatusX > GameForm.ListMax - 1) GameForm.StatusX = 0;
			}
			if (GameForm.KeyFlag == 4) {
				GameForm.StatusX--;
				if (GameForm.StatusX < 0) GameForm.StatusX = GameForm.ListMax - 1;
			}
			if (GameForm.KeyFlag == 6) {
				if (GameForm.FormPageNow == 0) {
					GameForm.ModeForm = 0;
				} else {
					// Leaving the shop queues text 1846 and calls CommonCode(3) instead of
					// switching screens.
					apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1846],0 ,1 ,14 ,4 ,GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
					apdat_.frmGame_.CommonCode(3);
				}
			}
			if (GameForm.KeyFlag == 7) {
				GameForm.ItemIndex = GameForm.List[GameForm.StatusX];
				if (GameForm.FormPageNow == 0) {
					int idouFlag = 0;
					// An item with ItemDevMode 1 needs a running project; without one, text 2177
					// is queued.
					if (GameForm.KikakuSigotoNow > 0) {
						idouFlag ++;
					}
					if (GameForm.ItemDevMode[GameForm.ItemIndex] == 1 && idouFlag == 0) {
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[2177], 40);
					} else {
						// Kinds 0 to 5 and 7 need a target employee. The checks below can refuse
						// them first.
						if (GameForm.ItemPoint[GameForm.ItemIndex] >= 0 && GameForm.ItemPoint[GameForm.ItemIndex] <= 5 || GameForm.ItemPoint[GameForm.ItemIndex] == 7) {
							int err = 0;
							// err 1 means KaishaData is below CallItemData; kind 7 skips this
							// check. err 2 is set after it, so when both apply, err 2 wins.
							if (GameForm.ItemPoint[GameForm.ItemIndex] <= 5 && GameForm.KaishaData < apdat_.frmGame_.CallItemData(GameForm.ItemIndex)) err = 1;
							if (GameForm.KikakuMode == 5) {
								// For order or hardware projects, err 2 refuses kinds 0 to 3 once
								// their parameter has reached the target, and refuses kind 4
								// always.
								if (GameForm.ItemPoint[GameForm.ItemIndex] <= 3 && GameForm.KikakuPara[GameForm.ItemPoint[GameForm.ItemIndex]] >= GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ItemPoint[GameForm.ItemIndex]]) err = 2;
								if (GameForm.ItemPoint[GameForm.ItemIndex] == 4) err = 2;
							} else if (GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8) {
								if (GameForm.ItemPoint[GameForm.ItemIndex] <= 3 && GameForm.KikakuPara[GameForm.ItemPoint[GameForm.ItemIndex]] >= GameForm.KikakuNewHardPara[GameForm.ItemPoint[GameForm.ItemIndex]]) err = 2;
								if (GameForm.ItemPoint[GameForm.ItemIndex] == 4) err = 2;
							}
							if (err == 1) {
								apdat_.frmGame_.AddKaiwa(GameForm.TextFile[2175],  GameForm.ModeForm);
							} else if (err == 2) {
								apdat_.frmGame_.AddKaiwa(GameForm.TextFile[2176], GameForm.ModeForm);
							} else {
								// KoyoList is rebuilt from the occupied slots, and the cursor is
								// saved in the index-40 slots for page 3 of screen 19 to restore.
								GameForm.KoyoListMax = 0;
								for (int j = 1; j < GameForm.KaishaZisyaMax; j++) {
									if (GameForm.ZisyaSyain[j] >= 0) {
										GameForm.KoyoList[GameForm.KoyoListMax] = GameForm.ZisyaSyain[j];
										GameForm.KoyoListMax++;
									}
								}
								GameForm.FormStatusX[40] = GameForm.StatusX;
								GameForm.FormPageY[40] = GameForm.FormY;
								GameForm.FormX = 0;
								GameForm.FormY = 0;
								GameForm.StatusX = 0;
								GameForm.StatusY = 0;
								GameForm.FormPageNow = 3;
								GameForm.ModeForm = 19;
							}
						} else {
							// Kinds 6 and up (other than 7) act at once: the use is counted and a
							// consumable is reduced.
							GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]]++;
							if (GameForm.ItemHeruka[GameForm.ItemIndex] == 1) {
								GameForm.ItemHave[GameForm.ItemIndex]--;
							}
							string tmpString = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1509], GameForm.ItemName[GameForm.ItemIndex]);
							if (GameForm.ItemPoint[GameForm.ItemIndex] == 5) {
							} else if (GameForm.ItemPoint[GameForm.ItemIndex] == 6) {
								// Kind 6 sets every employee's HumanTairyoku to their SyainTaikyu
								// and queues action 14.
								for (int j = 0; j < GameForm.KaishaZisyaMax; j++) {
									if (GameForm.ZisyaSyain[j] >= 0) {
										GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.ZisyaSyain[j]]] = GameForm.SyainTaikyu[GameForm.ZisyaSyain[j]];
									}
								}
								GameForm.KaiwaNextAction = 14;
							}
							apdat_.frmGame_.AddKaiwa(tmpString, 0);
						}
					}
				} else if (GameForm.FormPageNow == 1) {
					// A purchase needs Shikin for CallItemHiyou and fewer than 99 owned.
					if (GameForm.Shikin < apdat_.frmGame_.CallItemHiyou(GameForm.ItemIndex)) {
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 52;
					} else if (GameForm.ItemHave[GameForm.ItemIndex] >= 99) {
						apdat_.frmGame_.AddKaiwa(bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2174], GameForm.ItemName[GameForm.ItemIndex]), GameForm.ModeForm ,1 ,14 ,4 ,GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
					} else {
						apdat_.frmGame_.Calcu( - apdat_.frmGame_.CallItemHiyou(GameForm.ItemIndex), 3);
						// Each purchase lowers ItemKounyuMax. Action 13 then reopens the shop, or
						// closes it once the count reaches 0.
						GameForm.ItemKounyuMax--;
						GameForm.ItemHave[GameForm.ItemIndex]++;
						apdat_.frmGame_.AddKaiwa(bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2173], GameForm.ItemName[GameForm.ItemIndex]),0 ,1 ,14 ,4 ,GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex],GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
						GameForm.KaiwaNextAction = 13;
					}
				}
			}
			return;
		}
		
		// Policy list with rows 0..4 and columns of six. It returns to screen 13 row 3 or screen
		// 45 row 2, depending on ModeFormBack.
		if (GameForm.ModeForm == 41) {	/* Housin */
			if (GameForm.KeyFlag == 1) {
				GameForm.StatusY--;
				if (GameForm.StatusY < 0) GameForm.StatusY = 4;
			}
			if (GameForm.KeyFlag == 3) {
				GameForm.StatusY++;
				if (GameForm.StatusY > 4) GameForm.StatusY = 0;
			}
			if (GameForm.KeyFlag == 2) {
				GameForm.FormX++;
				if (GameForm.FormX > (GameForm.ListMax - 1) / 6) GameForm.FormX = 0;
			}
			if (GameForm.KeyFlag == 4) {
				GameForm.FormX--;
				if (GameForm.FormX < 0) GameForm.FormX = (GameForm.ListMax - 1) / 6;
			}
			if (GameForm.KeyFlag == 6) {
				if (GameForm.ModeFormBack == 13) {
					GameForm.StatusY = 3;
					GameForm.ModeForm = 13;
				} else {
					GameForm.StatusY = 2;
					GameForm.ModeForm = 45;
				}
			}
			if (GameForm.KeyFlag == 7) {
				// The bound check keeps confirms on existing items. Only a confirm writes
				// KikakuHousin.
				if (GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax) {
					GameForm.KikakuHousin = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
					if (GameForm.ModeFormBack == 13) {
						GameForm.StatusY = 3;
						GameForm.ModeForm = 13;
					} else {
						GameForm.StatusY = 2;
						GameForm.ModeForm = 45;
					}
				}
			}			
			return;
		}
		
		// Order detail screen. StatusX steps through List, and KeyFlag 6 returns to screen 28.
		if (GameForm.ModeForm == 42) {	/* Select */
			if (GameForm.KeyFlag == 2) {
				GameForm.StatusX++;
				if (GameForm.StatusX > GameForm.ListMax - 1) GameForm.StatusX = 0;
			}
			if (GameForm.KeyFlag == 4) {
				GameForm.StatusX--;
				if (GameForm.StatusX < 0) GameForm.StatusX = GameForm.ListMax - 1;
			}
			if (GameForm.KeyFlag == 6) {
				GameForm.ModeForm = 28;
			}
			if (GameForm.KeyFlag == 7) {
				if (GameForm.KikakuSigotoNow > 0) {
					apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1431],0);
				} else {
					// Taking an order sets its ZyuchuEnabled to 2, starts a project in KikakuMode
					// 5 with cleared parameters and item counts, and fixes KikakuSigotoMax at
					// 5000.
					GameForm.ZyuchuIndex = GameForm.List[GameForm.StatusX];
					GameForm.ZyuchuEnabled[GameForm.ZyuchuIndex] = 2;
					GameForm.KikakuSigotoNow = 1;
					GameForm.KikakuSeries = -1;
					GameForm.KikakuMode = 5;
					GameForm.KikakuStopTime = 0;
					GameForm.KikakuZyuchu = GameForm.ZyuchuIndex;
					for (int j = 0; j < GameForm.KikakuPara.Length; j++) {
						GameForm.KikakuPara[j] = 0;
					}
					GameForm.KikakuSigotoMax = 1000 * 5;
					for (int j = 0; j < GameForm.KikakuItemTimeP.Length; j++) {
						GameForm.KikakuItemTimeP[j] = 0;
					}
					GameForm.KikakuStartDay = GameForm.TimeDay;
					GameForm.KikakuProject = GameForm.KaishaProjectMax;
					GameForm.InfoIndex = 1;
					// The order's name and deadline are joined with a tab and filled into text
					// 2171.
					string args = GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.ZyuchuIndex]] + "\t" + GameForm.ZyuchuSimekiri[GameForm.ZyuchuIndex];
					apdat_.frmGame_.AddKaiwa(bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2171],args),0);
				}
			}
			return;
		}
		// Screen 43 is worked in steps by FormPageNow: 0 accept or decline, 1 choose data and
		// roll, 2 item result, 3 stage assignment result, 4 apply.
		if (GameForm.ModeForm == 43) {	/* GaichuKekka： プラットフォーム開発決測 */
			if (GameForm.FormPageNow == 0) {
				if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
					GameForm.StatusX++;
					GameForm.StatusX %= 2;
				}
				if (GameForm.KeyFlag == 7) {
					if (GameForm.StatusX == 0) {
						// Accepting needs some KaishaData and Shikin of at least ChosenHiyou.
						if (GameForm.KaishaData == 0) {
							apdat_.frmGame_.AddKaiwa(GameForm.TextFile[2169],43);
						} else if (GameForm.Shikin < GameForm.ChosenHiyou) {
							apdat_.frmGame_.AddKaiwa(GameForm.TextFile[2170],43);
						} else {
							// Data to spend starts at 20, or at KaishaData if that is smaller.
							// CommonCode(11) is called after every change to ChosenData.
							GameForm.ChosenData = 20;
							if (GameForm.ChosenData > GameForm.KaishaData) GameForm.ChosenData = GameForm.KaishaData;
							apdat_.frmGame_.CommonCode(11);
							GameForm.StatusX = 1;
							GameForm.FormPageNow = 1;
						}
					} else {
						apdat_.frmGame_.CallFuki(GameForm.SyainHuman[GameForm.SyainIndex], 23, 40, 0, 1);
						GameForm.ModeForm = 0;
						GameForm.InfoLock = 0;
					}
				}
			} else if (GameForm.FormPageNow == 1) {
				// KeyFlag 1 or 2 raises ChosenData up to KaishaData, and 3 or 4 lowers it down to
				// 1.
				if (GameForm.KeyFlag == 1 || GameForm.KeyFlag == 2) {
					GameForm.ChosenData++;
					if (GameForm.ChosenData > GameForm.KaishaData) GameForm.ChosenData = GameForm.KaishaData;
					apdat_.frmGame_.CommonCode(11);
				} else if (GameForm.KeyFlag == 3 || GameForm.KeyFlag == 4) {
					GameForm.ChosenData--;
					if (GameForm.ChosenData < 1) GameForm.ChosenData = 1;
					apdat_.frmGame_.CommonCode(11);
				} else if (GameForm.KeyFlag == 6) {
					GameForm.StatusX = 0;
					GameForm.FormPageNow = 0;
				}
				if (GameForm.KeyFlag == 7) {
					if (GameForm.FormTime == 0) {
						// The first confirm charges ChosenHiyou and the data, then rolls the
						// result. ChosenSuccessPer itself moves by -5 + Rndm(11) each time, so the
						// drift builds up across attempts.
						apdat_.frmGame_.Calcu( - GameForm.ChosenHiyou, 0);
						GameForm.KaishaData -= GameForm.ChosenData;
						for (int j = 0; j < 5; j++) {
							GameForm.GaichuParaPlus[j] = 0;
						}
						GameForm.ChosenSuccessPer += -5 + apdat_.frmGame_.Rndm(5 * 2 + 1);
						if (apdat_.frmGame_.Rndm(100) < GameForm.ChosenSuccessPer) {
							GameForm.ChosenSuccessOK = 1;
						} else {
							GameForm.ChosenSuccessOK = 0;
						}
						// The employee's stats are weighted by ChosenMode: 66/33 or 33/66 of stats
						// 0 and 1 for modes 0 and 1, 80/20 of stats 2 and 0 for mode 2, and 80/20
						// of stats 3 and 1 for mode 3.
						int syainPara = 0;
						if (GameForm.ChosenMode == 0) {
							syainPara = apdat_.frmGame_.ParaData(GameForm.SyainIndex, 0) * 66 / 100 + apdat_.frmGame_.ParaData(GameForm.SyainIndex, 1) * 33 / 100;
						} else if (GameForm.ChosenMode == 1) {
							syainPara = apdat_.frmGame_.ParaData(GameForm.SyainIndex, 0) * 33 / 100 + apdat_.frmGame_.ParaData(GameForm.SyainIndex, 1) * 66 / 100;
						} else if (GameForm.ChosenMode == 2) {
							syainPara = apdat_.frmGame_.ParaData(GameForm.SyainIndex, 2) * 80 / 100 + apdat_.frmGame_.ParaData(GameForm.SyainIndex, 0) * 20 / 100;
						} else if (GameForm.ChosenMode == 3) {
							syainPara = apdat_.frmGame_.ParaData(GameForm.SyainIndex, 3) * 80 / 100 + apdat_.frmGame_.ParaData(GameForm.SyainIndex, 1) * 20 / 100;
						}
						// Points = min(20, stat / 5) + parameter / 10 + min(20, data / 2) +
						// jitter. Example: stat 60, parameter 150 and data 20 with no jitter give
						// 12 + 15 + 10 = 37.
						GameForm.ChosenPoint = 0;
						if (syainPara >= 100) {
							GameForm.ChosenPoint += 20;
						} else {
							GameForm.ChosenPoint += syainPara / 5;
						}
						GameForm.ChosenPoint += GameForm.KikakuPara[GameForm.ChosenMode] / 10;
						if (GameForm.ChosenData >= 40) {
							GameForm.ChosenPoint += 20;
						} else {
							GameForm.ChosenPoint += GameForm.ChosenData / 2;
						}
						GameForm.ChosenPoint += -5 + apdat_.frmGame_.Rndm(5 * 2 + 1);
						// Rndm(5) returning 0 scales the points by 130/100, so 37 becomes 48.
						if (apdat_.frmGame_.Rndm(5) == 0) {
							GameForm.ChosenPoint = GameForm.ChosenPoint * 130 / 100;
						}
						// Points below 12 are replaced by 11 + Rndm(6), and a failure caps large
						// results at 18 + Rndm(5).
						if (GameForm.ChosenPoint < 12) {
							GameForm.ChosenPoint = 6 * 2 - 1 + apdat_.frmGame_.Rndm(6);
						}
						if (GameForm.ChosenSuccessOK == 0 && GameForm.ChosenPoint >= 18) {
							GameForm.ChosenPoint = 18 + apdat_.frmGame_.Rndm(5);
						}
						// On success, the points are capped at the order or hardware target. On
						// failure they are capped at the current value, because event mode 7
						// subtracts them later.
						if (GameForm.KikakuMode == 5) {
							if (GameForm.ChosenSuccessOK == 1) {
								if (GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ChosenMode]) {
									GameForm.ChosenPoint = GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ChosenMode] - GameForm.KikakuPara[GameForm.ChosenMode];
								}
							} else {
								if (GameForm.KikakuPara[GameForm.ChosenMode] - GameForm.ChosenPoint < 0) {
									GameForm.ChosenPoint = GameForm.KikakuPara[GameForm.ChosenMode];
								}
							}
						} else if (GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8) {
							if (GameForm.ChosenSuccessOK == 1) {
								if (GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > GameForm.KikakuNewHardPara[GameForm.ChosenMode]) {
									GameForm.ChosenPoint = GameForm.KikakuNewHardPara[GameForm.ChosenMode] - GameForm.KikakuPara[GameForm.ChosenMode];
								}
							} else {
								if (GameForm.KikakuPara[GameForm.ChosenMode] - GameForm.ChosenPoint < 0) {
									GameForm.ChosenPoint = GameForm.KikakuPara[GameForm.ChosenMode];
								}
							}
						} else {
							if (GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > 999) {
								GameForm.ChosenPoint = 999 - GameForm.KikakuPara[GameForm.ChosenMode];
							}
						}
						GameForm.FormTime = 1;
						GameForm.ModeFormZenkai = -1;
					} else if (GameForm.FormUnload == 1) {
						GameForm.FormUnload = 0;
						GameForm.FormTime = 0;
						GameForm.FormPageNow = 4;
						GameForm.KikakuUpPara = GameForm.ChosenMode;
						if (GameForm.ChosenSuccessOK == 0) {
							GameForm.KikakuUpPara = 4;
						} else {
							apdat_.frmGame_.CallFuki(GameForm.SyainHuman[GameForm.SyainIndex], 21, 40, 0, 1);
						}
						GameForm.KikakuUpTime = GameForm.ChosenPoint;
						GameForm.KikakuUpRizumu = 4;
						if (GameForm.ChosenSuccessOK == 1) {
							GameForm.GaichuColorRed = 0;
							GameForm.GaichuFuki = 40;
							string args = GameForm.ParaName[GameForm.ChosenMode] + "\t" + GameForm.ChosenPoint;
							GameForm.GaichuComment = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[68],args);
						} else {
							// Failures in KikakuMode 5, 7 or 8 go straight to event screen 25 with
							// action mode 7, so page 4 is reached only for success or for other
							// modes.
							if (GameForm.KikakuMode == 5) {
								string tmpString = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2168],GameForm.ParaName[GameForm.ChosenMode]);
								if (GameForm.ChosenPoint > 0) {
									string args = GameForm.ParaName[GameForm.ChosenMode] + "\t" + GameForm.ChosenPoint;
									GameForm.GaichuComment = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[69],args);
								}
								apdat_.frmGame_.AddKaiwa(tmpString,0 ,0 ,16 ,3);
								GameForm.EventGraphic = 1 - GameForm.ChosenSuccessOK;
								apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
								GameForm.EventModoriForm = 0;
								GameForm.ModeForm = 25;
								GameForm.EventActionMode = 7;
							} else if (GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8) {
								string tmpString = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2167],GameForm.ParaName[GameForm.ChosenMode]);
								if (GameForm.ChosenPoint > 0) {
									string args = GameForm.ParaName[GameForm.ChosenMode] + "\t" + GameForm.ChosenPoint;
									GameForm.GaichuComment = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[69],args);
								}
								apdat_.frmGame_.AddKaiwa(tmpString,0 ,0 ,16 ,3);
								GameForm.EventGraphic = 1 - GameForm.ChosenSuccessOK;
								apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
								GameForm.EventModoriForm = 0;
								GameForm.ModeForm = 25;
								GameForm.EventActionMode = 7;
							}else {
								// Any other failure shows red with a comment on the points.
								GameForm.GaichuColorRed = 1;
								GameForm.GaichuFuki = 43;
								GameForm.GaichuComment = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[70],java.lang.JString.ValueOf(GameForm.ChosenPoint));
							}
						}
					}
				}
			} else if (GameForm.FormPageNow ==2) {
				// Page 2 shows the item result once FormUnload is 1. Kinds 0 to 3 move to page 4
				// to apply; kinds 4 and 5 open an event.
				if (GameForm.KeyFlag == 7 && GameForm.FormUnload == 1) {
					GameForm.FormUnload = 0;
					string tmpString = null;
					if (GameForm.ItemPoint[GameForm.ItemIndex] <= 4) {
						if (GameForm.ItemPoint[GameForm.ItemIndex] <= 3) {
							tmpString = null;
							GameForm.FormTime = 0;
							GameForm.FormPageNow = 4;
							GameForm.KikakuUpPara = GameForm.ChosenMode;
							GameForm.KikakuUpTime = GameForm.ChosenPoint;
							GameForm.KikakuUpRizumu = 4;
							GameForm.GaichuColorRed = 0;
							if (GameForm.KikakuUpTime == 0) {
								GameForm.GaichuFuki = 43;
								GameForm.GaichuComment = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2166],GameForm.ParaName[GameForm.ChosenMode]);
							} else {
								GameForm.GaichuFuki = 40;
								string args = GameForm.ParaName[GameForm.ChosenMode] + "\t" + GameForm.ChosenPoint;
								GameForm.GaichuComment = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[68],args);
							}
						} else {
							// Kind 4 with a reduction of 0 shows text 2165. Otherwise event mode 8
							// will subtract the reduction.
							if (GameForm.ChosenPoint == 0) {
								apdat_.frmGame_.SoundPlay(1, 2);
								GameForm.EventGraphic = 1;
								tmpString = GameForm.TextFile[2165];
							} else {
								apdat_.frmGame_.SoundPlay(1, 1);
								GameForm.EventGraphic = 0;
								// tmpString is null here. C# string concatenation treats null as
								// empty, so the result is just the replaced text.
								tmpString += bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2164],java.lang.JString.ValueOf(GameForm.ChosenPoint));
								GameForm.EventActionMode = 8;
							}
						}
					} else {
						// Kind 5 reports how many marks were placed.
						tmpString = "";
						if (GameForm.ChosenPoint == 0) {
							apdat_.frmGame_.SoundPlay(1, 2);
							GameForm.EventGraphic = 1;
							tmpString += GameForm.TextFile[2161];
						} else {
							apdat_.frmGame_.SoundPlay(1, 1);
							GameForm.EventGraphic = 2;
							GameForm.EventHyouzyou = 1;
							tmpString += bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2162],java.lang.JString.ValueOf(GameForm.ChosenPoint));
						}
					}
					// tmpString stays null for kinds 0 to 3, so no event is opened for them.
					if (tmpString != null) {
						apdat_.frmGame_.AddKaiwa(tmpString,0 ,0 ,15 ,3);
						apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
						GameForm.EventModoriForm = 0;
						GameForm.ModeForm = 25;
					}
				}
			} else if (GameForm.FormPageNow == 3) {
				if (GameForm.KeyFlag == 7) {
					if (GameForm.FormUnload == 1) {
						GameForm.FormUnload = 0;
						GameForm.GaichuUpEnd = 0;
						// Employees of a non-zero SyainSyurui add GaichuKitai and GaichuTimeido,
						// both indexed by their SyainKyuryo, to KikakuPara 5 and 6, each capped at
						// 100.
						if (GameForm.SyainSyurui[GameForm.SyainIndex] != 0) {
							GameForm.KikakuPara[5] += GameForm.GaichuKitai[GameForm.SyainKyuryo[GameForm.SyainIndex]];
							GameForm.KikakuPara[6] += GameForm.GaichuTimeido[GameForm.SyainKyuryo[GameForm.SyainIndex]];
							if (GameForm.KikakuPara[5] > 100) GameForm.KikakuPara[5] = 100;
							if (GameForm.KikakuPara[6] > 100) GameForm.KikakuPara[6] = 100;
						}
						// CommonCode(12) runs for stage 0 only, and before the GaichuParaPlus
						// values are added below. Other stages return to the main screen.
						if (GameForm.FormX == 0) {
							apdat_.frmGame_.CommonCode(12);
						} else {
							GameForm.ModeForm = 0;
						}
						for (int j = 0; j < 5; j++) {
							GameForm.KikakuPara[j] += GameForm.GaichuParaPlus[j];
						}
						GameForm.InfoLock = 0;
					}
				}
			} else if (GameForm.FormPageNow == 4) {
				if (GameForm.KeyFlag == 7 && GameForm.FormUnload == 1) {
					GameForm.FormUnload = 0;
					GameForm.GaichuUpEnd = 0;
					// GaichuSyurui 0 is the data path that led here from page 1, and 1 is the item
					// path.
					if (GameForm.GaichuSyurui == 0) {
						string tmpStr;
						if (GameForm.ChosenSuccessOK == 1) {
							if (GameForm.ChosenMode >= 0 && GameForm.ChosenMode <= 3) {
								GameForm.KikakuPara[GameForm.ChosenMode] += GameForm.ChosenPoint;
							}
							tmpStr = GameForm.TextFile[2158];
							// On success the parameter rises. Outside order and hardware projects,
							// KikakuPara[5] also gains 20, capped at 100.
							if (GameForm.KikakuMode == 5 || GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8) {
								tmpStr += GameForm.TextFile[2159];
							} else {
								GameForm.KikakuPara[5] += 20;
								if (GameForm.KikakuPara[5] > 100) GameForm.KikakuPara[5] = 100;
								tmpStr += GameForm.TextFile[2160];
							}
						} else {
							// On failure the points go to KikakuPara[4] instead. In KikakuMode 0,
							// KikakuPara[5] also loses 15, floored at 0.
							if (GameForm.ChosenMode >= 0 && GameForm.ChosenMode <= 3) {
								GameForm.KikakuPara[4] += GameForm.ChosenPoint;
								if (GameForm.KikakuMode == 0) {
									GameForm.KikakuPara[5] -= 15;
									if (GameForm.KikakuPara[5] < 0) GameForm.KikakuPara[5] = 0;
								}
								
							}
							tmpStr = GameForm.TextFile[2155 + apdat_.frmGame_.Rndm(3)];
						}
						apdat_.frmGame_.AddKaiwa(tmpStr,0 ,1 ,14 ,4 ,GameForm.SyainName[GameForm.SyainIndex],GameForm.SyainFaceG[GameForm.SyainIndex],GameForm.SyainBodyG[GameForm.SyainIndex]);
					} else {
						// An item adds its points directly and returns to the main screen.
						GameForm.KikakuPara[GameForm.ChosenMode] += GameForm.ChosenPoint;
						GameForm.ModeForm = 0;
					}
					GameForm.InfoLock = 0;
				}
			}
			return;
		}
		
		// Rows 0..4. Row 0 only queues a text line. Rows 1 to 4 cost DexHiyou and set DexIndex,
		// which action 15 uses when scoring the award.
		if (GameForm.ModeForm == 44) {	/* DataBuy */
			if (GameForm.KeyFlag == 1) {
				GameForm.StatusY--;
				if (GameForm.StatusY < 0) GameForm.StatusY = 4;
			}
			if (GameForm.KeyFlag == 3) {
				GameForm.StatusY++;
				if (GameForm.StatusY > 4) GameForm.StatusY = 0;
			}
			if (GameForm.KeyFlag == 7) {
				if (GameForm.StatusY > 0 && GameForm.Shikin < GameForm.DexHiyou[GameForm.StatusY]) {
					GameForm.ModeFormBack = GameForm.ModeForm;
					GameForm.ModeForm = 15;
					GameForm.ModeCaption = 52;
				} else if (GameForm.StatusY == 0) {
					apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1370],0);
				} else {
					GameForm.DexIndex = GameForm.StatusY;
					// Rows 1 to 3 set NewsTalk[60] if it is 0. Row 4 sets NewsTalk[61] only once
					// NewsTalk[60] has reached 2.
					if (GameForm.DexIndex < 4) {
						if (GameForm.NewsTalk[60] == 0) {
							GameForm.NewsTalk[60] = 1;
						}
					} else {
						if (GameForm.NewsTalk[61] == 0 && GameForm.NewsTalk[60] == 2) {
							GameForm.NewsTalk[61] = 1;
						}
					}
					apdat_.frmGame_.Calcu( - GameForm.DexHiyou[GameForm.DexIndex], 4);
					string tmpString;
					tmpString = GameForm.TextFile[1371];
					// The text is built from 1371 and 1372 + DexIndex. Row 4 adds guest text 1820
					// with the company name, and action 15 runs the award when it closes.
					tmpString += GameForm.TextFile[1372 + GameForm.DexIndex];
					if (GameForm.DexIndex == 4) {
						GameForm.DexGuest = 0;
						tmpString += bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1820 + GameForm.DexGuest],GameForm.KaishaName);
					}
					apdat_.frmGame_.AddKaiwa(tmpString,0);
					GameForm.KaiwaNextAction = 15;
				}
			}
			return;
		}
		
		// Seminar screen. Page 0 picks a course from columns of six; KeyFlag 6 returns to page 4
		// of screen 19 at the saved cursor.
		if (GameForm.ModeForm == 47) {	/* Seminar */
			if (GameForm.FormPageNow == 0) {
				if (GameForm.KeyFlag == 1) {
					GameForm.StatusY--;
					if (GameForm.StatusY < 0) GameForm.StatusY = 5;
				}
				if (GameForm.KeyFlag == 3) {
					GameForm.StatusY++;
					if (GameForm.StatusY > 5) GameForm.StatusY = 0;
				}
				if (GameForm.KeyFlag == 2) {
					GameForm.FormX++;
					if (GameForm.FormX > (GameForm.ListMax - 1) / 6) GameForm.FormX = 0;
				}
				if (GameForm.KeyFlag == 4) {
					GameForm.FormX--;
					if (GameForm.FormX < 0) GameForm.FormX = (GameForm.ListMax - 1) / 6;
				}
				if (GameForm.KeyFlag == 6) {
					GameForm.StatusX = GameForm.FormStatusX[19];
					GameForm.StatusY = GameForm.FormStatusY[19];
					GameForm.FormY = GameForm.FormPageY[19];
					GameForm.FormPageNow = 4;
					GameForm.ModeForm = 19;
				}
				if (GameForm.KeyFlag == 7 && GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax) {
					GameForm.EduIndex = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
					if (GameForm.Shikin < GameForm.EduHiyou[GameForm.EduIndex]) {
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 52;
					} else if (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] <= 20) {
						apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1440], GameForm.ModeForm ,1 ,14 ,4 ,GameForm.SyainName[GameForm.SyainIndex],GameForm.SyainFaceG[GameForm.SyainIndex],GameForm.SyainBodyG[GameForm.SyainIndex]);
					} else {
						GameForm.EduNewNaiyo = "";
						// Contents still at NaiyoEnabled 0 are unlocked to 1 when their NaiyoPara
						// row matches the course's EduPoint and the employee's job, and requires
						// no higher job level than the employee has.
						for (int j = 0; j < GameForm.NaiyoMax; j++) {
							if (GameForm.NaiyoEnabled[j] == 0 && GameForm.NaiyoPara[j][0] >= 0 && GameForm.EduPoint[GameForm.EduIndex] == GameForm.NaiyoPara[j][0] && GameForm.NaiyoPara[j][1] == GameForm.SyainJobType[GameForm.SyainIndex] && GameForm.NaiyoPara[j][2] <= GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]) {
								GameForm.NaiyoEnabled[j] = 1;
							}
						}
						// EduNewNaiyo is cleared before NaiyoOK and tested for empty afterwards.
						apdat_.frmGame_.NaiyoOK();
						GameForm.LevelSuperUp = 0;
						apdat_.frmGame_.Calcu( - GameForm.EduHiyou[GameForm.EduIndex], 6);
						GameForm.ModeFormZenkai = -1;
						
						
						int rnd = apdat_.frmGame_.Rndm(100);
						// EventCall[18] counts seminars. A boost can fire at random by
						// EduSuperRnd, or for certain when the count is exactly 3, but only while
						// SyainSuperMax is above 0 and the course is not kind 8 and unlocked
						// nothing.
						GameForm.EventCall[18] ++;
						if (GameForm.EduNewNaiyo.Equals("") && GameForm.EduPoint[GameForm.EduIndex] != 8) {
							if (apdat_.frmGame_.Rndm(GameForm.EduSuperRnd[GameForm.EduIndex]) == 0 || GameForm.EventCall[18] == 3) {
								if (GameForm.SyainSuperMax[GameForm.SyainIndex] > 0) {
									GameForm.SyainSuperMax[GameForm.SyainIndex]--;
									if (bririlin.common.cfg.Config.PRINT) apdat_.frmGame_.Print("残りスーパー " + GameForm.SyainSuperMax[GameForm.SyainIndex]);
									GameForm.LevelSuperUp = 1;
								}
							}
						}
						// For each of four stats: kind 8 gives -3 × EduPlus when rnd is 30 or less
						// (rnd is drawn once, so all four or none are hit); a normal course gives
						// EduPlus only while the stat is below EduPMax; a boost gives 3 × EduPlus
						// with no limit.
						for (int j = 0; j < 4; j++) {
							int hosei = 0;
							if (GameForm.EduPoint[GameForm.EduIndex] == 8) {
								if (rnd <= 30) {
									hosei = -GameForm.EduPlus[GameForm.EduIndex][j] * 3;
								}
							} else if (GameForm.LevelSuperUp == 0) {
								if (GameForm.SyainEduPara[GameForm.SyainIndex][j] < GameForm.EduPMax[GameForm.EduIndex][j]) {
									hosei = GameForm.EduPlus[GameForm.EduIndex][j];
								}
							} else {
								hosei = GameForm.EduPlus[GameForm.EduIndex][j] * 3;
							}
							// The change is capped so the stat does not pass 999.
							if (hosei + GameForm.SyainEduPara[GameForm.SyainIndex][j] > 999) {
								hosei = 999 - GameForm.SyainEduPara[GameForm.SyainIndex][j];
							}
							if (hosei + GameForm.SyainEduPara[GameForm.SyainIndex][j] < 0) {
							}
							// The shown gain is ParaData with the change minus ParaData without
							// it, so it is measured on the derived stat.
							GameForm.LevelUpData[j] = apdat_.frmGame_.ParaData(GameForm.SyainIndex, j, GameForm.SyainJobType[GameForm.SyainIndex], hosei) - apdat_.frmGame_.ParaData(GameForm.SyainIndex, j, GameForm.SyainJobType[GameForm.SyainIndex]);
						}
						GameForm.FormPageNow = 1;
						GameForm.FormTime = 0;
						GameForm.FormTime2 = 0;
					}
				}
			} else if (GameForm.FormPageNow == 1) {
				// Page 1 applies the gains once FormUnload is 1 and takes EduPlus[4] from
				// HumanTairyoku, floored at 0.
				if (GameForm.KeyFlag == 7 && GameForm.FormUnload == 1) {
					GameForm.FormUnload = 0;
					GameForm.FormPageNow = 0;
					for (int j = 0; j < 4; j++) {
						GameForm.SyainEduPara[GameForm.SyainIndex][j] += GameForm.LevelUpData[j];
					}
					GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] -= GameForm.EduPlus[GameForm.EduIndex][4];
					if (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] <= 0) GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] = 0;
				}
			}
			return;
		}
		
		// Applies and clears all ten population changes once FormUnload is 1, then returns to
		// ZinkoBackForm.
		if (GameForm.ModeForm == 49) {	/* Zinko */
			if (GameForm.KeyFlag == 7) {
				if (GameForm.FormUnload == 1) {
					GameForm.FormUnload = 0;
					for (int j = 0; j < 10; j++) {
						GameForm.GameZinko[j % 5][j / 5] += GameForm.ZinkoHenka[j % 5][j / 5];
						GameForm.ZinkoHenka[j % 5][j / 5] = 0;
					}
					if (GameForm.ZinkoBackForm == 16) {
						GameForm.FormPageNow = 7;
					}
					// FormX is restored from FormPageX[16] whatever the return screen; a return to
					// 16 also sets page 7.
					GameForm.FormX = GameForm.FormPageX[16];
					GameForm.ModeForm = GameForm.ZinkoBackForm;
				}
			}
			return;
		}
		
		// StatusX steps 0..4 and wraps. There is no exit here; KeyFlag 6 is handled at the top.
		if (GameForm.ModeForm == 50) {
			if (GameForm.KeyFlag == 2) {
				GameForm.StatusX++;
				if (GameForm.StatusX > 4) GameForm.StatusX = 0;
			}
			if (GameForm.KeyFlag == 4) {
				GameForm.StatusX--;
				if (GameForm.StatusX < 0) GameForm.StatusX = 4;
			}
			return;
		}
		
		// Rows 0..7 each hold a direction value from 0 to 10, paid for from HoukouPointNow. Row 8
		// starts the project.
		if (GameForm.ModeForm == 51) {/* 商品 方向性 */
			if (GameForm.KeyFlag == 1) {
				GameForm.StatusY--;
				if (GameForm.StatusY < 0) GameForm.StatusY = 8;
			}
			if (GameForm.KeyFlag == 3) {
				GameForm.StatusY++;
				if (GameForm.StatusY > 8) GameForm.StatusY = 0;
			}
			if (GameForm.KeyFlag == 5) {
				apdat_.frmGame_.AddKaiwa(GameForm.TextFile[1333], GameForm.ModeForm);
			}
			// Backing out adds KikakuHiyou back to Shikin and returns to the confirm row of screen
			// 13 or 45.
			if (GameForm.KeyFlag == 6) {
				GameForm.Shikin += GameForm.KikakuHiyou;
				if (GameForm.KikakuSeries == -1) {
					GameForm.StatusY = 4;
					GameForm.ModeForm = 13;
				} else {
					GameForm.StatusY = 3;
					GameForm.ModeForm = 45;
				}
			}
			if (GameForm.StatusY <= 7) {
				if (GameForm.KeyFlag == 2) {
					// A point moves only when the row is below 10 and points are left. Taking one
					// back returns it to HoukouPointNow, so the total stays equal to
					// HoukouPointMax.
					if (GameForm.HoukouPoint[GameForm.StatusY] < 10 && GameForm.HoukouPointNow > 0) {
						GameForm.HoukouPointNow--;
						GameForm.HoukouPoint[GameForm.StatusY]++;
					}
				}
				if (GameForm.KeyFlag == 4) {
					if (GameForm.HoukouPoint[GameForm.StatusY] > 0) {
						GameForm.HoukouPoint[GameForm.StatusY]--;
						GameForm.HoukouPointNow++;
					}
				}
			}
			// A confirm on rows 0 to 7 only jumps the cursor to row 8.
			if (GameForm.KeyFlag == 7) {
				if (GameForm.StatusY == 8) {
					GameForm.KikakuSigotoNow = 1;
					GameForm.KikakuMode = 0;
					GameForm.KikakuZyuchu = 0;
					GameForm.KikakuStopTime = 0;
					for (int j = 0; j < GameForm.KikakuPara.Length; j++) {
						GameForm.KikakuPara[j] = 0;
					}
					// The history rows are shifted down starting from the end, so each row is
					// copied before it is overwritten. Example: three rows copy row 1 into 2, then
					// 0 into 1, and row 0 is then zeroed for this project.
					for (int j = 0; j < GameForm.KikakuDevSyain.Length - 1; j++) {
						GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length - j - 1][0] = GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length - j - 2][0];
						GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length - j - 1][1] = GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length - j - 2][1];
						GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length - j - 1][2] = GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length - j - 2][2];
					}
					GameForm.KikakuDevSyain[0][0] = 0;
					GameForm.KikakuDevSyain[0][1] = 0;
					GameForm.KikakuDevSyain[0][2] = 0;
					for (int j = 0; j < GameForm.KikakuEventTime.Length; j++) {
						GameForm.KikakuEventTime[j] = 0;
					}
					// KikakuEventTime is cleared, except that entry 9 is set to -1.
					GameForm.KikakuEventTime[9] = -1;
					// Work = (hardware + genre + contents sigoto) × 100. Policy 1 scales it by
					// 75/100 and policy 2 by 115/100. Example: 10 + 20 + 15 gives 4500, and policy
					// 1 gives 3375.
					GameForm.KikakuSigotoMax = 0;
					GameForm.KikakuSigotoMax += GameForm.HardSigoto[GameForm.KikakuHard];
					GameForm.KikakuSigotoMax += GameForm.ZyanruSigoto[GameForm.KikakuZyanru];
					GameForm.KikakuSigotoMax += GameForm.NaiyoSigoto[GameForm.KikakuNaiyo];
					GameForm.KikakuSigotoMax *= 100;
					if (GameForm.KikakuHousin == 1) {
						GameForm.KikakuSigotoMax = GameForm.KikakuSigotoMax * (100 - 25) / 100;
					}
					if (GameForm.KikakuHousin == 2) {
						GameForm.KikakuSigotoMax = GameForm.KikakuSigotoMax * (100 + 15) / 100;
					}
					// Policy 4 marks KaishaZisyaMax / 2 random unmarked employees, picked the same
					// way as item kind 5.
					if (GameForm.KikakuHousin == 4) {
						for (int j = 0; j < GameForm.KaishaZisyaMax / 2; j++) {
							GameForm.ListMax = 0;
							for (int i = 1; i < GameForm.KaishaZisyaMax; i++) {
								if (GameForm.ZisyaSyain[i] > 0 && GameForm.ZisyaYoyakuHonou[i] == 0) {
									GameForm.List[GameForm.ListMax] = i;
									GameForm.ListMax++;
								}
							}
							if (GameForm.ListMax > 0) {
								GameForm.ZisyaYoyakuHonou[GameForm.List[apdat_.frmGame_.Rndm(GameForm.ListMax)]] = 1;
							}
						}
					}
					GameForm.KikakuStartDay = GameForm.TimeDay;
					GameForm.KikakuProject = GameForm.KaishaProjectMax;
					// HardDevelop counts the projects on this hardware.
					GameForm.HardDevelop[GameForm.KikakuHard]++;
					// A genre below level 10 is raised to 10. From 10 up, while level / 10 is 4 or
					// less, the HoukouPoint of each needed direction is added to ZyanruHaveHoukou,
					// capped at ZyanruHoukouLevel[level / 10]. Contents follow the same rule.
					if (GameForm.ZyanruLevel[GameForm.KikakuZyanru] < 10) {
						GameForm.ZyanruLevel[GameForm.KikakuZyanru] = 10;
					} else {
						for (int j = 0; j < 3; j++) {
							if (GameForm.ZyanruNeedHoukou[GameForm.KikakuZyanru][j] >= 0 && GameForm.ZyanruLevel[GameForm.KikakuZyanru] / 10 <= 4) {
								GameForm.ZyanruHaveHoukou[GameForm.KikakuZyanru] += GameForm.HoukouPoint[GameForm.ZyanruNeedHoukou[GameForm.KikakuZyanru][j]];
								if (GameForm.ZyanruHaveHoukou[GameForm.KikakuZyanru] > GameForm.ZyanruHoukouLevel[GameForm.ZyanruLevel[GameForm.KikakuZyanru] / 10]) {
									GameForm.ZyanruHaveHoukou[GameForm.KikakuZyanru] = GameForm.ZyanruHoukouLevel[GameForm.ZyanruLevel[GameForm.KikakuZyanru] / 10];
								}
							}
						}
					}
					if (GameForm.NaiyoLevel[GameForm.KikakuNaiyo] < 10) {
						GameForm.NaiyoLevel[GameForm.KikakuNaiyo] = 10;
					} else {
						for (int j = 0; j < 3; j++) {
							if (GameForm.NaiyoNeedHoukou[GameForm.KikakuNaiyo][j] >= 0 && GameForm.NaiyoLevel[GameForm.KikakuNaiyo] / 10 <= 4) {
								GameForm.NaiyoHaveHoukou[GameForm.KikakuNaiyo] += GameForm.HoukouPoint[GameForm.NaiyoNeedHoukou[GameForm.KikakuNaiyo][j]];
								if (GameForm.NaiyoHaveHoukou[GameForm.KikakuNaiyo] > GameForm.NaiyoHoukouLevel[GameForm.NaiyoLevel[GameForm.KikakuNaiyo] / 10]) {
									GameForm.NaiyoHaveHoukou[GameForm.KikakuNaiyo] = GameForm.NaiyoHoukouLevel[GameForm.NaiyoLevel[GameForm.KikakuNaiyo] / 10];
								}
							}
						}
					}
					for (int j = 0; j < GameForm.KikakuItemTimeP.Length; j++) {
						GameForm.KikakuItemTimeP[j] = 0;
					}
					GameForm.InfoIndex = 1;
					string args;
					string tmpString;
					if (GameForm.KikakuSeries == -1) {
						if (GameForm.GameMax == 0) {
							tmpString = GameForm.TextFile[1334];
						} else {
							// GameMax + 1 is added as integers before the string join, so GameMax
							// 3 gives "4", then a tab and the names.
							args = GameForm.GameMax + 1 + "\t" + GameForm.NaiyoName[GameForm.KikakuNaiyo] + "\t" + GameForm.ZyanruName[GameForm.KikakuZyanru];
							tmpString = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2153],args);
						}
					} else {
						args = GameForm.GameTitle[GameForm.KikakuSeries] + "\t" + GameForm.NaiyoName[GameForm.KikakuNaiyo] + "\t" + GameForm.ZyanruName[GameForm.KikakuZyanru];
						tmpString = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2154],args);
					}
					apdat_.frmGame_.AddKaiwa(tmpString,0);
					// Action 2 calls CommonCode(6) when this text closes.
					GameForm.KaiwaNextAction = 2;
				} else {
					GameForm.StatusY = 8;
				}
			}
			return;
		}

		if (GameForm.ModeForm == 52) {
			// Finishes a delivery: ZyanruNaiyoNextCheck is set, FormTime (set by action 3) is
			// added to KaishaData and capped at 999, ZyuchuHousyu goes to Calcu as a positive
			// amount, and the order and project are cleared.
			if (GameForm.KeyFlag == 7) {
				GameForm.ZyanruNaiyoNextCheck = 1;
				GameForm.KaishaData += GameForm.FormTime;
				if (GameForm.KaishaData > 999) GameForm.KaishaData = 999;
				apdat_.frmGame_.Calcu(GameForm.ZyuchuHousyu[GameForm.KikakuZyuchu], 1);
				GameForm.ZyuchuEnabled[GameForm.KikakuZyuchu] = 0;
				GameForm.KikakuSigotoNow = 0;
				GameForm.KikakuMode = 0;
				if (GameForm.InfoMode[GameForm.InfoIndex] == 0) GameForm.InfoIndex = 0;
				GameForm.ModeForm = 0;
			}
			return;
		}
		
		// Closes to the main screen once FormUnload is 1.
		if (GameForm.ModeForm == 53) {
			if (GameForm.KeyFlag == 7) {
				if (GameForm.FormUnload == 1) {
					GameForm.FormUnload = 0;
					GameForm.ModeForm = 0;
				}
			}
			return;
		}
		
		// Rows 0..3: CPU, media and form pickers, then row 3 to build.
		if (GameForm.ModeForm == 55) {/* 特 攻 */
			if (GameForm.KeyFlag == 1) {
				GameForm.StatusY--;
			}
			if (GameForm.KeyFlag == 3) {
				GameForm.StatusY++;
			}
			// The wrap runs on every call, not only after a key.
			if (GameForm.StatusY < 0) GameForm.StatusY = 3;
			if (GameForm.StatusY > 3) GameForm.StatusY = 0;
			if (GameForm.KeyFlag == 7) {
				if (GameForm.StatusY <= 2) {
					// flag2 counts employees whose job type is 6. The top CPU (index 3) needs at
					// least 4 of them and the top media (index 4) at least 6.
					int flag2 = 0;
					for (int j = 1; j < GameForm.KaishaZisyaMax; j++) {
						if (GameForm.ZisyaSyain[j] >= 0 && GameForm.SyainJobType[GameForm.ZisyaSyain[j]] == 6) {
							flag2++;
						}
					}
					// FormPageNow 8 + row tells screen 16 which choice to write. The cursor starts
					// on the current choice's place in the list.
					GameForm.FormPageNow = 8 + GameForm.StatusY;
					GameForm.ListMax = 0;
					if (GameForm.StatusY == 0) {
						GameForm.StatusY = 0;
						for (int j = 0; j < GameForm.CPUMax; j++) {
							if (j <= 2 || j == 3 && flag2 >= 4) {
								if (GameForm.KikakuCPU == j) GameForm.StatusY = GameForm.ListMax;
								GameForm.List[GameForm.ListMax] = j;
								GameForm.ListMax++;
							}
						}
					} else if (GameForm.StatusY == 1) {
						GameForm.StatusY = 0;
						for (int j = 0; j < GameForm.MediaMax; j++) {
							if (j <= 3 || j == 4 && flag2 >= 6) {
								if (GameForm.KikakuMedia == j) GameForm.StatusY = GameForm.ListMax;
								GameForm.List[GameForm.ListMax] = j;
								GameForm.ListMax++;
							}
						}
					} else if (GameForm.StatusY == 2) {
						GameForm.StatusY = 0;
						for (int j = 0; j < GameForm.KeitaiMax; j++) {
							if (GameForm.KikakuKeitai == j) GameForm.StatusY = GameForm.ListMax;
							GameForm.List[GameForm.ListMax] = j;
							GameForm.ListMax++;
						}
					}
					GameForm.FormX = 0;
					GameForm.FormY = 0;
					GameForm.StatusX = 0;
					GameForm.ModeForm = 16;
				} else if (GameForm.Shikin < GameForm.KikakuHiyou) {
					GameForm.ModeFormBack = GameForm.ModeForm;
					GameForm.ModeForm = 15;
					GameForm.ModeCaption = 52;
				} else if (GameForm.MyHardEnabled >= 1) {
					apdat_.frmGame_.AddKaiwa(bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[2151],GameForm.HardName[GameForm.HardPointIndex[GameForm.MyHardPoint]]),0);
					GameForm.KaiwaNextAction = 29;
				} else {
					apdat_.frmGame_.CommonCode(13);
				}
			}
			return;
		}
		
		if (GameForm.ModeForm == 56) {
			if (GameForm.KeyFlag == 7) {
				string tmpString = GameForm.TextFile[2298];
				apdat_.frmGame_.AddKaiwa(tmpString,0);
			}
			return;
		}
		// StatusX flips between 0 and 1. KeyFlag 107 on choice 0 sets PanelMode 3 and calls
		// SetPanel.
		if (GameForm.ModeForm == 57) {/* X発売 */
			if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
				GameForm.StatusX++;
				GameForm.StatusX %= 2;
			}
			if (GameForm.KeyFlag == 107 && GameForm.StatusX == 0) {
				GameForm.PanelMode = 3;
				apdat_.frmGame_.SetPanel();
			}
			if (GameForm.KeyFlag == 7) {
				// Action 27 opens this screen with StatusX 1, so the first confirm announces the
				// release and opens an event that returns to the main screen.
				if (GameForm.StatusX == 1) {
					apdat_.frmGame_.SoundPlay(1, 1);
					string args = GameForm.KaishaHardMax + "\t" + GameForm.HardName[GameForm.HardIndex];
					apdat_.frmGame_.AddKaiwa(bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1506],args),0 ,0,14,3);
					GameForm.EventGraphic = 2;
					GameForm.EventHyouzyou = 1;
					apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
					GameForm.EventModoriForm = 0;
					GameForm.ModeForm = 25;
					GameForm.InfoIndex = 1;
				}
			}
			return;
		}
		
		if (GameForm.ModeForm == 100) {
			// Keys are taken only while NetTime is 0. A KeyFlag 7 on page 1 sets NetTime to 1
			// before calling Rank.
			if (GameForm.NetTime == 0) {
                try{
				// The returns after each NetPage change keep the next page's block from handling
				// the same key.
				if (GameForm.NetPage == 0) {
					// Page 0 flips StatusY on KeyFlag 1 or 3 and StatusX on KeyFlag 2 or 4.
					// KeyFlag 6 leaves with StatusY 2, and KeyFlag 7 opens page 1 on the stored
					// NetMode.
					if (GameForm.KeyFlag == 1 || GameForm.KeyFlag == 3) {	/* Yes/No */
						GameForm.StatusY++;
						GameForm.StatusY %= 2;
					}
					if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
						GameForm.StatusX++;
						GameForm.StatusX %= 2;
					}
					if (GameForm.KeyFlag == 6) {
						GameForm.ModeForm = 0;
						GameForm.StatusY = 2;
					}
					if (GameForm.KeyFlag == 7) {
						GameForm.NetPage = 1;
						GameForm.StatusY = GameForm.NetMode;
						return;
					}
				}
				if (GameForm.NetPage == 1) {
					if (GameForm.KeyFlag == 1) {
						GameForm.StatusY--;
						if (GameForm.StatusY < 0) GameForm.StatusY = 3;
					}
					if (GameForm.KeyFlag == 3) {
						GameForm.StatusY++;
						if (GameForm.StatusY > 3) GameForm.StatusY = 0;
					}
					if (GameForm.KeyFlag == 6) {
						GameForm.NetPage = 0;
						GameForm.StatusY = 1;
						return;
					}
					// Choosing a mode stores it, resets paging to NetPageNow -1, and calls Rank(0)
					// with NetTime 1.
					if (GameForm.KeyFlag == 7) {
						GameForm.NetMode = GameForm.StatusY;
						GameForm.NetTime = 1;
						GameForm.NetPageZibun = 0;
						GameForm.StatusY = 0;
						GameForm.NetPageNow = -1;
						apdat_.frmGame_.Rank(0);
						return;
					}
				}
				if (GameForm.NetPage == 2) {
					// The paging values are copied into the NetPageBack fields before any change
					// on this key.
					GameForm.NetPageBackNow = GameForm.NetPageNow;
					GameForm.NetPageBackNext = GameForm.NetPageNext;
					GameForm.NetPageBackZibun = GameForm.NetPageOnZibun;
					// KeyFlag 1 pages back while NetPageNow is above 0, KeyFlag 3 pages forward
					// when NetPageNext is above 0, and KeyFlag 5 sets NetPageOnZibun. Each of them
					// requests again through Rank(0).
					if (GameForm.KeyFlag == 1 && GameForm.NetPageNow > 0) {
						GameForm.NetPageNow--;
						GameForm.NetTime = 1;
						apdat_.frmGame_.Rank(0);
					}
					if (GameForm.KeyFlag == 3 && GameForm.NetPageNext > 0) {
						GameForm.NetPageNow = GameForm.NetPageNext;
						GameForm.NetTime = 1;
						apdat_.frmGame_.Rank(0);
					}
					if (GameForm.KeyFlag == 5) {
						GameForm.NetPageOnZibun = 1;
						GameForm.NetTime = 1;
						apdat_.frmGame_.Rank(0);
					}
					if (GameForm.KeyFlag == 6) {
						GameForm.ModeFormZenkai = -1;
						GameForm.NetPage = 1;
						GameForm.StatusY = GameForm.NetMode;
						return;
					}
				}
				if (GameForm.NetPage == 3) {
					if (GameForm.KeyFlag == 6) {
						GameForm.NetPage = 0;
						return;
					}
				}
				return;
                }catch(System.Exception){
                // Any exception in these pages opens caption 3, with this screen kept in
                // ModeFormBack and NetTime and KeyPress cleared.
                GameForm.ModeFormBack = GameForm.ModeForm;
                GameForm.ModeForm = 15;
                GameForm.ModeCaption = 3;
                GameForm.NetTime = 0;
                GameForm.KeyPress = 0;
                }
			}
		}
		
		if (GameForm.ModeForm == 101) {/* LoadOnly */
			// StatusX flips between 0 and 1, and KeyPress is cleared on every call.
			if (GameForm.KeyFlag == 1) {
				GameForm.StatusX--;
				if (GameForm.StatusX < 0) GameForm.StatusX = 1;
			}
			if (GameForm.KeyFlag == 3) {
				GameForm.StatusX++;
				if (GameForm.StatusX > 1) GameForm.StatusX = 0;
			}
			if (GameForm.KeyFlag == 7) {
				GameForm.ModeForm = 0;
				// The load argument is 1 + (StatusX + 1) % 2, so StatusX 0 loads 2 and StatusX 1
				// loads 1. ModeForm is set to 0 before the load call.
				apdat_.frmGame_.GameLoad(GameForm.LOAD_MODE_GAME, 1 + (GameForm.StatusX + 1) % 2);
			}
			GameForm.KeyPress = 0;
			return;
		}
		
		if (GameForm.ModeForm == 99) {	/* Debug */
			// DebugFormY 99 is a viewer over the KumiZyanruNaiyo grid. DebugKumiY is clamped to
			// 0..47 and pushes DebugKumiFormY when it goes past 47; going up lowers DebugKumiFormY
			// first.
			if (GameForm.DebugFormY == 99) {/* 筐 体 */
				if (GameForm.KeyFlag == 1) {
					if (GameForm.DebugKumiFormY > 0) {
						GameForm.DebugKumiFormY--;
					} else {
						GameForm.DebugKumiY--;
						if (GameForm.DebugKumiY < 0) GameForm.DebugKumiY = 0;
					}
				}
				if (GameForm.KeyFlag == 3) {
					GameForm.DebugKumiY++;
					if (GameForm.DebugKumiY > 48 - 1) {
						GameForm.DebugKumiY = 48 - 1;
						GameForm.DebugKumiFormY++;
					}
				}
				if (GameForm.KeyFlag == 2) {
					GameForm.DebugKumiX++;
					// DebugKumiX is clamped to 0..ZyanruMax-1 without wrapping.
					if (GameForm.DebugKumiX > GameForm.ZyanruMax - 1) GameForm.DebugKumiX = GameForm.ZyanruMax - 1;
				}
				if (GameForm.KeyFlag == 4) {
					GameForm.DebugKumiX--;
					if (GameForm.DebugKumiX < 0) GameForm.DebugKumiX = 0;
				}
				if (GameForm.KeyFlag == 6) {
					GameForm.DebugFormY = 0;
				}
				if (GameForm.KeyFlag == 5) {
					// KeyFlag 5 joins the grid values, contents-major, and prints them with the
					// two sizes when Config.PRINT is set.
					if (bririlin.common.cfg.Config.PRINT) apdat_.frmGame_.Print("-Start");
					string debug = "";
					for (int j = 0; j < GameForm.NaiyoMax; j++) {
						for (int i = 0; i < GameForm.ZyanruMax; i++) {
							debug += GameForm.KumiZyanruNaiyo[i][j];
						}
					}
					if (bririlin.common.cfg.Config.PRINT) apdat_.frmGame_.Print("\"" + GameForm.ZyanruMax + "_" + GameForm.NaiyoMax + "_" + debug + "\"");
					if (bririlin.common.cfg.Config.PRINT) apdat_.frmGame_.Print("-End");
				}
			} else {
				// The list has rows 0..10 on pages 0 and 1. Moving past either end of a page goes
				// to the other page. Going up from the first row of page 0 goes to row 10 of page
				// 0, and going down from the last row of page 1 goes to row 0 of page 1.
				if (GameForm.KeyFlag == 1) {
					GameForm.DebugStatusY--;
					if (GameForm.DebugStatusY < 0) {
						GameForm.DebugStatusY = 10;
						GameForm.DebugFormY--;
						if (GameForm.DebugFormY < 0) {
							GameForm.DebugStatusY = 10;
							GameForm.DebugFormY = 0;
						} else {
						}
					}
				}
				if (GameForm.KeyFlag == 3) {
					GameForm.DebugStatusY++;
					if (GameForm.DebugStatusY > 10) {
						GameForm.DebugStatusY = 0;
						GameForm.DebugFormY++;
						if (GameForm.DebugFormY > 1) {
							GameForm.DebugFormY = 1;
						}
					}
				}
				if (GameForm.DebugFormY == 0) {
					// Rows 1 and 2 toggle DM_On entries 0 and 1, while rows 3 and 4 step the BGM
					// and effect index up to DDBGM or DDSE with wrapping.
					if (GameForm.DebugStatusY >= 1 && GameForm.DebugStatusY <= 2) {
						if (GameForm.KeyFlag == 2 || GameForm.KeyFlag == 4) {
							GameForm.DM_On[GameForm.DebugStatusY - 1]++;
							if (GameForm.DM_On[GameForm.DebugStatusY - 1] > 1) GameForm.DM_On[GameForm.DebugStatusY - 1] = 0;
						}
					}
					if (GameForm.DebugStatusY == 3) {
						if (GameForm.KeyFlag == 2) {
							GameForm.DM_On[GameForm.DebugStatusY]++;
							if (GameForm.DM_On[GameForm.DebugStatusY] > GameForm.DDBGM) GameForm.DM_On[GameForm.DebugStatusY] = 0;
						}
						if (GameForm.KeyFlag == 4) {
							GameForm.DM_On[GameForm.DebugStatusY]--;
							if (GameForm.DM_On[GameForm.DebugStatusY] < 0) GameForm.DM_On[GameForm.DebugStatusY] = GameForm.DDBGM;
						}
					}
					if (GameForm.DebugStatusY == 4) {
						if (GameForm.KeyFlag == 2) {
							GameForm.DM_On[GameForm.DebugStatusY]++;
							if (GameForm.DM_On[GameForm.DebugStatusY] > GameForm.DDSE) GameForm.DM_On[GameForm.DebugStatusY] = 0;
						}
						if (GameForm.KeyFlag == 4) {
							GameForm.DM_On[GameForm.DebugStatusY]--;
							if (GameForm.DM_On[GameForm.DebugStatusY] < 0) GameForm.DM_On[GameForm.DebugStatusY] = GameForm.DDSE;
						}
					}
					// Rows 7, 9 and 10 choose among 7 cheats, 17 event tests and 3 offices.
					if (GameForm.DebugStatusY == 7) {
						int tmax = 7;
						if (GameForm.KeyFlag == 2) {
							GameForm.DebugZougakuX++;
							if (GameForm.DebugZougakuX > tmax - 1) GameForm.DebugZougakuX = 0;
						}
						if (GameForm.KeyFlag == 4) {
							GameForm.DebugZougakuX--;
							if (GameForm.DebugZougakuX < 0) GameForm.DebugZougakuX = tmax - 1;
						}
					}
					if (GameForm.DebugStatusY == 9) {
						int tmax = 17;
						if (GameForm.KeyFlag == 2) {
							GameForm.DebugEventX++;
							if (GameForm.DebugEventX > tmax - 1) GameForm.DebugEventX = 0;
						}
						if (GameForm.KeyFlag == 4) {
							GameForm.DebugEventX--;
							if (GameForm.DebugEventX < 0) GameForm.DebugEventX = tmax - 1;
						}
					}
					if (GameForm.DebugStatusY == 10) {
						if (GameForm.KeyFlag == 2) {
							GameForm.DebugHikkosiX++;
							if (GameForm.DebugHikkosiX > 2) GameForm.DebugHikkosiX = 0;
						}
						if (GameForm.KeyFlag == 4) {
							GameForm.DebugHikkosiX--;
							if (GameForm.DebugHikkosiX < 0) GameForm.DebugHikkosiX = 2;
						}
					}
					if (GameForm.KeyFlag == 7) {
						// Row 0 zeroes ResourceVersion, saves slot 0, and sets GameInstall 0 and
						// GameDownload 1.
						if (GameForm.DebugStatusY == 0) {/* ダウンロードウィンドウ表示 */
							GameForm.ResourceVersion = 0;/* ダウンロード中ステータスに移行するため */
							apdat_.frmGame_.GameSave(0);
							GameForm.GameInstall = 0;
							GameForm.GameDownload = 1;
						}
						if (GameForm.DebugStatusY == 3) {
							// An index of 0 means silence: the volume is set to 0 and SoundPlay
							// receives -1. Otherwise the volume is raised from 0 to 3 and track
							// index - 1 is played.
							if (GameForm.SoundVolume[0] == 0) GameForm.SoundVolume[0] = 3;
							if (GameForm.DM_On[GameForm.DebugStatusY] == 0) GameForm.SoundVolume[0] = 0;
							bririlin.unity.ui.SoundPlayer.GetInstance().SetVolume(0,GameForm.SoundVolume[0] * 51);
							bririlin.unity.ui.SoundPlayer.GetInstance().SetMute(0,GameForm.SoundVolume[0]==0);
							
							GameForm.SoundBGM = GameForm.DM_On[GameForm.DebugStatusY] - 1;
							apdat_.frmGame_.SoundPlay(0, GameForm.DM_On[GameForm.DebugStatusY] - 1);
						}
						if (GameForm.DebugStatusY == 4) {
							if (GameForm.SoundVolume[1] == 0) GameForm.SoundVolume[1] = 4;
							if (GameForm.DM_On[4] == 0) GameForm.SoundVolume[1] = 0;
							
							bririlin.unity.ui.SoundPlayer.GetInstance().SetVolume(1,GameForm.SoundVolume[1] * 51);
							bririlin.unity.ui.SoundPlayer.GetInstance().SetMute(1,GameForm.SoundVolume[1]==0);
							apdat_.frmGame_.SoundPlay(1, GameForm.DM_On[4] - 1);
						}
						if (GameForm.DebugStatusY == 5) {
							GameForm.DebugFormY = 99;
						}
						if (GameForm.DebugStatusY == 6) {/* DebugHuman */
							GameForm.ModeForm = 30;
						}
						// Cheat 3 sets DebugNextDendo and cheat 6 enables every hardware whose
						// HardEnabled is 1 or 3, except those whose HardPoint is 15.
						if (GameForm.DebugStatusY == 7) {/* 増　額 */
							if (GameForm.DebugZougakuX == 0) {
								GameForm.Shikin += 100000;
							} else if (GameForm.DebugZougakuX == 1) {
								GameForm.KaishaData = 999;
							} else if (GameForm.DebugZougakuX == 2) {
								for (int j = 0; j < GameForm.ItemMax; j++) {
									GameForm.ItemHave[j] = 99;
								}
							} else if (GameForm.DebugZougakuX == 3) {/* 次の伝道師 */
								GameForm.DebugNextDendo = 1;
							} else if (GameForm.DebugZougakuX == 4) {/* 減　額 */
								GameForm.Shikin -= 10000;
							} else if (GameForm.DebugZougakuX == 5) {/* ジャンル/内容 */
								for (int j = 0; j < GameForm.ZyanruMax; j++) {
									GameForm.ZyanruEnabled[j] = 2;
								}
								for (int j = 0; j < GameForm.NaiyoMax; j++) {
									GameForm.NaiyoEnabled[j] = 2;
								}
							} else if (GameForm.DebugZougakuX == 6) {/* ハードウェア禁止解除 */
								for (int j = 0; j < GameForm.HardMax; j++) {
									if (GameForm.HardEnabled[j] == 1 || GameForm.HardEnabled[j] == 3) {
										if (GameForm.HardPoint[j] != 15) {
											GameForm.HardEnabled[j] = 2;
										}
									}
								}
							}
						}
						// Row 8 fills KoyoList with employees of SyainEnabled 1 and SyainSyurui 0,
						// and opens page 2 of screen 19.
						if (GameForm.DebugStatusY == 8) {/* 社員ステータス */
							GameForm.KoyoListMax = 0;
							for (int j = 0; j < GameForm.SyainMax; j++) {
								if (GameForm.SyainEnabled[j] == 1 && GameForm.SyainSyurui[j] == 0) {
									GameForm.KoyoList[GameForm.KoyoListMax] = j;
									GameForm.KoyoListMax++;
								}
							}
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.FormPageNow = 2;
							GameForm.ModeForm = 19;
						}
						if (GameForm.DebugStatusY == 9) {
							// saleGame is the first GameEnabled entry equal to 2, or 0 if none is.
							// Event tests 9 to 11 use it.
							int saleGame = 0;
							for (int j = 0; j < GameForm.GameEnabled.Length; j++) {
								if (GameForm.GameEnabled[j] == 2) {
									saleGame = j;
									break;
								}
							}
							if (GameForm.DebugEventX == 0) {
								apdat_.frmGame_.SoundPlay(1, 1);
								apdat_.frmGame_.AddKaiwa("喜びイベントの表示テストです!!/２ページ目" ,0 ,0,14,3);
								GameForm.EventGraphic = 0;
								apdat_.frmGame_.EventGChange(4,GameForm.EventGraphic);
								GameForm.EventModoriForm = 0;
								GameForm.ModeForm = 25;
							} else if (GameForm.DebugEventX == 1) {
								apdat_.frmGame_.SoundPlay(1, 2);
								apdat_.frmGame_.AddKaiwa("悲しみイベントの表示テストです…/２ページ目" ,0 ,0,14,3);
								GameForm.EventGraphic = 1;
								apdat_.frmGame_.EventGChange(4,GameForm.EventGraphic);
								GameForm.EventModoriForm = 0;
								GameForm.ModeForm = 25;
							} else if (GameForm.DebugEventX == 2) {
								apdat_.frmGame_.AddEvent(2, 3, 0);
								GameForm.ModeForm = GameForm.DebugBackForm;
							} else if (GameForm.DebugEventX == 3) {
								int humanIndex = -1;
								// Event test 3 takes the first slot whose ZisyaSyain is above 0,
								// and does nothing when none is.
								for (int j = 1; j < GameForm.KaishaZisyaMax; j++) {
									if (GameForm.ZisyaSyain[j] > 0) {
										humanIndex = GameForm.SyainHuman[GameForm.ZisyaSyain[j]];
										break;
									}
								}
								if (humanIndex >= 0) {
									apdat_.frmGame_.AddEvent(5, humanIndex, 0);
								}
								GameForm.ModeForm = 0;
							} else if (GameForm.DebugEventX == 4) {
								GameForm.DebugTargetPaint++;
								GameForm.DebugTargetPaint%=2;
								GameForm.ModeForm = 0;
							} else if (GameForm.DebugEventX == 5) {
								apdat_.frmGame_.AddEvent(7, 0, 0);
								GameForm.ModeForm = 0;
							} else if (GameForm.DebugEventX == 6) {
								apdat_.frmGame_.AddEvent(8, 0, 0);
								GameForm.ModeForm = 0;
							} else if (GameForm.DebugEventX == 7) {
								apdat_.frmGame_.AddEvent(10, 0, 0);
								GameForm.ModeForm = 0;
							} else if (GameForm.DebugEventX == 8) {
								GameForm.EventCall[3] = 1;
								GameForm.ModeForm = 0;
							} else if (GameForm.DebugEventX == 9 || GameForm.DebugEventX == 10) {
								apdat_.frmGame_.AddEvent(18, GameForm.DebugEventX - 9, saleGame);
								GameForm.ModeForm = 0;
							} else if (GameForm.DebugEventX == 11) {
								apdat_.frmGame_.AddEvent(19, 3, saleGame);
								GameForm.ModeForm = 0;
							} else if (GameForm.DebugEventX == 12) {/* 定時で帰れる日 */
								apdat_.frmGame_.AddEvent(2, 0, 1);
								GameForm.ModeForm = 0;
							} else if (GameForm.DebugEventX == 13) {/* 中国進出 */
								apdat_.frmGame_.AddEvent(20, 0, 0);
								GameForm.ModeForm = 0;
							} else if (GameForm.DebugEventX == 14) {/* ロボット */
								apdat_.frmGame_.AddEvent(22, 0, 0);
								GameForm.ModeForm = 0;
							} else if (GameForm.DebugEventX == 15) {
								apdat_.frmGame_.AddEvent(9, 10, 0);
								GameForm.ModeForm = 0;
							} else if (GameForm.DebugEventX == 16) {/* ほんとにもうだめだ */
								apdat_.frmGame_.AddEvent(30, 0, 0);
								GameForm.ModeForm = 0;
							}
						}
						if (GameForm.DebugStatusY == 10) {/* 引越し */
							// Row 10 sets the office directly, with no cost, and queues the same
							// text and action 25 as a paid move.
							GameForm.KaishaOffice = GameForm.DebugHikkosiX;
							apdat_.frmGame_.EventGChange(0, GameForm.KaishaOffice);/* 社屋 */
							apdat_.frmGame_.CallHikkosi(GameForm.KaishaOffice, 1);
							string tmpString = GameForm.TextFile[1511];
							apdat_.frmGame_.AddKaiwa(tmpString,0);
							GameForm.KaiwaNextAction = 25;
						}
						// Rows 0, 1, 2 and 7 return to DebugBackForm after their confirm. The
						// other rows keep the screen they switched to.
						if (GameForm.DebugStatusY != 3 && GameForm.DebugStatusY != 4 && GameForm.DebugStatusY != 5 && GameForm.DebugStatusY != 6 && GameForm.DebugStatusY != 8 && GameForm.DebugStatusY != 9 && GameForm.DebugStatusY != 10 && GameForm.DebugStatusY != 99) {
							GameForm.ModeForm = GameForm.DebugBackForm;
							GameForm.KeyTime = -999;
						}
					}
				} else if (GameForm.DebugFormY == 1) {
					if (GameForm.KeyFlag == 7) {
						// Registers a test title in the first free of the 32 entries. When all are
						// used, the entry with the smallest GameDay is found by insertion sort and
						// reused.
						if (GameForm.DebugStatusY == 0) {/* 過去作品登録 */
							GameForm.GameIndex = -1;
							for (int j = 0; j < 32; j++) {
								if (GameForm.GameEnabled[j] == 0) {
									GameForm.GameIndex = j;
									break;
								}
							}
							if (GameForm.GameIndex == -1) {
								GameForm.ListMax = 0;
								for (int j = 0; j < 32; j++) {
									GameForm.List[GameForm.ListMax] = j;
									GameForm.ListMax++;
								}
								for (int j = 0; j < GameForm.ListMax; j++) {
									for (int k = j; k > 0; k--) {
										if (GameForm.GameDay[GameForm.List[k]] < GameForm.GameDay[GameForm.List[k - 1]]) {
											int tmpValue = GameForm.List[k - 1];
											GameForm.List[k - 1] = GameForm.List[k];
											GameForm.List[k] = tmpValue;
										} else {
											break;
										}
									}
								}
								GameForm.GameIndex = GameForm.List[0];
								GameForm.GameEnabled[GameForm.GameIndex] = 0;
							}
							// The test title is built from fixed genre and contents indices, the
							// own hardware, and four parameters of 610 or 611 plus Rndm(50) plus
							// GameMax. CommonCode(9) runs before GameMax is raised.
							GameForm.KikakuZyanru = 3;
							GameForm.KikakuNaiyo = 5;
							GameForm.KikakuHard = GameForm.HardPointIndex[GameForm.MyHardPoint];
							GameForm.KikakuProject = GameForm.GameMax;
							GameForm.KikakuPara[0] = 600 + 10 + apdat_.frmGame_.Rndm(50) + GameForm.GameMax;
							GameForm.KikakuPara[1] = 600 + 11 + apdat_.frmGame_.Rndm(50) + GameForm.GameMax;
							GameForm.KikakuPara[2] = 600 + 10 + apdat_.frmGame_.Rndm(50) + GameForm.GameMax;
							GameForm.KikakuPara[3] = 600 + 11 + apdat_.frmGame_.Rndm(50) + GameForm.GameMax;
							GameForm.GameTitle[GameForm.GameIndex] = "てすとう" + (GameForm.GameMax + 1);
							GameForm.GameSeriesMoto[GameForm.GameIndex] = "tt";
							apdat_.frmGame_.CommonCode(9);
							GameForm.GameMax++;
							if (GameForm.GameMax == 32 && GameForm.HelpTalk[4] == 0) {
								GameForm.HelpTalk[4] = 1;
							}
						}
						if (GameForm.DebugStatusY == 1) {/* 全　員　会　議 */
							// Row 1 sends every employee's human to goal 100 in meet mode 2, and
							// row 2 sends each one back to its own desk in meet mode 1, both
							// restarting walk and time.
							for (int j = 0; j < GameForm.KaishaZisyaMax; j++) {
								if (GameForm.ZisyaSyain[j] >= 0) {
									GameForm.HumanStop[GameForm.SyainHuman[GameForm.ZisyaSyain[j]]] = 0;
									GameForm.HumanGoalPoint[GameForm.SyainHuman[GameForm.ZisyaSyain[j]]] = 100;
									GameForm.HumanMeetMode[GameForm.SyainHuman[GameForm.ZisyaSyain[j]]] = 2;
									GameForm.HumanWalkLong[GameForm.SyainHuman[GameForm.ZisyaSyain[j]]] = 0;
									GameForm.HumanTime[GameForm.SyainHuman[GameForm.ZisyaSyain[j]]] = 0;
								}
							}
						}
						if (GameForm.DebugStatusY == 2) {/* 全　員　戻　り */
							for (int j = 0; j < GameForm.KaishaZisyaMax; j++) {
								if (GameForm.ZisyaSyain[j] >= 0) {
									GameForm.HumanStop[GameForm.SyainHuman[GameForm.ZisyaSyain[j]]] = 0;
									GameForm.HumanGoalPoint[GameForm.SyainHuman[GameForm.ZisyaSyain[j]]] = GameForm.SyainMyDesk[GameForm.ZisyaSyain[j]];
									GameForm.HumanMeetMode[GameForm.SyainHuman[GameForm.ZisyaSyain[j]]] = 1;
									GameForm.HumanWalkLong[GameForm.SyainHuman[GameForm.ZisyaSyain[j]]] = 0;
									GameForm.HumanTime[GameForm.SyainHuman[GameForm.ZisyaSyain[j]]] = 0;
								}
							}
						}
						if (GameForm.DebugStatusY == 4) {/* SaveData1 */
						}
						if (GameForm.DebugStatusY == 5) {/* SaveData2 */
						}
						if (GameForm.DebugStatusY == 6) {/* SaveData3 */
						}
						if (GameForm.DebugStatusY == 7) {/* Demo */
						}
						// Any confirm on page 1 returns to DebugBackForm.
						GameForm.ModeForm = GameForm.DebugBackForm;
						GameForm.KeyTime = -999;
					}
				}
				// KeyFlag 6 on the list pages returns to the main screen, whatever row is
				// selected.
				if (GameForm.KeyFlag == 6) {
					GameForm.ModeForm = 0;
					GameForm.KeyTime = -999;
				}
			}
		}
	}
}

}
