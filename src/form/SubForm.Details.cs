/*
 * Draws one of ten detail screens onto the Graphics passed in, using the apdat_.frmGame_ drawing
 * helpers and the static GameForm arrays as its data. GameForm.ModeForm picks the screen: 19 to 23
 * or 25 to 29. Within each screen, FormPageNow, FormY, StatusX and StatusY choose the variant, the
 * list entry and the highlighted row, and Language.Japanese() switches between two sets of
 * coordinates. Each block registers its tap areas through surface.GameView.AddTouch while it
 * draws. Several blocks also write shared state while drawing: the selected SyainIndex, HardIndex
 * or GameIndex, the counters FormTime, FormTime2 and EventTextTime, FormUnload, and the list1_
 * buffer.
 */
using System.Collections.Generic;
using bririlin;
using java.lang;
using bririlin.unity.io;
using System.IO;
using System;
using bririlin.unity.ui;

namespace form
{
    public partial class SubForm : MyFormBase
    {
        /// <summary>
        /// The ModeForm tests are separate if statements rather than an else chain. No block
        /// assigns ModeForm, so at most one block runs per call. Counters such as FormTime,
        /// FormTime2 and EventTextTime are advanced inside these blocks, so each call moves the
        /// mode 22, 25 and 27 animations forward, and their speed depends on how often this method
        /// is called.
        /// </summary>
        public void DrawDetailForms(Graphics g)
        {
            // These are shared scratch variables for all modes. In mode 20, j serves both as a
            // loop index and as a running sum. In mode 22, k carries a row's digit from the branch
            // that sets it to the sprite code after it.
            int i, j, k, x, y;
            String t = String.Empty;

            // This is the staff detail screen. SyainIndex is resolved first because every later
            // step reads the staff arrays through it.
            if (GameForm.ModeForm == 19)
            {
                // Pages 0, 1 and 8 go through List and then ZisyaSyain, so on those pages StatusX
                // is a position in List. Pages 2 to 7 index KoyoList directly. The title counters
                // below follow the same split: ListMax for pages 0, 1 and 8, and KoyoListMax for
                // pages 2 to 7.
                if (GameForm.FormPageNow <= 1 || GameForm.FormPageNow == 8)
                {
                    GameForm.SyainIndex = GameForm.ZisyaSyain[GameForm.List[GameForm.StatusX]];
                }
                else
                {
                    GameForm.SyainIndex = GameForm.KoyoList[GameForm.StatusX];
                }

                // Each page's title is its TextFile entry followed by a 1-based position. For
                // example, StatusX 2 with a maximum of 9 appends 3/9.
                if (GameForm.FormPageNow == 0)
                {
                    DrawWindow(g, 220, 170, 11, GameForm.TextFile[1880] + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
                }
                else if (GameForm.FormPageNow == 1)
                {
                    DrawWindow(g, 220, 170, 11, GameForm.TextFile[1881] + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
                }
                else if (GameForm.FormPageNow == 2)
                {
                    DrawWindow(g, 220, 170, 11, GameForm.TextFile[1882] + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
                }
                else if (GameForm.FormPageNow == 3)
                {
                    DrawWindow(g, 220, 170, 11, GameForm.TextFile[1883] + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
                }
                else if (GameForm.FormPageNow == 4)
                {
                    DrawWindow(g, 220, 170, 11, GameForm.TextFile[1884] + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
                }
                else if (GameForm.FormPageNow == 5)
                {
                    DrawWindow(g, 220, 170, 11, GameForm.TextFile[1885] + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
                }
                else if (GameForm.FormPageNow == 6)
                {
                    DrawWindow(g, 220, 170, 11, GameForm.TextFile[1886] + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
                }
                else if (GameForm.FormPageNow == 7)
                {
                    DrawWindow(g, 220, 170, 11, GameForm.TextFile[1887] + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
                }
                else if (GameForm.FormPageNow == 8)
                {
                    DrawWindow(g, 220, 170, 11, GameForm.TextFile[1888] + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
                }

                surface.GameView.AddTouch(g, 12, 219, 86, 3, 107, TYPE_ON_FORM, bririlin.unity.surface.TouchOption.Create(2, 1));

                DrawBox(g, 17, 85, 219, 195);

                // The two arrow tap areas are offset by KeyAnimeT / 2 % 3, so they drift 0, 1 or 2
                // pixels apart and back. KeyAnimeT 5 gives 5 / 2 = 2, so the offset is 2 and the
                // arrows sit at x 28 and x 208.
                surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 49, 4, 8, 16, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
                surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 49, 4, 8, 18, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));

                // FormY 0 shows the staff card. FormY 1 shows the job grid, further down.
                if (GameForm.FormY == 0)
                {
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, GameForm.SyainName[GameForm.SyainIndex], 70, 82, -1);

                    // Pages 5 to 7 show a cost line in place of the salary shown in the header on
                    // other pages. For entries with a nonzero SyainSyurui, SyainKyuryo is used as
                    // an index into GaichuMemo and GaichuName, not printed as an amount.
                    if (GameForm.FormPageNow >= 5 && GameForm.FormPageNow <= 7)
                    {
                        if (GameForm.SyainSyurui[GameForm.SyainIndex] == 0)
                        {
                            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1986], 120, 210, -1);
                        }
                        else
                        {
                            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                            apdat_.frmGame_.DrawString(g, GameForm.GaichuMemo[GameForm.SyainKyuryo[GameForm.SyainIndex]], 120, 210, -1);
                        }

                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        if (bririlin.unity.util.Language.Japanese()) {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1098], 32, 186);
                        } else {
                            apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[1098], 32, 178);
                        }
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        // A zero SyainHiyou prints TextFile[1113] in place of an amount. A nonzero
                        // SyainHiyou is drawn red when it exceeds Shikin, for example 300 against
                        // a Shikin of 250.
                        if (GameForm.SyainHiyou[GameForm.SyainIndex] == 0)
                        {
                            if (bririlin.unity.util.Language.Japanese()) {
                                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1113], 104, 186, 1);
                            } else {
                                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1113], 104, 190, 1);
                            }
                        }
                        else
                        {
                            if (GameForm.SyainHiyou[GameForm.SyainIndex] > GameForm.Shikin) {
                                g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                            }
                            if (bririlin.unity.util.Language.Japanese()) {
                                apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainHiyou[GameForm.SyainIndex]), 104, 186, 1);
                            } else {
                                apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainHiyou[GameForm.SyainIndex]), 104, 190, 1);
                            }
                        }
                    }
                    else
                    {
                        // Other pages print SyainKyuryo as a money value. The non-Japanese layout
                        // moves the amount 8 pixels right and uses DrawStringS for the label.
                        if (bririlin.unity.util.Language.Japanese()) {
                            apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainKyuryo[GameForm.SyainIndex]), 216, 82, 1);
                        } else {
                            apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainKyuryo[GameForm.SyainIndex]), 224, 82, 1);
                        }

                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        if (bririlin.unity.util.Language.Japanese()) {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1088], 136, 82);
                        } else {
                            apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[1088], 142, 82);
                        }
                    }

                    // This is the panel behind the four parameter rows. Row i sits at y offset 16
                    // * (1 + i) and gets a 14x14 icon from source x 54 + 15 * i and a 46x10 label
                    // from source y 50 + 10 * i. Row 0's icon lands at y 100 and row 3's at y 148.
                    g.SetColor(Graphics.GetColorOfRGB(241, 248, 240));
                    apdat_.frmGame_.FillRect(g, 122, 98, 88, 64);

                    for (i = 0; i < 4; i++)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 124, 98 + 16 * (1 + i) - 14, 54 + 15 * i, 95, 14, 14);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 141, 98 + 16 * (1 + i) - 14 + 3, 168, 50 + 10 * i, 46, 10);
                    }

                    // On pages 5 to 7, entries with a nonzero SyainSyurui show only their
                    // GaichuName line in this area. Every other entry gets its job name, job level
                    // and the two-layer bar.
                    if (GameForm.FormPageNow >= 5 && GameForm.FormPageNow <= 7 && GameForm.SyainSyurui[GameForm.SyainIndex] != 0)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
                        apdat_.frmGame_.FillRect(g, 26, 98, 92, 15);
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        apdat_.frmGame_.DrawString(g, GameForm.GaichuName[GameForm.SyainKyuryo[GameForm.SyainIndex]], 70, 112, -1);
                    }
                    else
                    {
                        g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
                        apdat_.frmGame_.FillRect(g, 26, 98, 92, 15);
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]], 28, 112);

                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 92, 102, 73, 84, 13, 10);
                        // The level sprite is a 10x11 cell at source x 10 * level and source y 139
                        // - level / 5 * 11, so every five levels move up one 11-pixel row. Level 3
                        // reads (30, 139) and level 7 reads (70, 128).
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 106, 101, 10 * GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]], 139 - GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] / 5 * 11, 10, 11);

                        g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
                        apdat_.frmGame_.FillRect(g, 26, 156, 92, 6);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 27, 157, 0, 109, 24, 5);
                        // The bar is 1 + 2 * (SyainTaikyu / 10) pixels wide, drawn from x 52, with
                        // a 1-pixel end piece placed right after it. SyainTaikyu 55 gives width 11
                        // and puts the end piece at x 62. Because of the integer division, values
                        // 50 to 59 all draw the same length.
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 52, 157, 0, 115, 1 + 2 * (GameForm.SyainTaikyu[GameForm.SyainIndex] / 10), 5);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 52 + 2 * (GameForm.SyainTaikyu[GameForm.SyainIndex] / 10), 157, 65, 115, 1, 5);
                        // The overlay from source row 120 uses the same width formula. On page 2
                        // it reuses SyainTaikyu, so it covers the whole bar. On other pages it is
                        // sized from HumanTairyoku of the entry's SyainHuman, so the two lengths
                        // can differ.
                        if (GameForm.FormPageNow == 2)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 52, 157, 0, 120, 1 + 2 * (GameForm.SyainTaikyu[GameForm.SyainIndex] / 10), 5);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 52, 157, 0, 120, 1 + 2 * (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] / 10), 5);
                        }
                    }
                    
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    // ParaData(SyainIndex, i) gives the value of parameter i. It is drawn after
                    // the panel so the numbers sit on top of it, anchored at x 208 in each row.
                    for (i = 0; i < 4; i++)
                    {
                        apdat_.frmGame_.DrawString(g, "" + apdat_.frmGame_.ParaData(GameForm.SyainIndex, i), 208, 98 + 16 * (1 + i), 1);
                    }

                    g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
                    apdat_.frmGame_.FillRect(g, 26, 114, 92, 41);
                    // The pose 8 + KeyAnimeT / 3 % 2 alternates between 8 and 9 every three ticks.
                    // The job picture comes from imgJobType, laid out in 42x30 cells, four per
                    // row. Job type 6 reads column 2, row 1, at source (84, 30).
                    apdat_.frmGame_.DrawHuman(g, 74, 122, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT / 3 % 2, 0);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgJobType, 54, 122, 42 * (GameForm.SyainJobType[GameForm.SyainIndex] % 4), 30 * (GameForm.SyainJobType[GameForm.SyainIndex] / 4), 42, 30);

                    // The lower area depends on the page. Each page that offers an action draws a
                    // highlighted button at y 197 and registers a tap area on it.
                    if (GameForm.FormPageNow == 0)
                    {
                        // Levels up to 4 get the button. A higher level shows TextFile[1984] in
                        // red instead, and no tap area is added.
                        if (GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] <= 4)
                        {
                            g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                            apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
                            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1541], 120, 210, -1);
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145 - GameForm.KeyAnimeT / 2 % 3, 200, 66, 0, 16, 10);

                            surface.GameView.AddTouch(g, 2, 94, 197, 52, 14);
                        }
                        else
                        {
                            g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1984], 120, 186, -1);
                        }

                        if (GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] <= 4)
                        {
                            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                            if (bririlin.unity.util.Language.Japanese()) {
                                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1985], 120, 186, -1);
                            } else {
                                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1985], 46, 186, 0);
                            }

                            // The requirement is JobTypeLevel[job type][current level], compared
                            // with KaishaData. It is drawn dark once KaishaData reaches it and red
                            // otherwise. For example, with level 2 and a JobTypeLevel row starting
                            // {0, 50, 120}, the value shown is 120.
                            if (GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]] <= GameForm.KaishaData)
                            {
                                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                            }
                            else
                            {
                                g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                            }

                            if (bririlin.unity.util.Language.Japanese()) {
                                apdat_.frmGame_.DrawString(g, JString.ValueOf(GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]]), 159, 186, 1);
                            } else {
                                apdat_.frmGame_.DrawString(g, JString.ValueOf(GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]]), 44, 186, 1);
                            }
                        }

                    }
                    else if (GameForm.FormPageNow == 1)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        // SyainIndex % 6 picks one of six consecutive TextFile entries starting at
                        // 1390, so SyainIndex 13 uses entry 1391.
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1390 + GameForm.SyainIndex % 6], 120, 186, -1);

                        g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                        apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
                        g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1543], 120, 210, -1);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145 - GameForm.KeyAnimeT / 2 % 3, 200, 66, 0, 16, 10);

                        surface.GameView.AddTouch(g, 2, 94, 197, 52, 14);
                    }
                    else if (GameForm.FormPageNow == 2)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        apdat_.frmGame_.DrawString(g, GameForm.SyainMemo[GameForm.SyainIndex], 120, 210, -1);

                        g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                        // The highlight sits on the row chosen by StatusY, at y = 90 + 16 * (6 +
                        // StatusY) - 12. StatusY 0 gives 174 and StatusY 1 gives 190. The tap area
                        // at the end of this page uses the same rectangle, so a tap lands on the
                        // highlighted row.
                        apdat_.frmGame_.FillRect(g, 130, 90 + 16 * (6 + GameForm.StatusY) - 12, 76, 14);

                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        if (bririlin.unity.util.Language.Japanese()) {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1114], 32, 186);
                        } else {
                            apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[1114], 32, 178);
                        }
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        if (bririlin.unity.util.Language.Japanese()) {
                            // SyainKeiyaku is the amount shown on this page. The two layouts
                            // anchor it differently: Japanese at x 98 with -1 as the last
                            // argument, other languages at x 116 with 1.
                            apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainKeiyaku[GameForm.SyainIndex]), 98, 186, -1);
                        } else {
                            apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainKeiyaku[GameForm.SyainIndex]), 116, 190, 1);
                        }

                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1542], 142, 186);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 200, 176, 66, 0, 16, 10);

                        surface.GameView.AddTouch(g, 2, 130, 90 + 16 * (6 + GameForm.StatusY) - 12, 76, 14);
                    }
                    else if (GameForm.FormPageNow == 3)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        // This page branches on ItemPoint[ItemIndex], not on the staff entry, so
                        // ItemIndex must already point at a valid item when page 3 is drawn.
                        if (GameForm.ItemPoint[GameForm.ItemIndex] <= 5)
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1982], 120, 186, -1);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1983], 120, 186, -1);
                        }

                        g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                        apdat_.frmGame_.FillRect(g, 94, 197, 52, 14);
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1115], 120, 210, -1);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145 - GameForm.KeyAnimeT / 2 % 3, 200, 66, 0, 16, 10);

                        surface.GameView.AddTouch(g, 2, 94, 197, 52, 14);
                    }
                    else if (GameForm.FormPageNow == 4)
                    {
                        // A HumanTairyoku of 20 or less switches to the red message
                        // TextFile[2071]. Anything higher shows TextFile[2070] in blue.
                        if (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] <= 20)
                        {
                            g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[2071], 120, 186, -1);
                        }
                        else
                        {
                            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[2070], 120, 186, -1);
                        }

                        g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                        apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1540], 120, 210, -1);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145 - GameForm.KeyAnimeT / 2 % 3, 200, 66, 0, 16, 10);

                        surface.GameView.AddTouch(g, 2, 94, 197, 52, 14);
                    }
                    else if (GameForm.FormPageNow >= 5 && GameForm.FormPageNow <= 7)
                    {
                        // Pages 5 to 7 reuse page 2's StatusY row highlight and matching tap area,
                        // with TextFile[1116] as the label.
                        g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                        apdat_.frmGame_.FillRect(g, 130, 90 + 16 * (6 + GameForm.StatusY) - 12, 76, 14);
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1116], 142, 186);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 200, 176, 66, 0, 16, 10);

                        surface.GameView.AddTouch(g, 2, 130, 90 + 16 * (6 + GameForm.StatusY) - 12, 76, 14);
                    }
                    else if (GameForm.FormPageNow == 8)
                    {
                        // Page 8 draws only a message and registers no button tap area.
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[2069], 120, 186, -1);
                    }

                }
                else if (GameForm.FormY == 1)
                {
                    // FormY 1 shows the job grid. The clip limits the figure to an 18-pixel band
                    // starting at y 66, so only the top of DrawHuman's output appears beside the
                    // title. The clip is reset to the full 240x240 right after.
                    g.SetClip(0, 66, 240, 18);
                    apdat_.frmGame_.DrawHuman(g, 34, 66, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 4, 0);
                    g.SetClip(0, 0, 240, 240);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    if (bririlin.unity.util.Language.Japanese()) {
                        apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1117], GameForm.SyainName[GameForm.SyainIndex]), 120, 82, -1);
                    } else {
                        apdat_.frmGame_.DrawStringS(g, bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1117], GameForm.SyainName[GameForm.SyainIndex]), 54, 82, 0);
                    }

                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    // Jobs sit in two columns at x = 26 + 96 * (i % 2) and y = 90 + 23 * (1 + i /
                    // 2), so job 5 lands at x 122, y 159. The current job gets a green rectangle
                    // one pixel larger on each side. It is drawn first, so the cell background
                    // leaves a frame around it.
                    for (i = 0; i < GameForm.JobTypeMax; i++)
                    {
                        if (GameForm.SyainJobType[GameForm.SyainIndex] == i)
                        {
                            g.SetColor(Graphics.GetColorOfRGB(168, 255, 168));
                            apdat_.frmGame_.FillRect(g, 26 + 96 * (i % 2) - 2 - 1, 90 + 23 * (1 + i / 2) - 12 - 2 - 1, 94, 18);
                        }

                        // A job at level 0 is drawn greyed only when JobTypePoint[i] is 3 or less.
                        // Above that, nothing is drawn for the cell except a possible current-job
                        // frame. Any level above 0 gets normal colour plus the level sprite, using
                        // the same formula as the card view.
                        if (GameForm.SyainJobLevel[GameForm.SyainIndex][i] == 0)
                        {
                            if (GameForm.JobTypePoint[i] <= 3)
                            {
                                g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
                                apdat_.frmGame_.FillRect(g, 26 + 96 * (i % 2) - 2, 90 + 23 * (1 + i / 2) - 12 - 2, 92, 16);
                                g.SetColor(Graphics.GetColorOfRGB(200, 200, 200));
                                apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[i], 26 + 96 * (i % 2), 90 + 23 * (1 + i / 2));
                            }
                        }
                        else
                        {
                            g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
                            apdat_.frmGame_.FillRect(g, 26 + 96 * (i % 2) - 2, 90 + 23 * (1 + i / 2) - 12 - 2, 92, 16);
                            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                            apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[i], 26 + 96 * (i % 2), 90 + 23 * (1 + i / 2));
                        }

                        if (GameForm.SyainJobLevel[GameForm.SyainIndex][i] > 0)
                        {
                            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 104 + 96 * (i % 2) - 16 + 2, 90 + 23 * (1 + i / 2) - 12 + 2, 73, 84, 13, 10);
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 104 + 96 * (i % 2) + 2 - 2, 90 + 23 * (1 + i / 2) - 12 + 1, 10 * GameForm.SyainJobLevel[GameForm.SyainIndex][i], 139 - GameForm.SyainJobLevel[GameForm.SyainIndex][i] / 5 * 11, 10, 11);
                        }
                    }

                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[2068], 120, 210, -1);
                }

                // The badges for pages 5 to 7 are drawn last, on top of either view. Page p
                // compares KikakuDevSyain[1][p - 5] with SyainIndex, so page 6 checks slot 1. A
                // match adds TextFile[1118] 36 pixels left of the SyainSyurui badge at x 190.
                if (GameForm.FormPageNow >= 5 && GameForm.FormPageNow <= 7)
                {
                    x = 190;
                    y = 82;

                    if (GameForm.KikakuDevSyain[1][GameForm.FormPageNow - 5] == GameForm.SyainIndex)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                        apdat_.frmGame_.FillRect(g, x - 4 - 36, y - 12 - 1, 32, 14);
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1118], x - 36, y);
                    }
                    if (GameForm.SyainSyurui[GameForm.SyainIndex] == 0)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                        apdat_.frmGame_.FillRect(g, x - 4, y - 12 - 1, 32, 14);
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1119], x, y);
                    }
                    else
                    {
                        g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                        apdat_.frmGame_.FillRect(g, x - 4, y - 12 - 1, 32, 14);
                        g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1120], x, y);
                    }
                }

            }
            // Mode 20 has two views chosen by StatusX. View 0 is a ranking of KaishaBestName
            // entries; view 1 is a three-page table read from SyusiList.
            if (GameForm.ModeForm == 20)
            {
                if (GameForm.StatusX == 0)
                {
                    t = GameForm.TextFile[2067];
                    // StringUtil.Replace substitutes KaishaName into the title text. The
                    // non-Japanese layout passes 210 and 5 instead of 200 and 0.
                    t = bririlin.unity.util.StringUtil.Replace(t, GameForm.KaishaName);
                    if (bririlin.unity.util.Language.Japanese()) {
                        DrawWindow(g, 218, 200, 0, t);
                    } else {
                        DrawWindow(g, 218, 210, 5, t);
                    }
                }
                else if (GameForm.StatusX == 1)
                {
                    // The title counter shows FormY + 1 out of a fixed 3 pages.
                    DrawWindow(g, 218, 180, 11, GameForm.TextFile[2066] + (GameForm.FormY + 1) + "/3");
                }

                int tmp1;

                // sort holds indexes into the KaishaBest arrays, so those arrays are never
                // reordered. It has 10 slots, so BestListMax must be at most 10.
                int[] sort = new int[10];

                for (i = 0; i < GameForm.BestListMax; i++)
                {
                    sort[i] = i;
                }

                // This is an insertion sort by KaishaBestHonsu, largest first. The inner loop
                // stops at the first neighbour that is not smaller, so equal values keep their
                // original order. For values {5, 9, 9} at indexes 0 to 2: step 1 swaps to [1, 0,
                // 2]. Step 2 moves index 2 past index 0, giving [1, 2, 0], then stops because 9 is
                // not greater than 9.
                for (i = 0; i < GameForm.BestListMax; i++)
                {
                    for (j = i; j > 0; j--)
                    {
                        if (GameForm.KaishaBestHonsu[sort[j]] > GameForm.KaishaBestHonsu[sort[j - 1]])
                        {
                            tmp1 = sort[j - 1];
                            sort[j - 1] = sort[j];
                            sort[j] = tmp1;
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                if (GameForm.StatusX == 0)
                {
                    // mup shifts the whole ranking 10 pixels down in the non-Japanese layout,
                    // which also adds two header labels above the rows.
                    int mup = 0;
                     if (bririlin.unity.util.Language.Japanese()) {
                        DrawBox(g, 18, 46, 222, 211);
                     } else {
                        mup = 10;
                        DrawBox(g, 18, 46 + mup, 222, 211 + mup);
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1102], 56, 54);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1103], 216, 54, 1);
                     }

                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    // With no entries, TextFile[1] is shown alone and the row loop below draws
                    // nothing.
                    if (GameForm.BestListMax == 0)
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1], 28, 68 + mup);
                    }

                    // The loop draws up to ten rows, 15 pixels apart; row i's baseline is 68 + 15
                    // * i + mup. The rank number comes from TextFile[1062] with i + 1 substituted.
                    // The name is clipped at x 136 (144 outside Japanese) so a long name cannot
                    // run into the value column, and the clip is reset before the value is drawn.
                    // A KaishaBestHonsu of 0 or less leaves the value blank.
                    for (i = 0; i < 10; i++)
                    {
                        if (i < GameForm.BestListMax)
                        {
                            g.SetColor(Graphics.GetColorOfRGB(220, 220, 255));
                            apdat_.frmGame_.FillRect(g, 24, 64 + 15 * i + 4 + mup, 192, 1);
                            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                            apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1062], JString.ValueOf(i + 1)), 45, 64 + 15 * i + 4 + mup, 1);
                            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                            if (bririlin.unity.util.Language.Japanese()) {
                                g.SetClip(0, 0, 136, 240);
                            } else {
                                g.SetClip(0, 0, 144, 240);
                            }
                            apdat_.frmGame_.DrawString(g, GameForm.KaishaBestName[sort[i]], 48, 64 + 15 * i + 4 + mup);
                            g.SetClip(0, 0, 240, 240);
                            if (GameForm.KaishaBestHonsu[sort[i]] > 0)
                            {
                                if (bririlin.unity.util.Language.Japanese()) {
                                    // Japanese text formats the value with GameForm.JG_hon; other
                                    // languages use YEN.
                                    apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.KaishaBestHonsu[sort[i]]), 216, 64 + 15 * i + 4 + mup, 1);
                                } else {
                                    apdat_.frmGame_.DrawString(g, YEN(GameForm.KaishaBestHonsu[sort[i]]), 216, 64 + 15 * i + 4 + mup, 1);
                                }
                            }
                        }
                    }
                }
                else if (GameForm.StatusX == 1)
                {
                    // These arrow tap areas drift like the mode 19 arrows, but at y 44 and without
                    // a touch option.
                    surface.GameView.AddTouch(g, 1, 30 - GameForm.KeyAnimeT / 2 % 3, 44, 4, 8, 16);
                    surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 44, 4, 8, 18);

                    DrawBox(g, 18, 79, 222, 201);

                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    // The page label comes from TextFile[1180 + FormY] and moves 6 pixels right
                    // per page: x = 28 + 6 * (2 + FormY). Pages 1 to 3 therefore put it at x 40,
                    // 46 and 52.
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1180 + GameForm.FormY], 28 + 6 * (2 + GameForm.FormY), 75);
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1121], 118, 75);
                    int ux;
                    if (bririlin.unity.util.Language.Japanese()) {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1122], 175, 75);
                        ux = 0;
                    } else {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1122], 170, 75);
                        ux = 5;
                    }
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1086], 52, 215);

                    // There are seven rows, one per TextFile[1770 + j] label. SyusiList[j][0] is
                    // drawn blue and SyusiList[j][1] red, each reading column 2 - FormY. Page 1
                    // (FormY 0) reads column 2 and page 3 reads column 0. ux shifts the red column
                    // 5 pixels right outside Japanese.
                    for (j = 0; j < 7; j++)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(240, 240, 255));
                        apdat_.frmGame_.FillRect(g, 26, 90 + 15 * j + 11, 185, 1);

                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1770 + j], 28, 101 + 15 * j);
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 230));
                        apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyusiList[j][0][2 - GameForm.FormY], false), 154, 101 + 15 * j, 1);
                        g.SetColor(Graphics.GetColorOfRGB(230, 30, 30));
                        apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyusiList[j][1][2 - GameForm.FormY], false), 211 + ux, 101 + 15 * j, 1);
                    }

                    // The totals sum every row of SyusiList up to its Length, not just the seven
                    // rows drawn above. j is reused as the running sum and is reset to 0 before
                    // each of the two totals.
                    j = 0;
                    for (i = 0; i < GameForm.SyusiList.Length; i++)
                    {
                        j += GameForm.SyusiList[i][0][2 - GameForm.FormY];
                    }
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 230));
                    apdat_.frmGame_.DrawString(g, YEN("万", j, false), 154, 215, 1);

                    j = 0;
                    for (i = 0; i < GameForm.SyusiList.Length; i++)
                    {
                        j += GameForm.SyusiList[i][1][2 - GameForm.FormY];
                    }
                    g.SetColor(Graphics.GetColorOfRGB(230, 30, 30));
                    apdat_.frmGame_.DrawString(g, YEN("万", j, false), 211, 215, 1);
                }
            }
            // Mode 21 shows one hardware entry. HardIndex is resolved from HardList[StatusX]
            // before anything reads it, and the title counter uses HardListMax.
            if (GameForm.ModeForm == 21)
            {
                GameForm.HardIndex = GameForm.HardList[GameForm.StatusX];

                if (GameForm.FormPageNow == 0 || GameForm.FormPageNow == 2)
                {
                    DrawWindow(g, 218, 170, 11, GameForm.TextFile[1930] + (GameForm.StatusX + 1) + "/" + GameForm.HardListMax);
                }
                else
                {
                    DrawWindow(g, 218, 170, 11, GameForm.TextFile[1929] + (GameForm.StatusX + 1) + "/" + GameForm.HardListMax);
                }

                DrawBox(g, 18, 85, 220, 195);

                surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
                surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));

                // The imgHard image at slot HardGraph[HardIndex] is passed to SetImage_Hardware
                // together with that slot number. It is then drawn at its full width and height at
                // (32, 102).
                apdat_.frmGame_.SetImage_Hardware(GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]], GameForm.HardGraph[GameForm.HardIndex]);
                apdat_.frmGame_.DrawImage(g, GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]], 32, 102, 0, 0, GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]].GetWidth(), GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]].GetHeight());

                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.HardIndex], 120, 82, -1);

                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1123], 128, 106);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1124], 128, 122);

                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                // A HardMaker of -1 prints TextFile[1119] in place of a maker name. Any other
                // value goes through MakerName.
                if (GameForm.HardMaker[GameForm.HardIndex] == -1)
                {
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1119], 210, 106, 1);
                }
                else
                {
                    apdat_.frmGame_.DrawString(g, apdat_.frmGame_.MakerName(GameForm.HardMaker[GameForm.HardIndex]), 210, 106, 1);
                }

                // A HardSyukka of -1 prints TextFile[1063]. Otherwise the count is divided by
                // 10000 before formatting, so 1,234,567 shows as 123 followed by the unit passed
                // to UNI.
                if (GameForm.HardSyukka[GameForm.HardIndex] == -1)
                {
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1063], 210, 122, 1);
                }
                else
                {
                    apdat_.frmGame_.DrawString(g, UNI("万台", GameForm.HardSyukka[GameForm.HardIndex] / 10000), 210, 122, 1);
                }

                // totalSyukka adds HardSyukka over every hardware slot whose HardEnabled is 2. It
                // is the denominator of the share percentage drawn further down.
                int totalSyukka = 0;
                for (i = 0; i < GameForm.HardMax; i++)
                {
                    if (GameForm.HardEnabled[i] == 2)
                    {
                        totalSyukka += GameForm.HardSyukka[i];
                    }
                }

                // Pages 0 and 2 offer an action button. Its background is filled twice in the same
                // colour: first 88 pixels wide, then a wider rectangle over it. The wider one is
                // 120 pixels for non-Japanese text without a license and 100 pixels otherwise.
                if (GameForm.FormPageNow == 0 || GameForm.FormPageNow == 2)
                {
                    g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    apdat_.frmGame_.FillRect(g, 76, 197, 88, 14);
                    if (!bririlin.unity.util.Language.Japanese() && GameForm.HardLicenseHave[GameForm.HardIndex] == 0) {
                        apdat_.frmGame_.FillRect(g, 60, 197, 120, 14);
                    } else {
                        apdat_.frmGame_.FillRect(g, 70, 197, 100, 14);
                    }

                    // With HardLicenseHave 0, the license price from HardLicenseNedan is shown
                    // with a red label. Otherwise the cost HardKaihatuhi is shown, and the
                    // HardDevelop count is substituted into TextFile[1129].
                    if (GameForm.HardLicenseHave[GameForm.HardIndex] == 0)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[2065], 120, 210, -1);
                        if (bririlin.unity.util.Language.Japanese()) {
                            apdat_.frmGame_.DrawString(g, YEN("万", GameForm.HardLicenseNedan[GameForm.HardIndex]), 120, 186, 1);
                        } else {
                            apdat_.frmGame_.DrawString(g, YEN("万", GameForm.HardLicenseNedan[GameForm.HardIndex]), 120, 192, 1);
                        }

                        g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                        if (bririlin.unity.util.Language.Japanese()) {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1125], 30, 186);
                        } else {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1125], 30, 180);
                        }
                    }
                    else
                    {
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1093], 120, 210, -1);
                        if (bririlin.unity.util.Language.Japanese()) {
                            apdat_.frmGame_.DrawString(g, YEN("万", GameForm.HardKaihatuhi[GameForm.HardIndex]), 120, 186, 1);
                        } else {
                            apdat_.frmGame_.DrawString(g, YEN("万", GameForm.HardKaihatuhi[GameForm.HardIndex]), 120, 192, 1);
                        }

                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        if (bririlin.unity.util.Language.Japanese()) {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1090], 30, 186);
                        } else {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1090], 30, 180);
                        }

                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1128], 128, 186);
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1129], JString.ValueOf(GameForm.HardDevelop[GameForm.HardIndex])), 210, 186, 1);
                    }

                    surface.GameView.AddTouch(g, 2, 76, 197, 88, 14);
                }
                else
                {
                    // Other pages replace the button with a license status line, red when no
                    // license is held and blue when one is. They still show the HardDevelop count.
                    if (GameForm.HardLicenseHave[GameForm.HardIndex] == 0)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1126], 45, 186);
                    }
                    else
                    {
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1127], 45, 186);
                    }

                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1128], 128, 186);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1129], JString.ValueOf(GameForm.HardDevelop[GameForm.HardIndex])), 210, 186, 1);
                }

                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1130], 128, 138);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1131], 128, 154);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                // The share multiplies by 100L so the product is a long. An int product would
                // overflow once HardSyukka passes about 21.4 million; for example, 25,000,000 *
                // 100 is 2.5 billion. Integer division truncates, so 1,999 out of 10,000 shows as
                // 19%.
                apdat_.frmGame_.DrawString(g, (GameForm.HardSyukka[GameForm.HardIndex] * 100L / totalSyukka) + "%", 210, 138, 1);
                // The day value d is split into three 1-based parts: d / 48, then d / 4 minus
                // twelve times the first part, then d % 4. For d 100: 100 / 48 = 2 gives 3, 25 -
                // 24 = 1 gives 2, and 100 % 4 = 0 gives 1. The three parts are joined by tabs and
                // passed to StringUtil.Replace with TextFile[1053].
                string date = ((GameForm.HardDay[GameForm.HardIndex] / 48) + 1) + "\t" + ((GameForm.HardDay[GameForm.HardIndex] / 4 - (GameForm.HardDay[GameForm.HardIndex] / 48) * 12) + 1) + "\t" + ((GameForm.HardDay[GameForm.HardIndex] % 4) + 1);
                apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1053], date), 210, 170, 1);

            }
            // Mode 22 is a timed reveal of four scores and a total, driven by FormTime.
            if (GameForm.ModeForm == 22)
            {
                DrawWindow(g, 220, 170, 11, GameForm.TextFile[2064]);

                DrawBox(g, 12, 65, 227, 196);

                // The event picture fills the box. The title text drawn over it is clipped at x
                // 160 so a long GameTitle stays inside the left part.
                apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 16, 70, 0, 0, 207, 122);
                g.SetColor(Graphics.GetColorOfRGB(250, 250, 250));

                g.SetClip(0, 0, 160, 240);
                apdat_.frmGame_.DrawString(g, GameForm.GameTitle[GameForm.GameIndex], 52, 88);
                g.SetClip(0, 0, 240, 240);

                // FormTime advances only on even loopCounter_ values, so it moves at half the call
                // rate and each FormTime value lasts two calls.
                if (loopCounter_ % 2 == 0)
                {
                    GameForm.FormTime++;
                }

                // list1_ is allocated on first use and keeps each row's rolling digit between
                // calls. Odd frames redraw the digit from the previous even frame instead of
                // drawing a new random one.
                if (list1_ == null)
                {
                    list1_ = new int[4];
                }
                for (i = 0; i < 4; i++)
                {
                    g.SetColor(Graphics.GetColorOfRGB(72, 72, 72));

                    // Row i is revealed once FormTime passes 16 + 18 * i, so the rows open at 17,
                    // 35, 53 and 71. At exactly one past the threshold a sound plays: index 0 when
                    // CrossTen[i] is 8 or more, index 3 otherwise. After the reveal, k holds
                    // CrossTen[i].
                    if (GameForm.FormTime > 16 + i * 18)
                    {
                        if (GameForm.FormTime == 16 + i * 18 + 1)
                        {
                            if (GameForm.CrossTen[i] >= 8)
                            {
                                apdat_.frmGame_.SoundPlay(1, 0);
                            }
                            else
                            {
                                apdat_.frmGame_.SoundPlay(1, 3);
                            }
                        }

                        apdat_.frmGame_.DrawString(g, GameForm.CrossText[i], 52, 114 + 24 * i);

                        k = GameForm.CrossTen[i];
                    }
                    else
                    {
                        // Before its reveal, a row shows TextFile[1132] only during the last 10
                        // ticks before its threshold; for row 1 that is FormTime 25 to 34.
                        // Meanwhile the digit keeps rolling: a new Rndm(10) + 1 on even frames,
                        // the stored one on odd frames.
                        if (GameForm.FormTime > 16 + i * 18 - 10)
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1132], 52, 114 + 24 * i);
                        }
                        if (loopCounter_ % 2 == 0)
                        {
                            k = apdat_.frmGame_.Rndm(10) + 1;
                        }
                        else
                        {
                            k = list1_[i];
                        }

                        list1_[i] = k;

                    }

                    // Each row has a fixed figure with its own DrawHuman arguments. The 16x20 clip
                    // keeps only the part of each figure that fits beside its row, and the clip is
                    // reset right after.
                    g.SetClip(24, 113 + 24 * i - 12 - 6, 16, 20);
                    if (i == 0)
                    {
                        apdat_.frmGame_.DrawHuman(g, 24, 113 + 24 * i - 12 - 6, 4, 0, 4);
                    }
                    else if (i == 1)
                    {
                        apdat_.frmGame_.DrawHuman(g, 24, 113 + 24 * i - 12 - 6, 7, 8, 4);
                    }
                    else if (i == 2)
                    {
                        apdat_.frmGame_.DrawHuman(g, 24, 113 + 24 * i - 12 - 6, 29, 2, 4);
                    }
                    else if (i == 3)
                    {
                        apdat_.frmGame_.DrawHuman(g, 24, 113 + 24 * i - 12 - 6, 22, 7, 4);
                    }
                    g.SetClip(0, 0, 240, 240);

                    // Digits are 10x11 cells starting at source x 131, one cell per value, so k 4
                    // reads source x 171. A k of 10 or more is drawn as two cells, source 141 then
                    // source 131, at x 197 and x 206. A single digit sits between them at x 202.
                    if (k >= 10)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 197, 114 + 24 * i - 12 + 1, 141, 30, 10, 11);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 206, 114 + 24 * i - 12 + 1, 131, 30, 10, 11);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 202, 114 + 24 * i - 12 + 1, 131 + k * 10, 30, 10, 11);
                    }
                }

                // After FormTime 80 the total appears, with sound 0 at FormTime 81. FormTime2 then
                // counts up once per call and stops at 6. slideY = 12 * FormTime2 / 6 moves the
                // digits from y 187 to y 199 in 2-pixel steps. The clip at y 199, 11 pixels high,
                // hides them until they slide in.
                if (GameForm.FormTime > 80)
                {
                    if (GameForm.FormTime == 81)
                    {
                        apdat_.frmGame_.SoundPlay(1, 0);
                    }

                    int slideY = 0;
                    GameForm.FormTime2++;

                    if (GameForm.FormTime2 > 6)
                    {
                        GameForm.FormTime2 = 6;
                    }

                    slideY = 12 * GameForm.FormTime2 / 6;

                    g.SetClip(97, 199, 20, 11);
                    // The tens digit is drawn only when GameCrossTen / 10 is above 0. A total of
                    // 34 draws 3 from source 161 and 4 from source 171; a total of 7 draws only
                    // the ones cell at x 107.
                    if (GameForm.GameCrossTen[GameForm.GameIndex] / 10 > 0)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 97, 187 + slideY, 131 + GameForm.GameCrossTen[GameForm.GameIndex] / 10 * 10, 30, 10, 11);
                    }
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 107, 187 + slideY, 131 + GameForm.GameCrossTen[GameForm.GameIndex] % 10 * 10, 30, 10, 11);
                    g.SetClip(0, 0, 240, 240);

                    if (bririlin.unity.util.Language.Japanese()) {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[2063], 120, 210, -1);
                    } else {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[2063], 113, 210, -1);
                    }

                    // Reaching CrossDendo adds a badge. A total of 36 or more uses the sprite at
                    // source x 208 instead of 187.
                    if (GameForm.GameCrossTen[GameForm.GameIndex] >= GameForm.CrossDendo)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 162, 75, 67, 161, 54, 14);

                        if (GameForm.GameCrossTen[GameForm.GameIndex] >= 36)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 178, 59, 208, 148, 21, 15);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 178, 59, 187, 148, 21, 15);
                        }
                    }

                    // Once the total shows, the whole game area becomes one tap area.
                    surface.GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
                }

                // From FormTime 87 on, FormUnload is set to 1 on ticks where FormTime / 2 is even,
                // along with a blinking indicator. Nothing here resets FormUnload, so it stays 1
                // on the ticks in between.
                if (GameForm.FormTime > 80 + 6 && GameForm.FormTime / 2 % 2 == 0)
                {
                    GameForm.FormUnload = 1;
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 196, 205, 82, 0, 8, 4);
                }
            }
            // Mode 23 shows one game entry: GameIndex = List[StatusX], and the title counts
            // StatusX + 1 of ListMax. Besides the two arrows, a third tap area covers the box from
            // y 85 down 110 pixels. Only FormY 0 fills the box.
            if (GameForm.ModeForm == 23)
            {
                GameForm.GameIndex = GameForm.List[GameForm.StatusX];

                if (GameForm.FormPageNow == 0)
                {
                    DrawWindow(g, 218, 170, 11, GameForm.TextFile[1133] + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
                }
                else
                {
                    DrawWindow(g, 218, 170, 11, GameForm.TextFile[2062] + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
                }
                DrawBox(g, 18, 85, 220, 195);

                surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 49, 4, 8, 16, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
                surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 49, 4, 8, 18, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
                surface.GameView.AddTouch(g, 4, 0, 85, 240, 110);

                if (GameForm.FormY == 0)
                {
                    apdat_.frmGame_.SetImage_Hardware(GameForm.imgHard[GameForm.GameHardGraph[GameForm.GameIndex]], GameForm.GameHardGraph[GameForm.GameIndex]);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgHard[GameForm.GameHardGraph[GameForm.GameIndex]], 28, 106, 0, 0, GameForm.imgHard[GameForm.GameHardGraph[GameForm.GameIndex]].GetWidth(), GameForm.imgHard[GameForm.GameHardGraph[GameForm.GameIndex]].GetHeight());

                    // This is the same CrossDendo badge and 36 threshold as in mode 22, placed
                    // over the hardware image.
                    if (GameForm.GameCrossTen[GameForm.GameIndex] >= GameForm.CrossDendo)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 41, 96, 67, 161, 54, 14);

                        if (GameForm.GameCrossTen[GameForm.GameIndex] >= 36)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 57, 80, 208, 148, 21, 15);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 57, 80, 187, 148, 21, 15);
                        }
                    }

                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    // The title is clipped at x 136 in Japanese and x 120 otherwise, so a long
                    // title cannot reach the shipment figure on the right of the same line.
                    if (bririlin.unity.util.Language.Japanese()) {
                        g.SetClip(0, 0, 136, 240);
                        apdat_.frmGame_.DrawString(g, GameForm.GameTitle[GameForm.GameIndex], 30, 82);
                        g.SetClip(0, 0, 240, 240);
                        apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.GameSyukka[GameForm.GameIndex]), 210, 82, 1);
                    } else {
                        g.SetClip(0, 0, 120, 240);
                        apdat_.frmGame_.DrawString(g, GameForm.GameTitle[GameForm.GameIndex], 20 , 82);
                        g.SetClip(0, 0, 240, 240);
                        apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.GameSyukka[GameForm.GameIndex]), 222, 82, 1);
                    }

                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1134], 120, 145);
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1135], 120, 164);

                    // A GameUriage of 1,000,000 or more selects label TextFile[1136] instead of
                    // TextFile[1137] for the sales row.
                    if (GameForm.GameUriage[GameForm.GameIndex] >= 1000000)
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1136], 120, 183);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1137], 120, 183);
                    }

                    // This uses the same three-part split as the hardware date, applied to
                    // GameDay. GameDay 53 gives 2, 2 and 2: 53 / 48 = 1, 13 - 12 = 1, and 53 % 4 =
                    // 1.
                    string date = ((GameForm.GameDay[GameForm.GameIndex] / 48) + 1) + "\t" + ((GameForm.GameDay[GameForm.GameIndex] / 4 - (GameForm.GameDay[GameForm.GameIndex] / 48) * 12) + 1) + "\t" + ((GameForm.GameDay[GameForm.GameIndex] % 4) + 1);
                    if (bririlin.unity.util.Language.Japanese()) {
                        apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1066], date), 30, 210);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1138], 174, 210, 1);
                    } else {
                        apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1066], date), 24, 210);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1138], 192, 210, 1);
                    }
                    // GameTopChart values 0 and 31 each print a fixed TextFile entry. Any other
                    // value is substituted as a rank into TextFile[1062], the same rank format the
                    // mode 20 list uses.
                    if (GameForm.GameTopChart[GameForm.GameIndex] == 0)
                    {
                        t = GameForm.TextFile[1067];
                    }
                    else if (GameForm.GameTopChart[GameForm.GameIndex] == 31)
                    {
                        t = GameForm.TextFile[1068];
                    }
                    else
                    {
                        t = bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1062], JString.ValueOf(GameForm.GameTopChart[GameForm.GameIndex]));
                    }
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    int ux;
                    if (bririlin.unity.util.Language.Japanese()) {
                        ux = 0;
                    } else {
                        ux = 6;
                    }
                    // ux moves the rank text 6 pixels right outside Japanese, matching the wider
                    // placement of TextFile[1138] on the same line.
                    apdat_.frmGame_.DrawString(g, t, 210 + ux, 210, 1);
                    apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1065], JString.ValueOf(GameForm.GameCrossTen[GameForm.GameIndex])), 210, 145, 1);

                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 120, 95, 70, 69, 14, 14);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 120, 114, 84, 69, 14, 14);

                    apdat_.frmGame_.DrawString(g, GameForm.ZyanruName[GameForm.GameZyanru[GameForm.GameIndex]], 140, 107);
                    apdat_.frmGame_.DrawString(g, GameForm.NaiyoName[GameForm.GameNaiyo[GameForm.GameIndex]], 140, 126);

                    apdat_.frmGame_.DrawString(g, YEN("万", GameForm.GameSeisaku[GameForm.GameIndex]), 210, 164, 1);

                    apdat_.frmGame_.DrawString(g, YEN("万", GameForm.GameUriage[GameForm.GameIndex]), 210, 183, 1);

                    apdat_.frmGame_.DrawString(g, GameForm.GameHardName[GameForm.GameIndex], 68, 186, -1);
                }
            }
            // Mode 25 is the event dialog. It shows three KaiwaLine lines per page, revealed top
            // to bottom, and ends either in a yes/no choice or a page prompt.
            if (GameForm.ModeForm == 25)
            {
                DrawWindow(g, 218, 170, 11, GameForm.TextFile[1139]);
                DrawEvent(g, 20, 72, GameForm.EventGraphic);

                // When the conversation has at most two pages and a choice is active,
                // EventTextTime jumps by 49 each call. The test is (KaiwaMax - 1) / 3 <= 1;
                // KaiwaMax 6 gives 1. The jump makes the clip below open fully at once instead of
                // growing.
                if (((GameForm.KaiwaMax - 1) / 3) <= 1 && GameForm.EventYesNo >= 0)
                {
                    GameForm.EventTextTime += 49;
                }

                g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                apdat_.frmGame_.FillRect(g, 20, 158, 200, 49);

                // The reveal height k is 2 * EventTextTime, capped at 49, the height of the text
                // box. EventTextTime 10 gives a 20-pixel window, and 25 or more shows everything.
                GameForm.EventTextTime++;
                k = GameForm.EventTextTime * 2;
                if (k >= 49)
                {
                    k = 49;
                }
                g.SetClip(20, 158, 200, k);

                // Non-Japanese text is drawn at font size 10. The size read here is restored near
                // the end of this block, because GameForm.font is shared and every later draw
                // would otherwise keep size 10.
                int fontSize = GameForm.font.GetSize();

                if (bririlin.unity.util.Language.Japanese()) {
                } else {
                    GameForm.font.SetSize(10);
                    g.SetFont(GameForm.font);
                }

                int px = 0;

                // When EventStringCenter is 0, the three lines are left-aligned as a block centred
                // on the widest line: px = 120 - maxWidth / 2, raised to 22 if smaller. A widest
                // line of 150 gives px 45; one of 220 would give 10, which is raised to 22. The
                // Japanese branch draws at 120 - maxWidth / 2 without that floor.
                if (GameForm.EventStringCenter == 0)
                {
                    int maxWidth = 0;

                    for (i = 0; i < 3; i++)
                    {
                        if (maxWidth < GameForm.font.StringWidth(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i]))
                        {
                            maxWidth = GameForm.font.StringWidth(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i]);
                        }
                    }

                    px = 120 - maxWidth / 2;
                    if (px < 22)
                    {
                        px = 22;
                    }

                    for (i = 0; i < 3; i++)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(220, 240, 255));

                        if (bririlin.unity.util.Language.Japanese()) {
                            apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120 - maxWidth / 2, 108 + 16 * (4 + i) + 1);
                            g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
                            apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120 - maxWidth / 2, 108 + 16 * (4 + i));
                        } else {
                            apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], px, 108 + 16 * (4 + i) + 1);
                            g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
                            apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], px, 108 + 16 * (4 + i));
                        }
                    }
                }
                else
                {
                    // Setting px to 120 sends the prompt test below to its second branch, so
                    // centred text always puts the prompt at y 200.
                    px = 120;

                    for (i = 0; i < 3; i++)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(220, 240, 255));
                        apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120, 108 + 16 * (4 + i) + 1, -1);
                        g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
                        apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120, 108 + 16 * (4 + i), -1);
                    }
                }
                // On the last page, (KaiwaMax - 1) / 3, with a choice active, two buttons are
                // shown and EventYesNo selects the highlight. Its x is 88 + 64 * EventYesNo - 25,
                // so 63 for choice 0 and 127 for choice 1. The tap areas carry TYPE_EVENT_YESNO
                // with the choice in the low bit.
                if (GameForm.KaiwaPage >= ((GameForm.KaiwaMax - 1) / 3) && GameForm.EventYesNo >= 0)
                {
                    g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    apdat_.frmGame_.FillRect(g, 88 + GameForm.EventYesNo * 64 - 25, 191, 50, 14);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 108 + 60 * GameForm.EventYesNo - 1 + GameForm.KeyAnimeT / 6 % 2, 194, 66, 0, 16, 10);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1917], 88, 204, -1);
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1918], 152, 204, -1);
                    surface.GameView.AddTouch(g, 3, 56, 183, 64, 32, TYPE_EVENT_YESNO);
                    surface.GameView.AddTouch(g, 3, 120, 183, 64, 32, TYPE_EVENT_YESNO | 1);
                }
                else
                {
                    // Otherwise a blinking prompt appears once EventTextTime reaches 17. If the
                    // block starts at x 22 and the third line reaches x 208, the prompt moves
                    // below the text to y 209; otherwise it sits at y 200.
                    if (GameForm.EventTextTime >= 17 && GameForm.KeyAnimeT / 3 % 2 == 0)
                    {
                        if (px <= 22 && px + GameForm.font.StringWidth(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + 2]) >= 208)
                        {
                            g.SetClip(208, 209, 214, 212);
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 208, 209, 60, 0, 6, 3);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 208, 200, 60, 0, 6, 3);
                        }
                    }
                }

                if (bririlin.unity.util.Language.Japanese()) {
                } else {
                    GameForm.font.SetSize(fontSize);
                    g.SetFont(GameForm.font);
                }
                // The clip is reset after the font is restored, so later modes and callers draw
                // with the full area and the original size.
                g.SetClip(0, 0, 240, 240);

                // Unless EventYesNo is 0, a tap area covering the game area, shifted up 60 pixels,
                // is added.
                if (GameForm.EventYesNo != 0)
                {
                    surface.GameView.AddTouch(g, 4, 0, -60, 240, view_.GetGameHeight());
                }
            }
            // Mode 26 is the job change screen for SyainIndex. The header shows the current job
            // and level, a six-row list of JobList entries sits on the left, and a parameter box
            // compares current values with those for the highlighted job.
            if (GameForm.ModeForm == 26)
            {
                DrawWindow(g, 220, 170, 11, bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1140], GameForm.SyainName[GameForm.SyainIndex]));
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                // The job name and current level are joined by a tab and substituted into
                // TextFile[1141].
                string args = GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]] + "\t" + GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]];
                apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1141], args), 120, 82, -1);

                x = 140;
                y = 106;
                DrawBox(g, x - 8, y - 5, x - 8 + 90, y - 5 + 77);

                for (i = 0; i < 4; i++)
                {
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 2, y + 16 * (1 + i) - 14, 54 + 15 * i, 95, 14, 14);
                }

                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                for (i = 0; i < 4; i++)
                {
                    apdat_.frmGame_.DrawString(g, "" + apdat_.frmGame_.ParaData(GameForm.SyainIndex, i), x + 2 + 84 - 46 + 3, y + 16 * (1 + i), 1);
                    // The comparison uses JobList[FormY + StatusY], the highlighted row, and runs
                    // only when that row exists. ParaData with a job as third argument gives the
                    // value under that job. The arrow sprite at source x 147 marks a rise, 156 a
                    // drop and 165 no change; a current 30 against 34 picks 147.
                    if (GameForm.FormY + GameForm.StatusY < GameForm.JobListMax)
                    {
                        apdat_.frmGame_.DrawString(g, "" + apdat_.frmGame_.ParaData(GameForm.SyainIndex, i, GameForm.JobList[GameForm.FormY + GameForm.StatusY]), x + 2 + 84 - 46 + 3 + 5 + 24, y + 16 * (1 + i), 1);

                        if (apdat_.frmGame_.ParaData(GameForm.SyainIndex, i) < apdat_.frmGame_.ParaData(GameForm.SyainIndex, i, GameForm.JobList[GameForm.FormY + GameForm.StatusY]))
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 2 + 84 - 40, y + 16 * (1 + i) - 11, 147, 0, 9, 11);
                        }
                        else if (apdat_.frmGame_.ParaData(GameForm.SyainIndex, i) > apdat_.frmGame_.ParaData(GameForm.SyainIndex, i, GameForm.JobList[GameForm.FormY + GameForm.StatusY]))
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 2 + 84 - 40, y + 16 * (1 + i) - 11, 156, 0, 9, 11);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 2 + 84 - 40, y + 16 * (1 + i) - 11, 165, 0, 9, 11);
                        }
                    }
                }

                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                int ux;
                if (bririlin.unity.util.Language.Japanese()) {
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1143], 154, 100);
                    ux = 0;
                } else {
                    apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[1143], 178, 100, -1);
                    ux = 3;
                }
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1144], 27, 100);
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 95, 89, 73, 84, 13, 10);

                x = 27;
                y = 122;
                // The box spans (17, 101) to (123, 211). The scroll tap area starts at x 123 on
                // its right edge, and its option's 6 matches the six visible rows.
                DrawBox(g, x - 27 + 5 + 12, y - 94 + 73, x - 27 + 216 - 12 - 5 + 12 + 8 - 96, y - 122 + 183 + 12 + 16);
                surface.GameView.AddTouch(g, 12, 123, 102, 3, 107, TYPE_ON_FORM, bririlin.unity.surface.TouchOption.Create(GameForm.JobListMax, 6));

                g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                // The highlighted row sits at y = 122 + 16 * StatusY - 13. The cursor sprite
                // shifts one pixel on alternating three-tick spans, and ux shifts it 3 pixels
                // right outside Japanese.
                apdat_.frmGame_.FillRect(g, x, y + 16 * GameForm.StatusY - 13, 90, 14);
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 82 + GameForm.KeyAnimeT / 3 % 2 + ux, y + 16 * GameForm.StatusY - 13 + 2, 66, 0, 16, 10);

                // Row i shows JobList[FormY + i], so FormY is the scroll offset and StatusY is the
                // row within the window. Every row slot gets a tap area tagged TYPE_STATUS_Y | i,
                // but the option is null for rows past JobListMax. A job at level 0 shows
                // TextFile[1107] in red instead of the level sprite.
                for (i = 0; i < 6; i++)
                {
                    if (GameForm.FormY + i < GameForm.JobListMax)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                        apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[GameForm.JobList[GameForm.FormY + i]], x, y + 16 * i);
                        if (GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.JobList[GameForm.FormY + i]] > 0)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 66 + 3, y + 16 * i - 12 + 1, 10 * GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.JobList[GameForm.FormY + i]], 139 - GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.JobList[GameForm.FormY + i]] / 5 * 11, 10, 11);
                        }
                        else
                        {
                            g.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
                            if (bririlin.unity.util.Language.Japanese()) {
                                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1107], x + 66 + 3 - 1, y + 16 * i);
                            } else {
                                apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[1107], x + 66 + 3 - 1 + 8, y + 16 * i - 1, -1);
                            }
                        }
                    }

                    surface.GameView.AddTouch(g, 11, x, y + 16 * i - 13, 90, 14, TYPE_STATUS_Y | i, GameForm.FormY + i < GameForm.JobListMax ? bririlin.unity.surface.TouchOption.Create(16).Margin(27, 0, 3, 2) : null);
                }

                apdat_.frmGame_.DrawHuman(g, 202, 180, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT / 3 % 2, 0);

                // The bubble uses entry 26 of the FukiWX, FukiCX and FukiCY tables. Its frame is W
                // + 24 wide, built from a left half of a strip at source y 195 and a right half
                // read from source x 72 minus the half width. With W 40 the frame is 64 wide: the
                // left part is 33 pixels from x 136, the right part is 32 pixels at x 168 reading
                // source x 40, and the text cell from imgFukidasi sits at x 148.
                i = 26;
                if (i >= 0)
                {
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 168 - (GameForm.FukiWX[i] + 24) / 2, 182, 0, 195, (GameForm.FukiWX[i] + 24) / 2 + 1, 18);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 168 - (GameForm.FukiWX[i] + 24) / 2 + (GameForm.FukiWX[i] + 24) - (GameForm.FukiWX[i] + 24) / 2, 182, 72 - (GameForm.FukiWX[i] + 24) / 2, 195, (GameForm.FukiWX[i] + 24) / 2, 18);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgFukidasi, 168 - (GameForm.FukiWX[i] + 24) / 2 + 12, 186, GameForm.FukiCX[i], GameForm.FukiCY[i], GameForm.FukiWX[i], 10);
                }
            }
            // Mode 27 animates a level-up. FormTime and FormTime2 each advance by one per call
            // only once something else has made them positive; at 0 they stay put and the block
            // draws only its static parts.
            if (GameForm.ModeForm == 27)
            {
                int fuki = -1;

                if (GameForm.FormTime > 0)
                {
                    GameForm.FormTime++;
                }

                if (GameForm.FormTime2 > 0)
                {
                    GameForm.FormTime2++;
                }

                DrawWindow(g, 220, 170, 11, GameForm.TextFile[1541]);

                DrawBox(g, 17, 85, 219, 195);

                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1069], GameForm.SyainName[GameForm.SyainIndex]), 120, 82, -1);

                // Once FormUnload is 1, FormTime2 gets an extra step here and the figure switches
                // between poses 17 and 19, changing every 20 FormTime2 steps. Before that, the
                // figure idles between poses 8 and 9.
                if (GameForm.FormUnload == 1)
                {
                    GameForm.FormTime2++;
                    apdat_.frmGame_.DrawHuman(g, 64, 124, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 17 + GameForm.FormTime2 / 20 % 2 * 2, 0);
                }
                else
                {
                    apdat_.frmGame_.DrawHuman(g, 64, 124, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT / 6 % 2, 0);
                }

                apdat_.frmGame_.DrawImage(g, GameForm.imgJobType, 44, 124, 42 * (GameForm.SyainJobType[GameForm.SyainIndex] % 4), 30 * (GameForm.SyainJobType[GameForm.SyainIndex] / 4), 42, 30);

                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                if (GameForm.FormTime == 0)
                {
                }
                else
                {
                    int bannerH;

                    // The banner height grows 2 pixels per tick from 0 and stops at 12, staying
                    // centred on y 112; FormTime 4 gives 6 pixels starting at y 109. When
                    // FormUnload is 1, speech bubble 21 replaces the banner and is drawn at the
                    // end of this block.
                    bannerH = (GameForm.FormTime - 1) * 2;
                    if (bannerH > 12)
                    {
                        bannerH = 12;
                    }

                    if (GameForm.FormUnload == 1)
                    {
                        fuki = 21;
                    }
                    else
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 36, 112 - bannerH / 2, 15, 161, 52, bannerH);
                    }

                    g.SetColor(Graphics.GetColorOfRGB(241, 248, 240));
                    apdat_.frmGame_.FillRect(g, 98, 98, 112, 64);
                    for (i = 0; i < 4; i++)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 100, 98 + 16 * (1 + i) - 14, 54 + 15 * i, 95, 14, 14);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 117, 98 + 16 * (1 + i) - 14 + 3, 168, 50 + 10 * i, 46, 10);
                    }

                    if (GameForm.FormTime == 2)
                    {
                        apdat_.frmGame_.SoundPlay(1, 0);
                    }

                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    // Row i's change appears after FormTime 20 + 20 * i, and its value switches 10
                    // ticks later, after 30 + 20 * i. So row 3 shows its change at 81 and its new
                    // value at 91. The new value is what ParaData returns when given the job type
                    // and LevelUpData[i].
                    for (i = 0; i < 4; i++)
                    {
                        if (GameForm.FormTime > i * 20 + 30)
                        {
                            apdat_.frmGame_.DrawString(g, "" + apdat_.frmGame_.ParaData(GameForm.SyainIndex, i, GameForm.SyainJobType[GameForm.SyainIndex], GameForm.LevelUpData[i]), 184, 97 + 16 * (1 + i), 1);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, "" + apdat_.frmGame_.ParaData(GameForm.SyainIndex, i), 184, 97 + 16 * (1 + i), 1);
                        }
                    }

                    // At exactly 21 + 20 * i a sound plays: index 3 for a positive change, index 4
                    // for zero or negative. Positive numbers get a plus sign and blue; negative
                    // ones are red. k slides the number down 2 pixels per tick, capped at 12,
                    // inside a 15-pixel clip; for row 1 at FormTime 45, k is (45 - 40 - 1) * 2 =
                    // 8.
                    for (i = 0; i < 4; i++)
                    {
                        if (GameForm.FormTime > i * 20 + 20)
                        {
                            t = GameForm.LevelUpData[i] + "";

                            if (GameForm.LevelUpData[i] < 0)
                            {
                                if (GameForm.FormTime == i * 20 + 20 + 1)
                                {
                                    apdat_.frmGame_.SoundPlay(1, 4);
                                }

                                g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                            }
                            else if (GameForm.LevelUpData[i] > 0)
                            {
                                if (GameForm.FormTime == i * 20 + 20 + 1)
                                {
                                    apdat_.frmGame_.SoundPlay(1, 3);
                                }

                                g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
                                t = "+" + GameForm.LevelUpData[i];
                            }
                            else
                            {
                                if (GameForm.FormTime == i * 20 + 20 + 1)
                                {
                                    apdat_.frmGame_.SoundPlay(1, 4);
                                }

                                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                            }

                            k = (GameForm.FormTime - (i * 20 + 20) - 1) * 2;
                            if (k > 12)
                            {
                                k = 12;
                            }
                            g.SetClip(20, 97 + 16 * (1 + i) - 12 - 2, 200, 15);
                            apdat_.frmGame_.DrawString(g, t, 190, 97 + 16 * (1 + i) - 12 + k);
                            g.SetClip(0, 0, 240, 240);
                        }
                    }

                    // Until FormTime 48, an imgMain2 effect cycles through four 24x32 frames, one
                    // per four ticks. FormTime 13 shows frame 3, at source x 72.
                    if (GameForm.FormTime < 48)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 60, 123, 0 + 24 * (GameForm.FormTime / 4 % 4), 0, 24, 32);
                    }
                }

                // After FormTime 100, the salary line slides into a clip at y 172. After 118, the
                // confirm button appears, FormUnload becomes 1, and the whole game area becomes a
                // tap area. Setting FormUnload also changes the figure and the bubble above on the
                // next call.
                if (GameForm.FormTime > 100)
                {
                    int slideY;

                    slideY = (GameForm.FormTime - 100 - 1) * 2;
                    if (slideY > 12)
                    {
                        slideY = 12;
                    }

                    if (GameForm.FormTime > 100 + 18)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                        apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1916], 120, 210, -1);
                        GameForm.FormUnload = 1;

                        surface.GameView.AddTouch(g, 2, 0, 0, 240, view_.GetGameHeight());
                    }

                    g.SetClip(20, 172, 200, 15);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    // The two amounts are SyainKyuryo and 120 percent of it, in integer
                    // arithmetic. 50 gives 50 and 60; 7 gives 7 and 8.
                    t = YEN("万", GameForm.SyainKyuryo[GameForm.SyainIndex] * 100 / 100) + "\t" + YEN("万", GameForm.SyainKyuryo[GameForm.SyainIndex] * 120 / 100);
                    apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1145], t), 120, 174 + slideY, -1);
                    g.SetClip(0, 0, 240, 240);
                }
                else if (GameForm.FormTime > 1)
                {
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    t = GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]] + "\t" + (GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] + 1);
                    apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1142], t), 120, 186, -1);
                }

                // The bubble is centred on x 62 and built from the same three pieces as in mode
                // 26, plus a small 5x4 piece at (60, 119).
                if (fuki >= 0)
                {
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 62 - (GameForm.FukiWX[fuki] + 24) / 2, 103, 0, 195, (GameForm.FukiWX[fuki] + 24) / 2 + 1, 18);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 62 - (GameForm.FukiWX[fuki] + 24) / 2 + (GameForm.FukiWX[fuki] + 24) - (GameForm.FukiWX[fuki] + 24) / 2, 103, 72 - (GameForm.FukiWX[fuki] + 24) / 2, 195, (GameForm.FukiWX[fuki] + 24) / 2, 18);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgFukidasi, 62 - (GameForm.FukiWX[fuki] + 24) / 2 + 12, 107, GameForm.FukiCX[fuki], GameForm.FukiCY[fuki], GameForm.FukiWX[fuki], 10);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 60, 119, 95, 0, 5, 4);
                }
            }
            // Mode 28 lists ZyuchuAnken entries through List, five rows at a time with FormY as
            // the scroll offset, and shows details for the highlighted entry below. The scroll tap
            // area's option gets ListMax and 5, matching the five rows.
            if (GameForm.ModeForm == 28)
            {
                DrawWindow(g, 218, 170, 11, GameForm.TextFile[1771]);

                DrawBox(g, 18, 85, 220, 179);

                surface.GameView.AddTouch(g, 12, 220, 86, 3, 91, TYPE_ON_FORM, bririlin.unity.surface.TouchOption.Create(GameForm.ListMax, 5));

                g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                apdat_.frmGame_.FillRect(g, 27, 106 + 16 * GameForm.StatusY - 13, 186, 14);

                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1146], 31, 82);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1147], 185, 82);

                for (i = 0; i < 5; i++)
                {
                    if (GameForm.FormY + i < GameForm.ListMax)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                        // Each row i shows entry List[FormY + i]. Its name comes from AnkenName
                        // through ZyuchuAnken, and its amount from ZyuchuHousyu.
                        apdat_.frmGame_.DrawString(g, GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.List[GameForm.FormY + i]]], 31, 106 + 16 * i);
                        apdat_.frmGame_.DrawString(g, YEN("万", GameForm.ZyuchuHousyu[GameForm.List[GameForm.FormY + i]]), 209, 106 + 16 * i, 1);
                    }

                    surface.GameView.AddTouch(g, 11, 27, 106 + 16 * i - 13, 186, 14, TYPE_STATUS_Y | i, GameForm.FormY + i < GameForm.ListMax ? bririlin.unity.surface.TouchOption.Create(16).Margin(27, 0, 3, 2) : null);
                }

                // Details appear only when FormY + StatusY points at an existing entry. Nonzero
                // ZyuchuPara values are packed upward using row, so a zero parameter leaves no
                // gap. Values {0, 12, 0, 5} fill rows 0 and 1 with parameters 1 and 3.
                if (GameForm.FormY + GameForm.StatusY < GameForm.ListMax)
                {
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1077], 29, 194);
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1147], 29, 211);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(GameForm.TextFile[1055], JString.ValueOf(GameForm.ZyuchuSimekiri[GameForm.List[GameForm.FormY + GameForm.StatusY]])), 101, 194, 1);
                    apdat_.frmGame_.DrawString(g, YEN("万", GameForm.ZyuchuHousyu[GameForm.List[GameForm.FormY + GameForm.StatusY]]), 101, 211, 1);

                    int row = 0;
                    for (j = 0; j < 4; j++)
                    {
                        if (GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][j] > 0)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110, 179 + 17 * row, 132 + 18 * j, 111, 18, 18);
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 132, 182 + 17 * row + 1, 120, 50 + 11 * j, 48, 11);
                            // Numbers are drawn right to left from 10-pixel digit cells at source
                            // y 139: ones at x 200, tens at x 191 when the value is 10 or more,
                            // hundreds at x 182 when it is 100 or more. 125 draws cells 5, 2 and
                            // 1. Each digit is taken % 10, so 1,234 shows as 234.
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 200, 183 + 17 * row, GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][j] % 10 * 10, 139, 10, 11);
                            if (GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][j] >= 10)
                            {
                                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 191, 183 + 17 * row, GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][j] / 10 % 10 * 10, 139, 10, 11);
                            }
                            if (GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][j] >= 100)
                            {
                                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 182, 183 + 17 * row, GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][j] / 100 % 10 * 10, 139, 10, 11);
                            }
                            row += 1;
                        }
                    }
                }
            }
            // Mode 29 is a three-item menu. Its vertical position follows MenuSubY at 25 pixels
            // per step, and StatusY is the highlighted item.
            if (GameForm.ModeForm == 29)
            {
                string[] menus = {
                    GameForm.TextFile[1774],
                    GameForm.TextFile[1566],
                    GameForm.TextFile[1567],
                };
                DrawMenu(g, menus, 84, 25 + GameForm.MenuSubY * 25, GameForm.StatusY, 75);
            }
        }
    }
}
