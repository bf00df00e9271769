/*
 * Draws one of several modal screens, picked by the static GameForm.ModeForm value, and reads
 * nearly all of its input from static GameForm fields. Pixels go out through apdat_.frmGame_
 * helpers and DrawWindow/DrawBox, and each screen registers its tap and drag regions with
 * surface.GameView.AddTouch on every draw. Several screens also drive their own animation by
 * incrementing GameForm.FormTime (and FormTime2) inside the draw and setting GameForm.FormUnload
 * once the animation is done, so those timings are counted in draw calls. A few branches write
 * game data as a side effect: mode 49 clamps ZinkoHenka on its first frame and mode 55 recomputes
 * KikakuHiyou on every draw. Layout assumes a 240 by 240 logical area, and each temporary clip is
 * reset to (0, 0, 240, 240) afterwards.
 */
using System;
using java.lang;
using bririlin.unity.ui;
using bririlin.unity.util;

namespace form {
	public partial class SubForm : MyFormBase {
        /// <summary>
        /// The ModeForm checks are separate if statements rather than an else chain, but ModeForm
        /// holds one value at a time and the two mode-100 branches test opposite NetPage
        /// conditions, so at most one screen is drawn per call.
        /// </summary>
        public void DrawDevelopmentForms(Graphics g) {
			// Scratch string shared by the result text in mode 47, the zero-baseline text in mode
			// 49 and the save-slot rows in mode 101.
			System.String str = System.String.Empty;
            // Mode 45 shows a cost line, three labelled rows with a value each, and a confirm
            // button; StatusY 0 to 2 selects a row and 3 selects the button.
            if (GameForm.ModeForm == 45) {
                DrawWindow(g, 218, 170, 11, GameForm.TextFile[2042]);
				// Cost is the hardware base plus two parts scaled by HardHiyouKeisu / 100. That
				// division is integer and happens before the multiply. The total is then scaled by
				// the HousinHiyou percentage.
				int cost = 0;
				cost += GameForm.HardKaihatuhi[GameForm.KikakuHard];
				cost += GameForm.ZyanruHiyou[GameForm.KikakuZyanru] * (GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100);
				// Worked example: base 100, ZyanruHiyou 50, NaiyoHiyou 30 with NaiyoNinkiNow 2,
				// keisu 200. This gives 100 + 50*2 + (30 + 2*5)*2 = 280.
				cost += (GameForm.NaiyoHiyou[GameForm.KikakuNaiyo] + GameForm.NaiyoNinkiNow[GameForm.KikakuNaiyo] * 5) * (GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100);
				// Percentage adjustment: with HousinHiyou 10 the 280 above becomes 280*110/100 =
				// 308, and a negative HousinHiyou such as -20 would give 80 percent instead.
				cost = cost * (100 + GameForm.HousinHiyou[GameForm.KikakuHousin]) / 100;
				g.SetColor(Graphics.GetColorOfRGB(255, 248, 248));
				// The light fill sits behind the event picture drawn next, so any transparent
				// parts of the picture show this colour.
				apdat_.frmGame_.FillRect(g, 20, 86, 200, 50);
                apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 19, 86, 0, 0, 201, 109);
                // Clips the figures to the picture frame so figures near the edges are cut off at
                // the frame instead of spilling over the window.
                g.SetClip(20, 87, 199, 107);
                // Two figures stand at fixed positions on the left: one with fixed face and body
                // ids, one using employee 0's face and body.
                apdat_.frmGame_.DrawHuman(g, 34, 172, 10, 15, 4);
                apdat_.frmGame_.DrawHuman(g, 52, 172, GameForm.SyainFaceG[0], GameForm.SyainBodyG[0], 4);
				// j counts only the occupied entries, so drawn figures pack leftward from x 191 in
				// 16-pixel steps (191, 175, 159 ...) no matter which entries are empty. Entries
				// with a negative ZisyaSyain are skipped, and the scan starts at index 1.
				int j = 0;
                int k = 1;
                for (; k < GameForm.KaishaZisyaMax; k++) {
                    if (GameForm.ZisyaSyain[k] >= 0) {
                        apdat_.frmGame_.DrawHuman(g, 191 - 16 * j, 172, GameForm.SyainFaceG[GameForm.ZisyaSyain[k]], GameForm.SyainBodyG[GameForm.ZisyaSyain[k]], 8);
						j++;
					}
				}
				// Restores the full-screen clip before the text below, which lies outside the
				// picture area.
				g.SetClip(0, 0, 240, 240);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                // The amount turns red unless Shikin is strictly greater than the cost, so equal
                // funds also count as short.
                if (GameForm.Shikin > cost)
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				else
					g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                // With KikakuSeries at -1 a fixed text entry replaces the amount; otherwise the
                // computed cost is formatted by YEN with the given unit.
                if (GameForm.KikakuSeries == -1)
					apdat_.frmGame_.DrawString(g, GameForm.TextFile[1589], 208, 82, 1);
				else
					apdat_.frmGame_.DrawString(g, YEN("万", cost), 208, 82, 1);
                // Three row plates sit 23 pixels apart (y 94, 117, 140), matching the label and
                // value baselines at 108, 131 and 154.
                apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 94, 0, 109, 165, 18);
                apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 117, 0, 109, 165, 18);
                apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 140, 0, 109, 165, 18);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				int offset;
				// Non-Japanese text starts 14 pixels further left here and 12 pixels further left
				// for the row labels below.
				if (Language.Japanese())
					offset = 0;
				else
					offset = -14;
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1090], 114 + offset, 82);
				g.SetColor(Graphics.GetColorOfRGB(228, 237, 252));
				if (Language.Japanese())
					offset = 0;
				else
					offset = -12;
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1091], 56 + offset, 108);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1590], 56 + offset, 131);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1092], 56 + offset, 154);
                // Touch regions: the button reports StatusY 3 and the three rows report 0, 1 and
                // 2, each index ORed into TYPE_STATUS_Y.
                surface.GameView.AddTouch(g, 2, 88, 197, 64, 14, TYPE_STATUS_Y | 3);
                surface.GameView.AddTouch(g, 3, 30, 86, 185, 38, TYPE_STATUS_Y);
                surface.GameView.AddTouch(g, 3, 30, 105, 185, 38, TYPE_STATUS_Y | 1);
                surface.GameView.AddTouch(g, 3, 30, 124, 185, 38, TYPE_STATUS_Y | 2);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                // Highlight bar for a row sits at y 108 + 23*row - 12, so row 1 lands at 119;
                // StatusY 3 highlights the button instead.
                if (GameForm.StatusY < 3)
					apdat_.frmGame_.FillRect(g, 106, 108 + 23 * GameForm.StatusY - 12, 88, 14);
                else if (GameForm.StatusY == 3)
					apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// Clips hardware names at x 192, where the selection arrow is drawn, so a long
				// name cannot run under it.
				g.SetClip(0, 0, 192, 240);
                apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.KikakuHard], 114, 108);
				g.SetClip(0, 0, 240, 240);
                if (GameForm.KikakuSeries >= 0)
                    apdat_.frmGame_.DrawString(g, GameForm.GameTitle[GameForm.KikakuSeries], 114, 131);
				else
					apdat_.frmGame_.DrawString(g, GameForm.TextFile[1], 114, 131);
                apdat_.frmGame_.DrawString(g, GameForm.HousinNameOLD[GameForm.KikakuHousin], 114, 154);
                // The arrow shifts one pixel right on alternate three-tick spans, because
                // KeyAnimeT / 3 % 2 flips between 0 and 1.
                if (GameForm.StatusY < 3)
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192 + GameForm.KeyAnimeT / 3 % 2, 108 + 23 * GameForm.StatusY - 12 + 2, 66, 0, 16, 10);
				else
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 152 + GameForm.KeyAnimeT / 3 % 2, 200, 66, 0, 16, 10);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1093], 120, 210, -1);
            }
            // Mode 47 has two pages: page 0 is a paged list of entries with a preview of their
            // effect on the employee at SyainIndex, and page 1 is a timed result animation.
            if (GameForm.ModeForm == 47) {
                if (GameForm.FormPageNow == 0) {
                    // Page count is (ListMax - 1) / 6 + 1 with six entries per page; for example
                    // ListMax 13 gives 3, and FormX + 1 is the page shown.
                    DrawWindow(g, 220, 170, 11, GameForm.TextFile[1591] + (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1));
                    // The page arrows wobble 0 to 2 pixels outward with KeyAnimeT / 2 % 3, and the
                    // margins widen their touch area well beyond the 4 by 8 glyph.
                    surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
                    surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
                } else if (GameForm.FormPageNow == 1) {
                    DrawWindow(g, 220, 170, 11, GameForm.TextFile[1592]);
                    // FormTime is incremented further down in the page-1 branch, after this check,
                    // so this sound fires on the single frame where FormTime reads 1.
                    if (GameForm.FormTime == 1)
                        apdat_.frmGame_.SoundPlay(1, 8);
                }
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                // The employee's name is substituted into the header text through
                // StringUtil.Replace.
                apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[1069], GameForm.SyainName[GameForm.SyainIndex]), 120, 82, -1);
                if (GameForm.FormPageNow == 0) {
                    DrawBox(g, 17, 85, 140, 195);
					int paraX = 153;
					int paraY = 90;
					// Parameter panel: an 78 by 77 box anchored at paraX/paraY, holding four icons
					// and values 16 pixels apart.
					DrawBox(g, paraX - 8, paraY - 5, (paraX - 8) + 80 - 2, (paraY - 5) + 77);
					int i = 0;
					// The four parameter icons are cut from imgMain at source x 54, 69, 84 and 99,
					// 15 pixels apart.
					for (; i < 4; i++)
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, paraX + 2, paraY + 16 * (1 + i) - 14, 54 + 15 * i, 95, 14, 14);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    // The selected entry's list position is FormX*6 + StatusY (page 2 row 3 gives
                    // 15). The preview is drawn only when that position is below ListMax, so an
                    // empty row on the last page shows no preview.
                    if (GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax) {
						i = 0;
						for (; i < 4; i++) {
                            // Each value is the employee's current parameter from ParaData,
                            // right-aligned (last argument 1).
                            apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, i) + "", paraX + 2 + 84 - 46 + 3, paraY + 16 * (1 + i), 1);
                            // Gain markers: one icon at EduPlus >= 1, a second at >= 6 and a third
                            // at >= 9, each 6 pixels further right; a value of 7 shows two.
                            if (GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][i] >= 1) {
                                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, paraX + 45, paraY + 16 * (1 + i) - 9, 89, 87, 7, 7);
                                if (GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][i] >= 6) {
                                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, paraX + 45 + 6, paraY + 16 * (1 + i) - 9, 89, 87, 7, 7);
                                    if (GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][i] >= 9)
                                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, paraX + 45 + 12, paraY + 16 * (1 + i) - 9, 89, 87, 7, 7);
								}
							}
                            // Loss markers follow the same pattern with a different sprite: one at
                            // <= -1, two at <= -3 and three at <= -8, so -4 shows two.
                            if (GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][i] <= -1) {
                                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, paraX + 45, paraY + 16 * (1 + i) - 9, 110, 87, 7, 7);
                                if (GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][i] <= -3) {
                                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, paraX + 45 + 6, paraY + 16 * (1 + i) - 9, 110, 87, 7, 7);
                                    if (GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][i] <= -8)
                                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, paraX + 45 + 12, paraY + 16 * (1 + i) - 9, 110, 87, 7, 7);
								}
							}
						}
                        // A fifth row shows the cost stored at EduPlus index 4 using the
                        // loss-marker sprite as its icon.
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, paraX + 45, paraY + 96 - 12, 110, 87, 7, 7);
                        // The cost is shown divided by 10 with sprite digits 7 pixels wide
                        // starting at source x 168; for example 150 shows as 15, with the ones
                        // digit taken from x 168 + 5*7 = 203.
                        int tairyokuCost = GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][4];
                        // digitOffset comes from the font width of the divided value's text,
                        // scaled by / 6 * 7, so the ones digit moves right when there are more
                        // characters.
                        int digitOffset = GameForm.font.StringWidth((tairyokuCost / 10) + "") / 6 * 7;
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, paraX + 46 + digitOffset, paraY + 96 - 13, 168 + tairyokuCost / 10 % 10 * 7, 101, 7, 10);
                        // The tens digit is drawn one 7-pixel cell left of the ones digit and only
                        // when the divided value reaches 10; no hundreds digit is drawn.
                        if (tairyokuCost / 10 >= 10)
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, (paraX + 46) - 7 + digitOffset, paraY + 96 - 13, 168 + tairyokuCost / 10 / 10 % 10 * 7, 101, 7, 10);
					}
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					// The highlight bar uses the same row formula as the list text, 106 + 16*row,
					// shifted up 13 pixels to sit behind the baseline.
					apdat_.frmGame_.FillRect(g, 22, 106 + 16 * GameForm.StatusY - 13, 113, 14);
					i = 0;
					// Six rows are laid out per page. Rows past ListMax get no text but still get
					// a touch region, whose option depends on the condition passed to AddTouch.
					for (; i < 6; i++) {
						int eduId = 0;
                        if (GameForm.FormX * 6 + i < GameForm.ListMax) {
                            eduId = GameForm.List[GameForm.FormX * 6 + i];
							g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
							// The Japanese layout indents names 4 pixels more and right-aligns
							// prices 5 pixels further left than the other layout.
							if (Language.Japanese()) {
                                apdat_.frmGame_.DrawString(g, GameForm.EduName[eduId], 27, 106 + 16 * i);
                                apdat_.frmGame_.DrawString(g, YEN("万", GameForm.EduHiyou[eduId]), 131, 106 + 16 * i, 1);
							} else {
                                apdat_.frmGame_.DrawString(g, GameForm.EduName[eduId], 23, 106 + 16 * i);
                                apdat_.frmGame_.DrawString(g, YEN("万", GameForm.EduHiyou[eduId]), 136, 106 + 16 * i, 1);
							}
						}
                        surface.GameView.AddTouch(g, 10, 22, 106 + 16 * i - 13, 113, 14, TYPE_STATUS_Y | i, GameForm.FormY + i < GameForm.ListMax ? bririlin.unity.surface.TouchOption.Create(16) : null);
                    }
                    // The employee figure alternates between pose 4 and 5 every three ticks.
                    apdat_.frmGame_.DrawHuman(g, paraX + 1, 164, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 4 + GameForm.KeyAnimeT / 3 % 2, 0);
                    // Gauge frame, then two bars sharing y 182: width is 1 + 2*(value / 10), so
                    // SyainTaikyu 55 gives 11 pixels, and a 1-pixel end cap is drawn where the
                    // first bar stops.
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 171, 175, 0, 109, 24, 5);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 171, 182, 0, 115, 1 + 2 * (GameForm.SyainTaikyu[GameForm.SyainIndex] / 10), 5);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 171 + 2 * (GameForm.SyainTaikyu[GameForm.SyainIndex] / 10), 182, 65, 115, 1, 5);
                    // The second bar, from a different source row, reads HumanTairyoku of the
                    // human linked by SyainHuman and is drawn over the first.
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 171, 182, 0, 120, 1 + 2 * (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] / 10), 5);
                    // At HumanTairyoku 20 or less the footer switches to a red warning text;
                    // otherwise a blue text is shown.
                    if (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] <= 20) {
                        g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[2041], 120, 210, -1);
                    }
                    else {
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[2040], 120, 210, -1);
                    }
                }
                else if (GameForm.FormPageNow == 1) {
                    // Page 1 is timed by FormTime: the sprite animation runs below 48, the
                    // progress bar and message below 55, sound and deltas from 64, new values
                    // after 76, a second sound and message after 86, the balloon choice after 98,
                    // and the prompt plus FormUnload after 108.
                    DrawBox(g, 17, 85, 219, 195);
					int fukiIndex = -1;
                    // Both counters advance once per draw on this page. FormTime drives the
                    // sequence and FormTime2 drives only the progress bar, so the two can be reset
                    // separately by other code.
                    GameForm.FormTime++;
                    GameForm.FormTime2++;
                    // The picture cell is picked by EduGraph of the chosen entry, 64 pixels per
                    // cell along the source row at y 32.
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 28, 98, 0 + 64 * GameForm.EduGraph[GameForm.EduIndex], 32, 64, 64);
                    // The bar fills over 40 ticks of FormTime2 and is capped at 100 percent; for
                    // example FormTime2 20 gives 50, so (52 - 2)*50/100 = 25 pixels. It is hidden
                    // once FormUnload is set or FormTime reaches 55.
                    if (GameForm.FormUnload == 0 && GameForm.FormTime < 55) {
                        int progress = GameForm.FormTime2 * 100 / 40;
                        if (progress > 100)
                            progress = 100;
						int barWidth = 52;
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 34, 104, 134, 148, 52, 8);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35, 104, 135, 156, (barWidth - 2) * progress / 100, 8);
					}
					g.SetColor(Graphics.GetColorOfRGB(241, 248, 240));
					apdat_.frmGame_.FillRect(g, 98, 98, 112, 64);
					int l = 0;
					// Each of the four rows gets its parameter icon and a 46 by 10 label sprite,
					// whose source y steps by 10 per row.
					for (; l < 4; l++) {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 100, 98 + 16 * (1 + l) - 14, 54 + 15 * l, 95, 14, 14);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 117, 98 + 16 * (1 + l) - 14 + 3, 168, 50 + 10 * l, 46, 10);
					}
                    // Equality test, so this sound plays on exactly one frame.
                    if (GameForm.FormTime == 64)
                        apdat_.frmGame_.SoundPlay(1, 9);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					l = 0;
					// Up to frame 76 the current values are shown. After that, the four-argument
					// ParaData is called with the job type and the row's LevelUpData, so the
					// number changes as the delta lands.
					for (; l < 4; l++)
                        if (GameForm.FormTime > 76) {
							{
                                apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, l, GameForm.SyainJobType[GameForm.SyainIndex], GameForm.LevelUpData[l]) + "", 184, 97 + 16 * (1 + l), 1);
							}
						} else {
                            apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, l) + "", 184, 97 + 16 * (1 + l), 1);
						}
					l = 0;
					// From frame 65 each delta is drawn: red when negative, blue with a leading
					// plus when positive, dark when zero.
					for (; l < 4; l++)
                        if (GameForm.FormTime > 64) {
                            str = GameForm.LevelUpData[l] + "";
                            if (GameForm.LevelUpData[l] < 0)
								g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                            else if (GameForm.LevelUpData[l] > 0) {
								g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
                                str = "+" + GameForm.LevelUpData[l];
							} else {
								g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							}
							// slide is (FormTime - 65)*2 capped at 12, so the text starts 12
							// pixels above the row baseline at frame 65 and settles on it at frame
							// 71.
							int slide = (GameForm.FormTime - 64 - 1) * 2;
							if (slide > 12)
								slide = 12;
							// The clip band covers one row, so the delta is hidden while it is
							// above its row.
							g.SetClip(20, 97 + 16 * (1 + l) - 12 - 2, 200, 15);
							apdat_.frmGame_.DrawString(g, str, 190, 97 + 16 * (1 + l) - 12 + slide);
							g.SetClip(0, 0, 240, 240);
						}
                    // The extra message shows only in frames 56 to 85 and only when LevelSuperUp
                    // is 1.
                    if (GameForm.FormTime > 55 && GameForm.FormTime < 86 && GameForm.LevelSuperUp == 1) {
						g.SetColor(Graphics.GetColorOfRGB(0, 0, 255));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[2039], 120, 186, -1);
					}
                    if (GameForm.FormTime > 86) {
                        if (GameForm.FormTime == 87)
                            apdat_.frmGame_.SoundPlay(1, 10);
						// Same slide scheme as the deltas: starts at frame 87, moves 2 pixels per
						// frame and stops after 6 frames at 12.
						int slideY = 0;
						slideY = (GameForm.FormTime - 86 - 1) * 2;
						if (slideY > 12)
							slideY = 12;
						// changed becomes 1 when any of the four LevelUpData entries is nonzero;
						// it picks both the balloon and the final message.
						int changed = 0;
						l = 0;
						for (; l < 4; l++)
                            if (GameForm.LevelUpData[l] != 0)
								changed = 1;
                        // After frame 108 the prompt button is drawn, FormUnload is set, and one
                        // full-screen touch region is added so a tap anywhere is accepted.
                        if (GameForm.FormTime > 108) {
							g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
							apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1916], 120, 210, -1);
                            GameForm.FormUnload = 1;
							surface.GameView.AddTouch(g, 2, 0, 0, 240, view_.GetGameHeight());
                        }
                        // Balloon choice after frame 98: a non-empty EduNewNaiyo gives 9.
                        // Otherwise a change with LevelSuperUp gives 34, any other change gives
                        // 21, and no change gives 23. Before frame 99 fukiIndex stays -1.
                        if (GameForm.FormTime > 98)
                            if (GameForm.EduNewNaiyo.Equals(System.String.Empty)) {
								if (changed == 1) {
                                    if (GameForm.LevelSuperUp == 1)
										fukiIndex = 34;
									else
										fukiIndex = 21;
								} else {
									fukiIndex = 23;
								}
							} else {
								fukiIndex = 9;
							}
						g.SetClip(20, 172, 200, 18);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        // Message choice mirrors the balloon logic. When EduNewNaiyo is set, its
                        // text is drawn in blue with an icon instead of one of the three fixed
                        // texts.
                        if (GameForm.EduNewNaiyo.Equals(System.String.Empty)) {
                            if (changed == 0)
                                apdat_.frmGame_.DrawString(g, GameForm.TextFile[2038], 120, 174 + slideY, -1);
                            else if (GameForm.LevelSuperUp == 1)
                                apdat_.frmGame_.DrawString(g, GameForm.TextFile[2037], 120, 174 + slideY, -1);
							else
                                apdat_.frmGame_.DrawString(g, GameForm.TextFile[2036], 120, 174 + slideY, -1);
                        } else {
                            // The icon sits left of the centred name: half the name's width plus
                            // 20 pixels left of the centre x 132.
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 132 - GameForm.font.StringWidth(GameForm.EduNewNaiyo) / 2 - 20, 174 + slideY - 13, 84, 69, 14, 14);
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
                            apdat_.frmGame_.DrawString(g, GameForm.EduNewNaiyo, 132, 174 + slideY, -1);
						}
						g.SetClip(0, 0, 240, 240);
					}
                    // Pose follows the balloon: 17 for balloons 9 and 34, 18 for 23, and an
                    // animated 8/9 for 21 and for -1 while no balloon is chosen yet.
                    if (fukiIndex == 9 || fukiIndex == 34) {
                        apdat_.frmGame_.DrawHuman(g, 52, 128, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 17, 0);
                    } else if (fukiIndex == 23) {
                        apdat_.frmGame_.DrawHuman(g, 52, 128, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 18, 0);
                    } else {
                        apdat_.frmGame_.DrawHuman(g, 52, 128, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT / 6 % 2, 0);
                    }
                    // 24 by 32 frames cycle through four cells, changing every 4 ticks, until
                    // frame 48.
                    if (GameForm.FormTime < 48)
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 48, 128, 0 + 24 * (GameForm.FormTime / 4 % 4), 0, 24, 32);
                    // The combined conditions reduce to FormTime 2 through 54.
                    if (GameForm.FormTime < 55 && GameForm.FormTime != 0 && GameForm.FormTime > 1) {
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[1593], GameForm.EduName[GameForm.EduIndex]), 120, 186, -1);
					}
                    // Balloon is built from a left half (source x 0, one pixel wider) and a right
                    // half ending at source x 72, then the text cell and the tail. For FukiWX 40
                    // the total width is 64 and half is 32, so the left piece spans x 28 to 60 and
                    // the text starts at x 40.
                    if (GameForm.FormTime > 108 && fukiIndex >= 0) {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 60 - (GameForm.FukiWX[fukiIndex] + 24) / 2, 103, 0, 195, (GameForm.FukiWX[fukiIndex] + 24) / 2 + 1, 18);
                        // The right piece starts at left + total - half; for odd totals this keeps
                        // the two halves meeting with no gap, since the left piece is one pixel
                        // wider.
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 60 - (GameForm.FukiWX[fukiIndex] + 24) / 2 + (GameForm.FukiWX[fukiIndex] + 24) - (GameForm.FukiWX[fukiIndex] + 24) / 2, 103, 72 - (GameForm.FukiWX[fukiIndex] + 24) / 2, 195, (GameForm.FukiWX[fukiIndex] + 24) / 2, 18);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgFukidasi, 60 - (GameForm.FukiWX[fukiIndex] + 24) / 2 + 12, 107, GameForm.FukiCX[fukiIndex], GameForm.FukiCY[fukiIndex], GameForm.FukiWX[fukiIndex], 10);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 58, 119, 95, 0, 5, 4);
					}
				}
            }
            // Mode 49 shows ten counts as 5 rows by 2 columns, each with a pending change.
            // FormTime advances only while FormX is 0, so with FormX 1 the animation holds its
            // current frame.
            if (GameForm.ModeForm == 49) {
                if (GameForm.FormX == 0) {
                    DrawWindow(g, 218, 170, 11, GameForm.TextFile[2034]);
                    GameForm.FormTime++;
                } else if (GameForm.FormX == 1) {
                    DrawWindow(g, 218, 170, 11, GameForm.TextFile[2035]);
                }
                // On the first frame each change is clamped so the resulting count stays within 0
                // to 999. For example, a count of 990 with +20 becomes +9, and a count of 5 with
                // -10 becomes -5. This writes back into ZinkoHenka.
                if (GameForm.FormTime == 1) {
                    apdat_.frmGame_.SoundPlay(1, 0);
					int i = 0;
					for (; i < 10; i++) {
                        // i % 5 picks the row and i / 5 the column, so i 0 to 4 covers column 0
                        // and 5 to 9 column 1.
                        if (GameForm.ZinkoHenka[i % 5][i / 5] + GameForm.GameZinko[i % 5][i / 5] > 999)
                            GameForm.ZinkoHenka[i % 5][i / 5] = 999 - GameForm.GameZinko[i % 5][i / 5];
                        if (GameForm.ZinkoHenka[i % 5][i / 5] + GameForm.GameZinko[i % 5][i / 5] < 0)
                            GameForm.ZinkoHenka[i % 5][i / 5] = -GameForm.GameZinko[i % 5][i / 5];
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// Before FormUnload is set the total counts only the stored values; afterwards it
				// includes the clamped changes, so the header jumps to the new total once the
				// animation ends.
				int fanTotal = 0;
				int l = 0;
				for (; l < 10; l++)
                    if (GameForm.FormUnload == 0)
                        fanTotal += GameForm.GameZinko[l % 5][l / 5];
					else
                        fanTotal += GameForm.GameZinko[l % 5][l / 5] + GameForm.ZinkoHenka[l % 5][l / 5];
				// Company name and formatted total are joined with a tab, which StringUtil.Replace
				// splits into the template's placeholders.
				string args = GameForm.KaishaName + "\t" + UNI(System.String.Empty, fanTotal);
                apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[2060], args), 120, 82, -1);
                DrawFan(g);
                if (Language.Japanese())
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[2022], 30, 210);
                else
                    apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[2022], 30, 210);
                // Percent change against GameKakoZinko in integer math: 1200 against 1000 gives
                // 20, 900 gives -10, and 1005 gives 0. rate stays 0 when the baseline is 0, which
                // avoids a division by zero.
                int rate = 0;
                if (GameForm.GameKakoZinko > 0)
                    rate = fanTotal * 100 / GameForm.GameKakoZinko - 100;
                // Positive and negative changes are both shown as a sign and a magnitude; the
                // negative case negates the value so the minus is not printed twice.
                if (rate > 0 && GameForm.GameKakoZinko > 0) {
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
                    if (Language.Japanese())
                        apdat_.frmGame_.DrawString(g, "+ " + (fanTotal * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
					else
                        apdat_.frmGame_.DrawStringS(g, "+ " + (fanTotal * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
                } else if (rate < 0 && GameForm.GameKakoZinko > 0) {
					g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                    if (Language.Japanese())
                        apdat_.frmGame_.DrawString(g, "- " + -(fanTotal * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
					else
                        apdat_.frmGame_.DrawStringS(g, "- " + -(fanTotal * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
                } else if (rate == 0) {
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    // With no baseline the total is put into a text template and prefixed with a
                    // plus, instead of showing a percentage.
                    if (GameForm.GameKakoZinko == 0) {
                        str = StringUtil.Replace(GameForm.TextFile[1052], JString.ValueOf(fanTotal));
						if (Language.Japanese())
                            apdat_.frmGame_.DrawString(g, "+ " + str, 210, 210, 1);
						else
                            apdat_.frmGame_.DrawStringS(g, "+ " + str, 210, 210, 1);
                    } else {
                        if (Language.Japanese())
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1150], 204, 210, 1);
						else
                            apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[1150], 204, 210, 1);
					}
				}
				// shown stays 0 only when FormTime is at most 43 and every change is zero; that
				// case triggers the two fallback lines below.
				int shown = 0;
				l = 0;
				for (; l < 5; l++)
					for (int col = 0; col < 2; col++) {
						int count = 0;
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        // Up to frame 43 only the changes are drawn, and they blink: visible in
                        // frames 6 to 15 and 23 to 43, hidden otherwise.
                        if (GameForm.FormTime <= 43) {
                            if (GameForm.ZinkoHenka[l][col] != 0) {
								shown = 1;
                                if (GameForm.FormTime >= 6 && GameForm.FormTime <= 15 || GameForm.FormTime >= 23 && GameForm.FormTime <= 43) {
                                    if (GameForm.ZinkoHenka[l][col] > 0) {
										g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
                                        apdat_.frmGame_.DrawString(g, "+" + GameForm.ZinkoHenka[l][col], 32 + 6 * (11 + 11 * col), 106 + 17 * l + 6 + 7, 1);
                                    } else if (GameForm.ZinkoHenka[l][col] < 0) {
										g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                                        apdat_.frmGame_.DrawString(g, GameForm.ZinkoHenka[l][col] + "", 32 + 6 * (11 + 11 * col), 106 + 17 * l + 6 + 7, 1);
									}
								}
							}
						} else {
							// After frame 43 the new value is drawn instead. slide starts at 18
							// for gains and -18 for losses and moves one pixel per frame toward 0,
							// reaching it at frame 61. Gains rise into place from below and losses
							// drop from above.
							shown = 1;
							int slide = 0;
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                            if (GameForm.ZinkoHenka[l][col] > 0) {
								g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
								slide = 18 - (GameForm.FormTime - 43);
								if (slide < 0)
									slide = 0;
                            } else if (GameForm.ZinkoHenka[l][col] < 0) {
								g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
								slide = -18 + (GameForm.FormTime - 43);
								if (slide > 0)
									slide = 0;
							}
							// Clipping to a 16-pixel band for the row hides the value until it
							// moves into its row.
							g.SetClip(0, 106 + 17 * l + 6 + 7 - 12 - 2, 240, 16);
                            apdat_.frmGame_.DrawString(g, (GameForm.GameZinko[l][col] + GameForm.ZinkoHenka[l][col]) + "", 32 + 6 * (11 + 11 * col), 106 + 17 * l + 6 + 7 + slide, 1);
							g.SetClip(0, 0, 240, 240);
						}
                        // The bar uses the same before/after switch as the header total, so bars
                        // change length when FormUnload is set.
                        if (GameForm.FormUnload == 0) {
                            count = GameForm.GameZinko[l][col];
						} else {
                            count = GameForm.GameZinko[l][col] + GameForm.ZinkoHenka[l][col];
						}
						// Piecewise bar scale: 0 to 299 maps to 0 to 24 pixels, 300 to 499 to 24
						// to 30, and 500 to 999 to 30 to 38. For example 150 gives 12, 400 gives
						// 27 and 999 gives 38.
						int barLength = 0;
						if (count < 300) {
							barLength = 24 * count / 300;
						} else if (count < 500) {
							barLength = 24 + 6 * (count - 300) / 200;
						} else {
							barLength = 30 + 8 * (count - 500) / 499;
						}
						// Any positive count shows at least one pixel, since small counts such as
						// 10 would otherwise round down to 0.
						if (barLength == 0 && count > 0)
							barLength = 1;
						if (barLength > 0) {
                            // Two layered strips are drawn with the same length, followed by a
                            // 1-pixel end cap just past the bar.
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * col), 110 + 17 * l, 134, 148, barLength, 8);
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * col), 110 + 17 * l, 134, 156, barLength, 8);
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * col) + barLength, 110 + 17 * l, 185, 148, 1, 8);
						}
					}
				if (shown == 0) {
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[2032], 146, 143, -1);
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[2033], 146, 160, -1);
				}
                // 18 - (FormTime - 43) drops below 0 from frame 62, one frame after the values
                // finish sliding, so FormUnload is set from then on.
                if (18 - (GameForm.FormTime - 43) < 0)
                    GameForm.FormUnload = 1;
                // From frame 67 a small indicator blinks, its height switching between 0 and 3
                // every 8 ticks.
                if (18 - (GameForm.FormTime - 43) < -5)
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 212, 206, 60, 0, 6, 3 * (GameForm.FormTime / 8 % 2));
                // One full-screen touch region of type 4 covers the whole screen.
                surface.GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
            }
            // Mode 50 pages through five categories with StatusX, listing up to TaisyoZyusyoMax
            // entries (at most five drawn) with a value and a name each.
            if (GameForm.ModeForm == 50) {
                // The page count is fixed at 5 and does not come from data.
                DrawWindow(g, 218, 170, 11, GameForm.TextFile[2031] + (GameForm.StatusX + 1) + "/5");
                surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
                surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				if (Language.Japanese())
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[2030], 38, 82);
				else
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[2030], 22, 82);
                // The category heading text is indexed by 1350 + StatusX.
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1350 + GameForm.StatusX], 152, 82);
				DrawBox(g, 18, 85, 220, 195);
				int i = 0;
				// Rows are 18 pixels apart starting at baseline 112; the icon is drawn 16 pixels
				// above each baseline.
				for (; i < 5; i++)
                    if (GameForm.TaisyoZyusyoMax[GameForm.StatusX] > i) {
                        // Icon source depends on the category: categories 0, 1 and 3 share source
                        // x 16, category 2 uses x 32 and category 4 uses x 0.
                        if (GameForm.StatusX == 0 || GameForm.StatusX == 1 || GameForm.StatusX == 3)
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 30, 112 + 18 * i - 12 - 4, 16, 176, 16, 17);
                        else if (GameForm.StatusX == 2)
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 30, 112 + 18 * i - 12 - 4, 32, 176, 16, 17);
                        else if (GameForm.StatusX == 4)
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 30, 112 + 18 * i - 12 - 4, 0, 176, 16, 17);
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[1594], JString.ValueOf(GameForm.TaisyoZyusyoYear[GameForm.StatusX][i])), 90, 112 + 18 * i, 1);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						// Names are clipped at x 212 so long entries stop inside the box.
						g.SetClip(0, 0, 212, 240);
                        apdat_.frmGame_.DrawString(g, GameForm.TaisyoZyusyoName[GameForm.StatusX][i], 96, 112 + 18 * i);
						g.SetClip(0, 0, 240, 240);
					}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                // An empty category shows a footer plus two explanation lines indexed 1800 +
                // 2*StatusX and the next one; StatusX 2 uses 1804 and 1805.
                if (GameForm.TaisyoZyusyoMax[GameForm.StatusX] == 0) {
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[2029], 120, 210, -1);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1800 + GameForm.StatusX * 2], 120, 138, -1);
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1800 + GameForm.StatusX * 2 + 1], 120, 154, -1);
				} else {
                    apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[1595], JString.ValueOf(GameForm.TaisyoZyusyoMax[GameForm.StatusX])), 120, 210, -1);
				}
			}
            // Mode 51 shows eight sliders in two columns of four. Column is i / 4 and row is i %
            // 4, so i 5 sits at x 136 with the track at y 117.
            if (GameForm.ModeForm == 51) {
                DrawWindow(g, 220, 214, 11, GameForm.TextFile[1596]);
				DrawBox(g, 16, 64, 224, 198);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				int i = 0;
				// Each slider gets its name, an empty 60-pixel track and a fill.
				for (; i < 8; i++) {
                    apdat_.frmGame_.DrawString(g, GameForm.HoukouName[i], 24 + 112 * (i / 4), 82 + 32 * (i % 4));
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 36 + 112 * (i / 4), 94 + 32 * (i % 4) - 9, 60, 11, 114, 234, 60, 15);
                    // Fill width is 6 pixels per HoukouPoint, so a full 60-pixel track corresponds
                    // to 10 points.
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 36 + 112 * (i / 4), 94 + 32 * (i % 4) - 9, 6 * GameForm.HoukouPoint[i], 11, 114, 219, 6 * GameForm.HoukouPoint[i], 15);
                    // A drag region is added when no type-31 touch is active, or when the active
                    // one is this slider, so other sliders stop taking input during a drag.
                    if (!view_.CheckFirstTouch(31) || view_.CheckFirstTouch(31, TYPE_STATUS_Y | i))
                        surface.GameView.AddTouch(g, 31, 36 + 112 * (i / 4), 94 + 32 * (i % 4) - 9, 60, 11, TYPE_STATUS_Y | i, bririlin.unity.surface.TouchOption.Drag(8, 0));
				}
                // StatusY 0 to 7 selects a slider and gets arrows beside it; any higher value
                // highlights the button.
                if (GameForm.StatusY <= 7) {
                    // Touch margins are mirrored between columns: the left column widens the outer
                    // side of its left arrow and the right column the outer side of its right
                    // arrow.
                    int[][] margins = (GameForm.StatusY / 4) == 0 ? new int[][] {new int[]{30, 8, 12, 12}, new int[]{10, 16, 12, 12}} : new int[][] {new int[]{12, 10, 12, 12}, new int[]{10, 30, 12, 12}};
					bririlin.unity.surface.TouchOption leftOption = bririlin.unity.surface.TouchOption.Create(1);
                    // While a type-31 touch is active the arrows use Create(1), otherwise a
                    // default option; each gets a new margin array copied from the table.
                    if (!apdat_.frmGame_.touchPanel_.CheckFirstTouch(31)) {
						leftOption = bririlin.unity.surface.TouchOption.Create();
					}
					leftOption.margin = new int[] {margins[0][0], margins[0][1], margins[0][2], margins[0][3]};
					bririlin.unity.surface.TouchOption rightOption = bririlin.unity.surface.TouchOption.Create(1);
                    if (!apdat_.frmGame_.touchPanel_.CheckFirstTouch(31)) {
						rightOption = bririlin.unity.surface.TouchOption.Create();
					}
					rightOption.margin = new int[] {margins[1][0], margins[1][1], margins[1][2], margins[1][3]};
                    // Arrows sit just outside the selected track and wobble one pixel outward with
                    // KeyAnimeT / 2 % 2.
                    surface.GameView.AddTouch(g, 23, 35 + 112 * (GameForm.StatusY / 4) - 9 - GameForm.KeyAnimeT / 2 % 2, 86 + 32 * (GameForm.StatusY % 4), 10, 13, 16, leftOption);
                    surface.GameView.AddTouch(g, 1, 35 + 112 * (GameForm.StatusY / 4) + 68 + GameForm.KeyAnimeT / 2 % 2, 86 + 32 * (GameForm.StatusY % 4), 10, 13, 18, rightOption);
				} else {
					// With StatusY above 7 the button is highlighted and its arrow animates.
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					apdat_.frmGame_.FillRect(g, 158, 214, 52, 14);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 206 + GameForm.KeyAnimeT / 3 % 2, 217, 66, 0, 16, 10);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 22, 205, 70, 69, 14, 14);
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 22, 221, 84, 69, 14, 14);
                apdat_.frmGame_.DrawString(g, GameForm.ZyanruName[GameForm.KikakuZyanru], 40, 217);
                apdat_.frmGame_.DrawString(g, GameForm.NaiyoName[GameForm.KikakuNaiyo], 40, 233);
                // A level below 10 shows a red text. Otherwise a label image and a digit cell at
                // source x level / 10 * 10 are drawn, so 37 picks x 30.
                if (GameForm.ZyanruLevel[GameForm.KikakuZyanru] < 10) {
					g.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1107], 122, 217);
				} else {
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 115, 208, 73, 84, 16, 10);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 133, 207, 0 + GameForm.ZyanruLevel[GameForm.KikakuZyanru] / 10 * 10, 139, 10, 11);
				}
                if (GameForm.NaiyoLevel[GameForm.KikakuNaiyo] < 10) {
					g.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1107], 122, 233);
				} else {
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 115, 224, 73, 84, 16, 10);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 133, 223, 0 + GameForm.NaiyoLevel[GameForm.KikakuNaiyo] / 10 * 10, 139, 10, 11);
				}
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				if (Language.Japanese())
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[2028], 48, 58);
				else
                    apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[2028], 38, 58);
                // The ones digit is cut from source row 150 when the value is 0 and from row 139
                // otherwise. The tens digit is added only from 10 upward, at a position that
                // differs between the two language layouts.
                if (GameForm.HoukouPointNow == 0) {
					if (Language.Japanese()) {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 180, 47, GameForm.HoukouPointNow % 10 * 10, 150, 10, 11);
					} else {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192, 47, GameForm.HoukouPointNow % 10 * 10, 150, 10, 11);
					}
				} else {
					if (Language.Japanese()) {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 180, 47, GameForm.HoukouPointNow % 10 * 10, 139, 10, 11);
					} else {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192, 47, GameForm.HoukouPointNow % 10 * 10, 139, 10, 11);
					}
                    if (GameForm.HoukouPointNow >= 10)
						if (Language.Japanese()) {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 163, 47, GameForm.HoukouPointNow / 10 % 10 * 10, 139, 10, 11);
						} else {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 183, 47, GameForm.HoukouPointNow / 10 % 10 * 10, 139, 10, 11);
						}
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1093], 184, 227, -1);
				// The button's touch region exists only while no type-31 drag is active, so
				// releasing a slider does not also press the button.
				if (!view_.CheckFirstTouch(31)) {
                    surface.GameView.AddTouch(g, 2, 158, 214, 52, 14, TYPE_STATUS_Y | 8);
				}
			}
            // Mode 52 shows one offer picked by ZyuchuAnken at KikakuZyuchu, with a scene, a round
            // count and a reward, and one confirm button.
            if (GameForm.ModeForm == 52) {
                DrawWindow(g, 218, 150, 11, StringUtil.Replace(GameForm.TextFile[1597], GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]]));
                apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 20, 82, 0, 30, 201, 79);
                apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 20, 82, 0, 0, 201, 1);
                g.SetClip(20, 83, 199, 77);
                // The three figures alternate poses every three ticks; the middle one counts down
                // while the others count up, so neighbours move out of step.
                apdat_.frmGame_.DrawHuman(g, 58, 138, 10, 15, 4 + GameForm.KeyAnimeT / 3 % 2);
                apdat_.frmGame_.DrawHuman(g, 82, 138, GameForm.SyainFaceG[0], GameForm.SyainBodyG[0], 5 - GameForm.KeyAnimeT / 3 % 2);
                apdat_.frmGame_.DrawHuman(g, 143, 138, GameForm.AnkenFace[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]], GameForm.AnkenBody[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]], 8 + GameForm.KeyAnimeT / 3 % 2);
                g.SetClip(0, 0, 240, 240);
				g.SetColor(Graphics.GetColorOfRGB(0, 0, 128));
                // FormTime is only read here and not advanced, so its value comes from elsewhere.
                apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[2026], JString.ValueOf(GameForm.FormTime)), 120, 178, -1);
                apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 92, 0, 109, 165, 18);
                // The reward is prefixed with a plus and formatted by YEN with the given unit.
                apdat_.frmGame_.DrawString(g, "+" + YEN("万円", GameForm.ZyuchuHousyu[GameForm.KikakuZyuchu]), 192, 107, 1);
				g.SetColor(Graphics.GetColorOfRGB(228, 237, 252));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1147], 69, 107, -1);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				apdat_.frmGame_.FillRect(g, 88, 186, 64, 14);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1598], 120, 199, -1);
                // The button's touch region has no TYPE_STATUS flag, unlike the rows in other
                // modes.
                surface.GameView.AddTouch(g, 2, 88, 186, 64, 14);
            }
            // Mode 53 advances FormTime on every draw and animates the ten counts into view, then
            // shows the change against GameKakoZinko from frame 32.
            if (GameForm.ModeForm == 53) {
                GameForm.FormTime++;
                DrawWindow(g, 218, 170, 11, GameForm.TextFile[2025]);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// This total always uses GameZinko without pending changes, unlike mode 49.
				int fanTotal = 0;
				int l = 0;
				for (; l < 10; l++)
                    fanTotal += GameForm.GameZinko[l % 5][l / 5];
				DrawFan(g);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                // Before frame 32 the header shows the company name; from then on it shows the
                // total with the same tab-joined template as mode 49.
                if (GameForm.FormTime < 32)
                    apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[2024], GameForm.KaishaName), 120, 82, -1);
				else {
					string args = GameForm.KaishaName + "\t" + UNI(System.String.Empty, fanTotal);
                    apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[2060], args), 120, 82, -1);
				}
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                // The footer text blinks in four on-phases of 4 frames each: 0-3, 8-11, 16-19 and
                // 24-27.
                if (GameForm.FormTime >= 0 && GameForm.FormTime < 4 || GameForm.FormTime >= 8 && GameForm.FormTime < 12 || GameForm.FormTime >= 16 && GameForm.FormTime < 20 || GameForm.FormTime >= 24 && GameForm.FormTime < 28) {
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[2023], 120, 210, -1);
                } else if (GameForm.FormTime >= 32) {
                    GameForm.FormUnload = 1;
                    if (Language.Japanese())
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[2022], 30, 210);
                    else
                        apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[2022], 30, 210);
                    // Same integer percent rule and zero-baseline guard as mode 49.
                    int rate = 0;
                    if (GameForm.GameKakoZinko > 0)
                        rate = fanTotal * 100 / GameForm.GameKakoZinko - 100;
                    if (rate > 0 && GameForm.GameKakoZinko > 0) {
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
                        if (Language.Japanese())
                            apdat_.frmGame_.DrawString(g, "+ " + (fanTotal * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
                        else
                            apdat_.frmGame_.DrawStringS(g, "+ " + (fanTotal * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
                    } else if (rate < 0 && GameForm.GameKakoZinko > 0) {
                        g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                        if (Language.Japanese())
                            apdat_.frmGame_.DrawString(g, "- " + -(fanTotal * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
                        else
                            apdat_.frmGame_.DrawStringS(g, "- " + -(fanTotal * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
                    } else if (rate == 0) {
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        // With no baseline the raw total is printed after a plus, without the text
                        // template mode 49 uses.
                        if (GameForm.GameKakoZinko == 0) {
                            if (Language.Japanese())
                                apdat_.frmGame_.DrawString(g, "+ " + fanTotal, 210, 210, 1);
                            else
                                apdat_.frmGame_.DrawStringS(g, "+ " + fanTotal, 210, 210, 1);
                        } else {
                            if (Language.Japanese())
                                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1150], 210, 210, 1);
                            else
                                apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[1150], 210, 210, 1);
                        }
                    }
                }
                // The list starts 17 pixels above its final place and moves down one pixel per
                // frame from frame 10, reaching 0 at frame 27.
                int slide = 0;
                if (GameForm.FormTime < 10)
                    slide = -17;
                else {
					slide = -17 + (GameForm.FormTime - 10);
					if (slide > 0)
						slide = 0;
				}
                // Clipping to y 106 through 189 hides rows while they are above the list area.
                g.SetClip(0, 106, 240, 84);
				l = 0;
                // Twelve entries are indexed as l % 6 for the row and l / 6 for the column, six
                // rows per column.
                for (; l < 12; l++) {
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, GameForm.GameZinko[l % 6][l / 6] + "", 32 + 6 * (11 + 11 * (l / 6)), 106 + 17 * (l % 6) + 6 + 7 + slide, 1);
					// Bar length uses the same piecewise scale and one-pixel minimum as mode 49.
					int barLength = 0;
                    if (GameForm.GameZinko[l % 6][l / 6] < 300) {
                        barLength = 24 * GameForm.GameZinko[l % 6][l / 6] / 300;
                    } else if (GameForm.GameZinko[l % 6][l / 6] < 500) {
                        barLength = 24 + 6 * (GameForm.GameZinko[l % 6][l / 6] - 300) / 200;
					} else {
                        barLength = 30 + 8 * (GameForm.GameZinko[l % 6][l / 6] - 500) / 499;
					}
                    if (barLength == 0 && GameForm.GameZinko[l % 6][l / 6] > 0)
						barLength = 1;
					if (barLength > 0) {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (l / 6)), 110 + 17 * (l % 6) + slide, 134, 148, barLength, 8);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (l / 6)), 110 + 17 * (l % 6) + slide, 134, 156, barLength, 8);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (l / 6)) + barLength, 110 + 17 * (l % 6) + slide, 185, 148, 1, 8);
					}
				}
				g.SetClip(0, 0, 240, 240);
				surface.GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
			}
            // Mode 55 picks three parts with StatusY 0 to 2 and confirms with 3, showing the
            // combined cost above.
            if (GameForm.ModeForm == 55) {
                DrawWindow(g, 218, 170, 11, GameForm.TextFile[1599]);
                // KikakuHiyou is rebuilt from the three part costs on every draw, so it always
                // matches the current selection; other code reading it sees the value from the
                // last draw.
                GameForm.KikakuHiyou = 0;
                GameForm.KikakuHiyou += GameForm.CPUHiyou[GameForm.KikakuCPU];
                GameForm.KikakuHiyou += GameForm.MediaHiyou[GameForm.KikakuMedia];
                GameForm.KikakuHiyou += GameForm.KeitaiHiyou[GameForm.KikakuKeitai];
                apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 19, 86, 0, 0, 201, 109);
                g.SetClip(20, 87, 199, 107);
                apdat_.frmGame_.DrawHuman(g, 34, 172, 10, 15, 4);
                apdat_.frmGame_.DrawHuman(g, 52, 172, GameForm.SyainFaceG[0], GameForm.SyainBodyG[0], 4);
                int j = 0;
                int k = 1;
                for (; k < GameForm.KaishaZisyaMax; k++) {
                    if (GameForm.ZisyaSyain[k] >= 0) {
                        apdat_.frmGame_.DrawHuman(g, 191 - 16 * j, 172, GameForm.SyainFaceG[GameForm.ZisyaSyain[k]], GameForm.SyainBodyG[GameForm.ZisyaSyain[k]], 8);
                        j++;
                    }
                }
                g.SetClip(0, 0, 240, 240);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                // The cost turns red unless Shikin is strictly greater, the same rule as mode 45.
                if (GameForm.Shikin > GameForm.KikakuHiyou)
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                else
                    g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                // Right edge at x 214, six pixels further right than mode 45.
                apdat_.frmGame_.DrawString(g, YEN("万", GameForm.KikakuHiyou), 214, 82, 1);
                apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 94, 0, 109, 165, 18);
                apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 117, 0, 109, 165, 18);
                apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 140, 0, 109, 165, 18);
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                int offset;
                if (Language.Japanese())
                    offset = 0;
                else
                    offset = -14;
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1090], 108 + offset, 82);
                g.SetColor(Graphics.GetColorOfRGB(228, 237, 252));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1765], 56, 108);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1766], 56, 131);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1767], 56, 154);
                // Row touch regions are 28 pixels tall and start 2 pixels lower than mode 45's, at
                // 23-pixel spacing.
                surface.GameView.AddTouch(g, 3, 30, 88, 185, 28, TYPE_STATUS_Y);
                surface.GameView.AddTouch(g, 3, 30, 111, 185, 28, TYPE_STATUS_Y | 1);
                surface.GameView.AddTouch(g, 3, 30, 134, 185, 28, TYPE_STATUS_Y | 2);
                surface.GameView.AddTouch(g, 2, 88, 197, 64, 14, TYPE_STATUS_Y | 3);
                g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                // The highlight width follows the selected row's text width plus 4 pixels, unlike
                // mode 45's fixed width.
                if (GameForm.StatusY == 0)
                    apdat_.frmGame_.FillRect(g, 112, 108 + 23 * GameForm.StatusY - 12, GameForm.font.StringWidth(GameForm.CPUName[GameForm.KikakuCPU]) + 4, 14);
                else if (GameForm.StatusY == 1)
                    apdat_.frmGame_.FillRect(g, 112, 108 + 23 * GameForm.StatusY - 12, GameForm.font.StringWidth(GameForm.MediaName[GameForm.KikakuMedia]) + 4, 14);
                else if (GameForm.StatusY == 2)
                    apdat_.frmGame_.FillRect(g, 112, 108 + 23 * GameForm.StatusY - 12, GameForm.font.StringWidth(GameForm.KeitaiName[GameForm.KikakuKeitai]) + 4, 14);
                else if (GameForm.StatusY == 3)
                    apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawString(g, GameForm.CPUName[GameForm.KikakuCPU], 114, 108);
                apdat_.frmGame_.DrawString(g, GameForm.MediaName[GameForm.KikakuMedia], 114, 131);
                apdat_.frmGame_.DrawString(g, GameForm.KeitaiName[GameForm.KikakuKeitai], 114, 154);
                // All three row cases use the same formula with StatusY; any other value puts the
                // arrow beside the button.
                if (GameForm.StatusY == 0)
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192 + GameForm.KeyAnimeT / 3 % 2, 108 + 23 * GameForm.StatusY - 12 + 2, 66, 0, 16, 10);
                else if (GameForm.StatusY == 1)
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192 + GameForm.KeyAnimeT / 3 % 2, 108 + 23 * GameForm.StatusY - 12 + 2, 66, 0, 16, 10);
                else if (GameForm.StatusY == 2)
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192 + GameForm.KeyAnimeT / 3 % 2, 108 + 23 * GameForm.StatusY - 12 + 2, 66, 0, 16, 10);
                else
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 152 + GameForm.KeyAnimeT / 3 % 2, 200, 66, 0, 16, 10);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1093], 120, 210, -1);
            }
            // Mode 56 shows a fixed scene of five figures with hard-coded face and body ids, one
            // speech balloon and a continue prompt.
            if (GameForm.ModeForm == 56) {
                DrawWindow(g, 220, 170, 11, GameForm.TextFile[2021]);
                DrawBox(g, 17, 85, 222, 193);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[2018], 120, 82, -1);
                apdat_.frmGame_.DrawHuman(g, 47, 140, 40, 23, 4 + GameForm.KeyAnimeT / 3 % 2);
                apdat_.frmGame_.DrawHuman(g, 79, 140, 33, 24, 5 - GameForm.KeyAnimeT / 3 % 2);
                apdat_.frmGame_.DrawHuman(g, 111, 140, 32, 20, 4 + GameForm.KeyAnimeT / 3 % 2);
                apdat_.frmGame_.DrawHuman(g, 143, 140, 33, 24, 9 - GameForm.KeyAnimeT / 3 % 2);
                apdat_.frmGame_.DrawHuman(g, 175, 140, 40, 23, 8 + GameForm.KeyAnimeT / 3 % 2);
                // The balloon index is fixed at 44, so the check below is always true.
                int fukiIndex = 44;
                if (fukiIndex >= 0) {
                    int baseX = 120;
                    int baseY = 130;
                    // The balloon uses the same three-piece build as mode 47, centred on baseX 120
                    // with its top at baseY - 22.
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, baseX - (GameForm.FukiWX[fukiIndex] + 24) / 2, baseY - 1 - 21, 0, 195, (GameForm.FukiWX[fukiIndex] + 24) / 2 + 1, 18);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, baseX - (GameForm.FukiWX[fukiIndex] + 24) / 2 + (GameForm.FukiWX[fukiIndex] + 24) - (GameForm.FukiWX[fukiIndex] + 24) / 2, baseY - 1 - 21, 72 - (GameForm.FukiWX[fukiIndex] + 24) / 2, 195, (GameForm.FukiWX[fukiIndex] + 24) / 2, 18);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgFukidasi, baseX - (GameForm.FukiWX[fukiIndex] + 24) / 2 + 12, baseY - 1 - 21 + 4, GameForm.FukiCX[fukiIndex], GameForm.FukiCY[fukiIndex], GameForm.FukiWX[fukiIndex], 10);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, baseX - 2, baseY - 1 - 21 + 16, 95, 0, 5, 4);
                }
                g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                apdat_.frmGame_.FillRect(g, 94, 197, 52, 14);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1916], 120, 210, -1);
                // A full-screen touch region of type 2 accepts a tap anywhere.
                surface.GameView.AddTouch(g, 2, 0, 0, 240, view_.GetGameHeight());
            }
            // Mode 57 shows one hardware entry with its image, its three chosen parts and two
            // buttons picked by StatusX.
            if (GameForm.ModeForm == 57) {
                DrawWindow(g, 220, 170, 11, GameForm.TextFile[1600]);
                DrawBox(g, 17, 85, 223, 195);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.HardIndex], 120, 82, -1);
                // The hardware image is set up through SetImage_Hardware before it is drawn from
                // the same imgHard slot.
                apdat_.frmGame_.SetImage_Hardware(GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]], GameForm.HardGraph[GameForm.HardIndex]);
                apdat_.frmGame_.DrawImage(g, GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]], 32, 102, 0, 0, 80, 64);
                g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				// In the non-Japanese layout the first button is wider: 82 pixels starting 16
				// pixels further left, with the arrow moved 15 pixels right. The second button
				// keeps the 52-pixel layout.
				int cursorOffset = 0;
				if (Language.Japanese()) {
                    apdat_.frmGame_.FillRect(g, 60 + 72 * GameForm.StatusX - 2, 197, 52, 14);
				} else if (GameForm.StatusX == 0) {
					cursorOffset = 15;
                    apdat_.frmGame_.FillRect(g, 60 + 72 * GameForm.StatusX - 2 - 16, 197, 82, 14);
				} else {
                    apdat_.frmGame_.FillRect(g, 60 + 72 * GameForm.StatusX - 2, 197, 52, 14);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1768], 84, 210, -1);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1893], 156, 210, -1);
                // Button touch regions report StatusX 0 and 1; they keep the 52-pixel size even
                // where the first highlight is wider.
                surface.GameView.AddTouch(g, 2, 58, 197, 52, 14, TYPE_STATUS_X);
                surface.GameView.AddTouch(g, 2, 130, 197, 52, 14, TYPE_STATUS_X | 1);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1765], 128, 106);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1766], 128, 138);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1767], 128, 170);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawString(g, GameForm.CPUName[GameForm.KikakuCPU], 174, 122, -1);
                apdat_.frmGame_.DrawString(g, GameForm.MediaName[GameForm.KikakuMedia], 174, 154, -1);
                apdat_.frmGame_.DrawString(g, GameForm.KeitaiName[GameForm.KikakuKeitai], 174, 186, -1);
                apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[1769], JString.ValueOf(GameForm.KaishaHardMax)), 72, 186, -1);
                // The arrow sits at 108 + 72*StatusX and moves one pixel left on alternate
                // three-tick spans.
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 108 + 72 * GameForm.StatusX - GameForm.KeyAnimeT / 3 % 2 + cursorOffset, 200, 66, 0, 16, 10);
            }
            // Mode 100 with NetPage 0 shows two record pages selected by StatusX, with page arrows
            // like mode 47.
            if (GameForm.ModeForm == 100 && GameForm.NetPage == 0) {
                DrawWindow(g, 180, 140, 0, GameForm.TextFile[1941] + " " + (GameForm.StatusX + 1) + "/2");
                // Page arrows use the same wobble and enlarged margins as the mode-47 arrows,
                // placed for the narrower 180-wide window.
                surface.GameView.AddTouch(g, 23, 42 - GameForm.KeyAnimeT / 2 % 3, 55, 4, 8, 16, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
                surface.GameView.AddTouch(g, 1, 192 + GameForm.KeyAnimeT / 2 % 3, 55, 4, 8, 18, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
                apdat_.frmGame_.DrawHuman(g, 45, 72, 32, 20, 4);
                apdat_.frmGame_.DrawHuman(g, 179, 69, 33, 24, 8);
                DrawBox(g, 39, 93, 201, 182);
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110, 102, 208, 148, 21, 15);
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1784 + GameForm.StatusX], 120, 87, -1);
                g.SetColor(Graphics.GetColorOfRGB(0, 0, 60));
                // When a record's value is 0 a fixed text replaces the name. The Japanese layout
                // puts the text 4 pixels lower.
                if (GameForm.KirokuSuzi[GameForm.StatusX] == 0) {
                    if (Language.Japanese()) {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1192], 120, 138, -1);
                    } else {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1192], 120, 134, -1);
                    }
                } else if (Language.Japanese()) {
                    apdat_.frmGame_.DrawString(g, GameForm.KirokuName[GameForm.StatusX], 120, 138, -1);
                }
                else {
                    apdat_.frmGame_.DrawString(g, GameForm.KirokuName[GameForm.StatusX], 120, 134, -1);
                }
                g.SetColor(Graphics.GetColorOfRGB(200, 100, 60));
                // Page 0 formats its value with JG_hon and page 1 with YEN; the non-Japanese
                // layout moves the value 6 pixels lower.
                if (GameForm.StatusX == 0) {
                    if (Language.Japanese()) {
                        apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.KirokuSuzi[GameForm.StatusX]), 180, 164, 1);
                    } else {
                        apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.KirokuSuzi[GameForm.StatusX]), 180, 170, 1);
                    }
                }
                else if (Language.Japanese()) {
                    apdat_.frmGame_.DrawString(g, YEN("万円", GameForm.KirokuSuzi[GameForm.StatusX]), 180, 164, 1);
                }
                else {
                    apdat_.frmGame_.DrawString(g, YEN("万円", GameForm.KirokuSuzi[GameForm.StatusX]), 180, 170, 1);
                }
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                if (Language.Japanese()) {
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1715], 60, 164);
                }
                else {
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1715], 60, 152);
                }
            }
            // Any NetPage above 0 is drawn entirely by DrawNetRank.
            if (GameForm.ModeForm == 100 && GameForm.NetPage > 0) {
                DrawNetRank(g);
            }
            // Mode 101 shows two save entries, auto (row 0) and manual (row 1), with a name, a
            // decoded day and money each; StatusX picks the row.
            if (GameForm.ModeForm == 101) {
                DrawWindow(g, 200, 145, 11, GameForm.TextFile[1552]);
                apdat_.frmGame_.DrawHuman(g, 34, 83, 2, 0, 4);
                apdat_.frmGame_.DrawHuman(g, 190, 83, 10, 15, 8);
                DrawBox(g, 27, 102, 213, 146);
                DrawBox(g, 27, 152, 213, 196);
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1550 + GameForm.StatusX], 120, 99, -1);
                g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                // The highlight and arrow move 50 pixels per row, matching the two boxes at y 102
                // and 152.
                apdat_.frmGame_.FillRect(g, 80, 100 + 50 * GameForm.StatusX + 10, 96, 14);
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 174 + GameForm.KeyAnimeT / 3 % 2, 100 + 50 * GameForm.StatusX + 12, 66, 0, 16, 10);
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 34, 107, 216, 0, 27, 22);
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 38, 159, 132, 129, 18, 18);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                int i = 0;
                // Each row's touch region reports StatusX 0 or 1, and its margin spans the full
                // screen width.
                for (; i < 2; i++) {
                    int rowY = 100 + 50 * i + 23;
                    surface.GameView.AddTouch(g, 10, 80, 100 + 50 * i + 10, 96, 14, TYPE_STATUS_X | i, bririlin.unity.surface.TouchOption.Create(16).Margin(240, 240, 10, 35));
                    System.String text = i == 0 ? GameForm.KirokuLoadAutoName : GameForm.KirokuLoadGameName;
                    long day = i == 0 ? GameForm.KirokuLoadAutoDay : GameForm.KirokuLoadGameDay;
                    long money = i == 0 ? GameForm.KirokuLoadAutoMoney : GameForm.KirokuLoadGameMoney;
                    str = text;
                    apdat_.frmGame_.DrawString(g, str, 128, rowY, -1);
                    // The stored day is cast to int, and the auto entry adds one before decoding.
                    int dayIndex = (int) day;
                    if (i == 0)
                        dayIndex++;
                    // Decodes the index into three fields with 48 per first field and 4 per step:
                    // d / 48 + 1, (d / 4) % 12 + 1 and d % 4 + 1. For example d 53 gives 2, 2 and
                    // 2.
                    text = (dayIndex / 48 + 1) + "\t" + (dayIndex / 4 - dayIndex / 48 * 12 + 1) + "\t" + (dayIndex % 4 + 1);
                    str = StringUtil.Replace(GameForm.TextFile[1053], text);
                    apdat_.frmGame_.DrawString(g, str, 34, rowY + 16 + 2, 0);
                    str = YEN("万円", money);
                    apdat_.frmGame_.DrawString(g, str, 206, rowY + 16 + 2, 1);
                }
            }
            // Mode 99 draws a 216 by 216 panel centred on the canvas with several pages chosen by
            // DebugFormY.
            if (GameForm.ModeForm == 99) {
                // The origin is moved so the panel is centred on the canvas, whatever the canvas
                // size.
                apdat_.frmGame_.SetOrigin(g, Canvas.GetInstance().GetWidth() / 2 - 108, Canvas.GetInstance().GetHeight() / 2 - 108);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.FillRect(g, 0, 0, 216, 216);
                g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                apdat_.frmGame_.DrawString(g, "ﾃﾞﾊﾞｯｸﾞｳｨﾝﾄﾞｳ " + (GameForm.DebugFormY + 1), 69, 24);
                // The row highlight follows DebugStatusY in 15-pixel steps; page 99 has no
                // highlight because it draws its own grid.
                if (GameForm.DebugFormY != 99) {
					g.SetColor(Graphics.GetColorOfRGB(65, 65, 145));
                    apdat_.frmGame_.FillRect(g, 10, 35 + 15 * GameForm.DebugStatusY, 196, 15);
				}
                // Page 0 lists toggles and selectors; each selector's middle text comes from its
                // index field, and index values not listed leave the middle blank.
                if (GameForm.DebugFormY == 0) {
					int i = 0;
					for (; i < 2; i++) {
						g.SetColor(Graphics.GetColorOfRGB(145, 65, 65));
                        // DM_On[i] 1 puts the marker under the first word at x 139 and 0 under the
                        // second at x 175.
                        apdat_.frmGame_.FillRect(g, 139 + 36 * (1 - GameForm.DM_On[i]), 50 + 15 * i, 24, 15);
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                        apdat_.frmGame_.DrawString(g, "ON    OFF", 142, 65 + 15 * i);
					}
                    // A value of 0 shows a fixed text; any other value shows its index minus one.
                    if (GameForm.DM_On[3] == 0)
                        apdat_.frmGame_.DrawString(g, "< 消す >", 70, 95);
                    else
                        apdat_.frmGame_.DrawString(g, "< bgm" + (GameForm.DM_On[3] - 1) + " >", 70, 95);
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                    if (GameForm.DM_On[4] == 0)
                        apdat_.frmGame_.DrawString(g, "< 消す >", 70, 110);
                    else
                        apdat_.frmGame_.DrawString(g, "< se" + (GameForm.DM_On[4] - 1) + " >", 70, 110);
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                    apdat_.frmGame_.DrawString(g, "▼画像更新", 20, 50);
                    apdat_.frmGame_.DrawString(g, "各種処理", 20, 65);
                    apdat_.frmGame_.DrawString(g, "描画系測定", 20, 80);
                    apdat_.frmGame_.DrawString(g, "BGM", 20, 95);
                    apdat_.frmGame_.DrawString(g, "効果音", 20, 110);
                    apdat_.frmGame_.DrawString(g, "組合わせ結果編集ﾓｰﾄﾞ", 20, 125);
                    apdat_.frmGame_.DrawString(g, "ｷｬﾗの顔と体確認", 20, 140);
                    apdat_.frmGame_.DrawString(g, "<<                      >>", 20, 155);
                    // The three selector lines each draw arrows spanning the row and one centred
                    // name picked by DebugZougakuX, DebugEventX or DebugHikkosiX.
                    if (GameForm.DebugZougakuX == 0)
                        apdat_.frmGame_.DrawString(g, "資金増額", 38, 155);
                    else if (GameForm.DebugZougakuX == 1)
                        apdat_.frmGame_.DrawString(g, "研究データ最大", 38, 155);
                    else if (GameForm.DebugZougakuX == 2)
                        apdat_.frmGame_.DrawString(g, "アイテム全部所持", 38, 155);
                    else if (GameForm.DebugZougakuX == 3)
                        apdat_.frmGame_.DrawString(g, "次のゲームを殿堂入り", 38, 155);
                    else if (GameForm.DebugZougakuX == 4)
                        apdat_.frmGame_.DrawString(g, "資金マイナス", 38, 155);
                    else if (GameForm.DebugZougakuX == 5)
                        apdat_.frmGame_.DrawString(g, "ｼﾞｬﾝﾙと内容を全表示", 38, 155);
                    else if (GameForm.DebugZougakuX == 6)
                        apdat_.frmGame_.DrawString(g, "ハードを全部発売", 38, 155);
                    apdat_.frmGame_.DrawString(g, "募集で全員出現", 20, 170);
                    apdat_.frmGame_.DrawString(g, "<<                      >>", 20, 185);
                    if (GameForm.DebugEventX == 0)
                        apdat_.frmGame_.DrawString(g, "喜びイベント表示", 38, 185);
                    else if (GameForm.DebugEventX == 1)
                        apdat_.frmGame_.DrawString(g, "悲しみイベント表示", 38, 185);
                    else if (GameForm.DebugEventX == 2)
                        apdat_.frmGame_.DrawString(g, "ハード発表会", 38, 185);
                    else if (GameForm.DebugEventX == 3)
                        apdat_.frmGame_.DrawString(g, "おもしろアップ挑戦", 38, 185);
                    else if (GameForm.DebugEventX == 4)
                        apdat_.frmGame_.DrawString(g, "移動用座標の表示", 38, 185);
                    else if (GameForm.DebugEventX == 5)
                        apdat_.frmGame_.DrawString(g, "アイテム購入", 38, 185);
                    else if (GameForm.DebugEventX == 6)
                        apdat_.frmGame_.DrawString(g, "ゲームデックス", 38, 185);
                    else if (GameForm.DebugEventX == 7)
                        apdat_.frmGame_.DrawString(g, "引っ越しイベント", 38, 185);
                    else if (GameForm.DebugEventX == 8)
                        apdat_.frmGame_.DrawString(g, "停電発生", 38, 185);
                    else if (GameForm.DebugEventX == 9)
                        apdat_.frmGame_.DrawString(g, "バグ回収　小", 38, 185);
                    else if (GameForm.DebugEventX == 10)
                        apdat_.frmGame_.DrawString(g, "バグ回収　大", 38, 185);
                    else if (GameForm.DebugEventX == 11)
                        apdat_.frmGame_.DrawString(g, "雑誌紹介", 38, 185);
                    else if (GameForm.DebugEventX == 12)
                        apdat_.frmGame_.DrawString(g, "日本ゲーム発展大賞", 38, 185);
                    else if (GameForm.DebugEventX == 13)
                        apdat_.frmGame_.DrawString(g, "年俸が引かれる", 38, 185);
                    else if (GameForm.DebugEventX == 14)
                        apdat_.frmGame_.DrawString(g, "ファンの世代交代", 38, 185);
                    else if (GameForm.DebugEventX == 15)
                        apdat_.frmGame_.DrawString(g, "行列が発生する", 38, 185);
                    else if (GameForm.DebugEventX == 16)
                        apdat_.frmGame_.DrawString(g, "エンディング突入", 38, 185);
                    apdat_.frmGame_.DrawString(g, "<<                      >>", 20, 200);
                    if (GameForm.DebugHikkosiX == 0)
                        apdat_.frmGame_.DrawString(g, "引っ越し 小オフィス", 38, 200);
                    else if (GameForm.DebugHikkosiX == 1)
                        apdat_.frmGame_.DrawString(g, "引っ越し 中オフィス", 38, 200);
                    else if (GameForm.DebugHikkosiX == 2)
                        apdat_.frmGame_.DrawString(g, "引っ越し 大オフィス", 38, 200);
                } else if (GameForm.DebugFormY == 1) {
                    g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                    apdat_.frmGame_.DrawString(g, "嘘ゲーム商品情報追加？", 20, 50);
                    apdat_.frmGame_.DrawString(g, "全社員を帰らせる？", 20, 65);
                    apdat_.frmGame_.DrawString(g, "全社員をデスクに戻す？", 20, 80);
                    apdat_.frmGame_.DrawString(g, "ゲーム商品をログ出力？", 20, 95);
                } else if (GameForm.DebugFormY == 99) {
                    // Page 99 moves to a 240-pixel square origin and clears it for a colour grid.
                    apdat_.frmGame_.SetOrigin(g, Canvas.GetInstance().GetWidth() / 2 - 120, Canvas.GetInstance().GetHeight() / 2 - 120);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.FillRect(g, 0, 0, 240, 240);
					int i = 0;
					// Draws a 5-pixel cell for each column k below ZyanruMax and each of 48 rows
					// offset by DebugKumiFormY, stopping at NaiyoMax.
					for (; i < 48; i++) {
						int k = 0;
                        for (; k < GameForm.ZyanruMax; k++) {
                            // The colour is chosen by the stored value 0 to 5; any other value
                            // keeps the colour of the previous cell.
                            if (k < GameForm.ZyanruMax && i + GameForm.DebugKumiFormY < GameForm.NaiyoMax) {
                                if (GameForm.KumiZyanruNaiyo[k][i + GameForm.DebugKumiFormY] == 0)
									g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
                                else if (GameForm.KumiZyanruNaiyo[k][i + GameForm.DebugKumiFormY] == 1)
									g.SetColor(Graphics.GetColorOfRGB(30, 30, 160));
                                else if (GameForm.KumiZyanruNaiyo[k][i + GameForm.DebugKumiFormY] == 2)
									g.SetColor(Graphics.GetColorOfRGB(0, 0, 255));
                                else if (GameForm.KumiZyanruNaiyo[k][i + GameForm.DebugKumiFormY] == 3)
									g.SetColor(Graphics.GetColorOfRGB(160, 30, 30));
                                else if (GameForm.KumiZyanruNaiyo[k][i + GameForm.DebugKumiFormY] == 4)
									g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
                                else if (GameForm.KumiZyanruNaiyo[k][i + GameForm.DebugKumiFormY] == 5)
									g.SetColor(Graphics.GetColorOfRGB(0, 255, 0));
								// Cells are placed at k*5, i*5, so 48 rows fill 240 pixels
								// vertically.
								apdat_.frmGame_.FillRect(g, k * 5, i * 5, 5, 5);
							}
						}
					}
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                    // The cursor outline is drawn over cell (DebugKumiX, DebugKumiY); the three
                    // lines below show the names and value for that cell with the row offset
                    // added.
                    g.DrawRect(GameForm.DebugKumiX * 5, GameForm.DebugKumiY * 5, 5, 5);
                    apdat_.frmGame_.DrawString(g, GameForm.DebugKumiX + " " + GameForm.ZyanruName[GameForm.ZyanruPointIndex[GameForm.DebugKumiX]], 120, 14);
                    apdat_.frmGame_.DrawString(g, (GameForm.DebugKumiY + GameForm.DebugKumiFormY) + " " + GameForm.NaiyoName[GameForm.NaiyoPointIndex[GameForm.DebugKumiY + GameForm.DebugKumiFormY]], 120, 29);
                    // The value is printed next to the text entry at 1360 plus that value.
                    apdat_.frmGame_.DrawString(g, GameForm.KumiZyanruNaiyo[GameForm.DebugKumiX][GameForm.DebugKumiY + GameForm.DebugKumiFormY] + " " + GameForm.TextFile[1360 + GameForm.KumiZyanruNaiyo[GameForm.DebugKumiX][GameForm.DebugKumiY + GameForm.DebugKumiFormY]], 120, 44);
                }
                // The origin is set to the 240-pixel square at the end of every debug page, so
                // later drawing does not inherit the 216-pixel panel offset.
                apdat_.frmGame_.SetOrigin(g, Canvas.GetInstance().GetWidth() / 2 - 120, Canvas.GetInstance().GetHeight() / 2 - 120);
            }
        }
    }
}
