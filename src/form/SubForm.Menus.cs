/*
 * Draws the menu and dialog overlays of a 240 by 240 game screen for one frame, chosen by the
 * shared static mode fields on GameForm. A side main menu is drawn whenever ModeMenu is nonzero,
 * and on top of it at most one dialog, since each block tests ModeForm for a different value (5,
 * 6, 7, 8, 9, 11 or 13). Every visible control is drawn and then registered as a hit area with
 * surface.GameView.AddTouch, usually with a row or option index ORed into a TYPE_ constant so that
 * one code names both the control and its choice. The method then hands the same Graphics to the
 * other Draw*Forms methods and records this frame's modes.
 */
namespace form
{
    using bririlin.common.cfg;
    using bririlin.unity.ui;
    using bririlin.unity.util;
    using System;

    public partial class SubForm : MyFormBase
    {
        public void DrawForms(Graphics g)
        {

            if (GameForm.PaintNow == 0)
            {
                GameForm.PaintNow = 1;
                // These locals are reused across blocks with different meanings; x and y in
                // particular also serve as language-dependent pixel offsets further down.
                int n;
                int tairyokuPercent;
                int y;
                int x;
                g.SetClip(0, 0, 240, 240);
                if (GameForm.ModeMenu != 0)
                {
                    // MenuTime[0] counts frames since the menu opened, capped at 3, and every size
                    // below is scaled by MenuTime[0]/3 with integer division. A width of 78 is 26
                    // on the first frame, 52 on the second and 78 from the third on, so the panel
                    // grows in three steps.
                    GameForm.MenuTime[0]++;
                    if (GameForm.MenuTime[0] > 3)
                    {
                        GameForm.MenuTime[0] = 3;
                    }
                    x = 5;
                    y = 25;
                    // A touch area covering the whole view is registered before the menu rows,
                    // which lets touches outside the rows be recognised separately from them.
                    surface.GameView.AddTouch(g, 6, 0, -47, 240, view_.GetGameHeight() + 41, 22);
                    g.SetColor(Graphics.GetColorOfRGB(72, 76, 79));
                    g.DrawRect(x, y, 78 * GameForm.MenuTime[0] / 3, 128 * GameForm.MenuTime[0] / 3 - 1);
                    g.SetColor(Graphics.GetColorOfRGB(135, 147, 156));
                    g.DrawRect(x + 1, y + 1, 76 * GameForm.MenuTime[0] / 3, 126 * GameForm.MenuTime[0] / 3 - 1);
                    // Five row backgrounds sit 25 pixels apart while each is 26 high, so
                    // neighbouring rows and their touch areas overlap by one pixel. Each touch
                    // type carries the row index n in its low bits.
                    for (n = 0; n < 5; n++)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 1, y + 1 + 25 * n, 76 * GameForm.MenuTime[0] / 3, 26 * GameForm.MenuTime[0] / 3, 0, 10, 58 * GameForm.MenuTime[0] / 3, 20 * GameForm.MenuTime[0] / 3);
                        surface.GameView.AddTouch(g, 8, x + 1, y + 1 + 25 * n, 76 * GameForm.MenuTime[0] / 3, 26 * GameForm.MenuTime[0] / 3, TYPE_MAIN_MENU | n);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    // The highlighted background is drawn over row MenuSubY at full size, after
                    // the plain rows so that it covers them, and it does not scale with MenuTime.
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 1, y + 1 + 25 * GameForm.MenuSubY, 76, 26, 0, 30, 58, 20);
                    for (n = 0; n < 5; n++)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 1 + 3 + 3, y + 1 + 3 + 3 + 25 * n, 0 + 14 * n, 69, 14, 14);
                        g.SetColor(Graphics.GetColorOfRGB(23, 40, 91));
                        if (Language.Japanese())
                        {
                            // The label x works out to 5+1+23-18+6+13+10 = 40 for Japanese and 52
                            // for other languages, and the y works out to 45 + 25n. Only the
                            // non-Japanese call passes the extra -1 argument.
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1170 + n], x + 1 + 23 - 18 + 6 + 13 + 10, y - 25 + 42 + 3 + 25 * n);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1170 + n], x + 1 + 23 - 18 + 6 + 13 + 22, y - 25 + 42 + 3 + 25 * n, -1);
                        }
                    }
                    if (GameForm.ModeForm == 0)
                    {
                        // The cursor arrow appears only while no dialog is open (ModeForm 0), and
                        // KeyAnimeT/6%2 moves it by one pixel every six ticks.
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 1 + 71 + GameForm.KeyAnimeT / 6 % 2, y + 7 + 25 * GameForm.MenuSubY, 66, 0, 16, 10);
                    }
                }
                if (GameForm.ModeForm == 5)
                {
                    // The four entries of this submenu are fixed. Its top edge follows
                    // MenuSubY*25, so the submenu lines up with the selected main menu row.
                    string[] menus = new string[] { GameForm.TextFile[1540], GameForm.TextFile[1541], GameForm.TextFile[1542], GameForm.TextFile[1543] };
                    DrawMenu(g, menus, 84, 25 + GameForm.MenuSubY * 25, GameForm.StatusY, 75);
                }
                if (GameForm.ModeForm == 6)
                {
                    string[] menus = new string[] { GameForm.TextFile[1545], GameForm.TextFile[1546], GameForm.TextFile[1547], GameForm.TextFile[1548], GameForm.TextFile[1549] };
                    // This five-entry submenu starts at 14 instead of 25, so it sits 11 pixels
                    // higher than the four-entry ones.
                    DrawMenu(g, menus, 84, 14 + GameForm.MenuSubY * 25, GameForm.StatusY, 81);
                }
                if (GameForm.ModeForm == 7)
                {
                    // The page title puts HelpX+1 into text 1060, which shows the zero-based page
                    // index counted from 1.
                    DrawWindow(g, 180, 180, 0, StringUtil.Replace(GameForm.TextFile[1060], java.lang.JString.ValueOf(GameForm.HelpX + 1)));
                    DrawBox(g, 37, 55, 203, 202);
                    // The left and right page arrows move outward by 0, 1 or 2 pixels in step with
                    // KeyAnimeT/2%3, and their margins enlarge the tap area far beyond the 4 by 8
                    // image.
                    surface.GameView.AddTouch(g, 23, 40 - GameForm.KeyAnimeT / 2 % 3, 35, 4, 8, 16, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
                    surface.GameView.AddTouch(g, 1, 196 + GameForm.KeyAnimeT / 2 % 3, 35, 4, 8, 18, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
                    g.SetColor(Graphics.GetColorOfRGB(0, 0, 60));
                    n = 0;
                    // Page 28 is drawn as a scene of figures with a jumping image, and every other
                    // page shows seven text lines.
                    if (GameForm.HelpX == 28)
                    {
                        // The jump updates only on even loopCounter_ values. Starting from Y=0 and
                        // power -24, Y goes -24, -44, -60, -72, -80, -84, -84, -80 and so on back
                        // up to 0, where Y and the power are reset and the next jump begins. The
                        // peak of -84 lifts the image by 84/10 = 8 pixels.
                        if ((loopCounter_ % 2) == 0)
                        {
                            GameForm.EventJumpY += GameForm.EventJumpPower;
                            GameForm.EventJumpPower += 4;
                            if (GameForm.EventJumpY >= 0)
                            {
                                GameForm.EventJumpPower = -24;
                                GameForm.EventJumpY = 0;
                            }
                        }
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[2017], 120, 79, -1);
                        apdat_.frmGame_.DrawHuman(g, 60, 110, 41, 4, 4 + GameForm.KeyAnimeT / 3 % 2);
                        apdat_.frmGame_.DrawHuman(g, 80, 106, 33, 24, 4 + GameForm.KeyAnimeT / 3 % 2);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110, 90 + GameForm.EventJumpY / 10, 132, 111, 18, 18);
                        apdat_.frmGame_.DrawHuman(g, 111, 106, 32, 20, 4 + GameForm.KeyAnimeT / 3 % 2);
                        apdat_.frmGame_.DrawHuman(g, 142, 106, 40, 23, 8 + GameForm.KeyAnimeT / 3 % 2);
                        apdat_.frmGame_.DrawHuman(g, 162, 110, 10, 15, 8 + GameForm.KeyAnimeT / 3 % 2);
                        // When Config.TRIAL_VERSION is set, text 0x5ff is appended after a space
                        // to the line at y 0xa9 (169).
                        if (Config.TRIAL_VERSION)
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x7e2] + " " + GameForm.TextFile[0x5ff], 120, 0xa9, -1);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x7e2], 120, 0xa9, -1);
                        }
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[2019], 120, 187, -1);
                    }
                    else if (Language.Japanese())
                    {
                        // Each help page owns a block of ten text entries, of which seven are
                        // shown, 18 pixels apart from y 79 to 187. HelpX 2 reads entries 771 to
                        // 777.
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[751 + GameForm.HelpX * 10], 48, 79);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[751 + GameForm.HelpX * 10 + 1], 48, 97);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[751 + GameForm.HelpX * 10 + 2], 48, 115);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[751 + GameForm.HelpX * 10 + 3], 48, 133);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[751 + GameForm.HelpX * 10 + 4], 48, 151);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[751 + GameForm.HelpX * 10 + 5], 48, 169);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[751 + GameForm.HelpX * 10 + 6], 48, 187);
                    }
                    else
                    {
                        // Non-Japanese pages draw the same seven entries with DrawStringS instead
                        // of DrawString.
                        apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[751 + GameForm.HelpX * 10], 48, 79);
                        apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[751 + GameForm.HelpX * 10 + 1], 48, 97);
                        apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[751 + GameForm.HelpX * 10 + 2], 48, 115);
                        apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[751 + GameForm.HelpX * 10 + 3], 48, 133);
                        apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[751 + GameForm.HelpX * 10 + 4], 48, 151);
                        apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[751 + GameForm.HelpX * 10 + 5], 48, 169);
                        apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[751 + GameForm.HelpX * 10 + 6], 48, 187);
                    }
                    // A single touch area covers the whole page body, so a touch anywhere on the
                    // page gives the same result.
                    surface.GameView.AddTouch(g, 4, 0, 55, 240, 147);
                }
                if (GameForm.ModeForm == 8)
                {
                    // The temporary array holds up to six entries, but at most four are filled:
                    // two fixed ones, one when KaishaDendou is positive or KaishaOffice is at
                    // least 2, and one more when KaishaOffice is at least 2.
                    int count = 0;
                    string[] items = new string[6];
                    items[count++] = GameForm.TextFile[1555];
                    items[count++] = GameForm.TextFile[1771];
                    if ((GameForm.KaishaDendou > 0) || (GameForm.KaishaOffice >= 2))
                    {
                        items[count++] = GameForm.TextFile[1557];
                    }
                    if (GameForm.KaishaOffice >= 2)
                    {
                        items[count++] = GameForm.TextFile[1558];
                    }
                    // The filled entries are copied into an array of exactly count elements,
                    // because DrawMenu receives only the array and would otherwise see null slots.
                    string[] menus = new string[count];
                    for (int j = 0; j < count; j++)
                    {
                        menus[j] = items[j];
                    }
                    DrawMenu(g, menus, 84, 25 + GameForm.MenuSubY * 25, GameForm.StatusY, 75);
                }
                if (GameForm.ModeForm == 9)
                {
                    DrawWindow(g, 200, 194, 2, GameForm.TextFile[1898]);
                    DrawBox(g, 28, 51, 212, 181);
                    g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    if (Language.Japanese())
                    {
                        // In Japanese the game-speed highlight moves 36 pixels per step: speed 0
                        // is highlighted at x 125 and speed 1 at x 161. Other languages use two
                        // fixed boxes of different widths.
                        apdat_.frmGame_.FillRect(g, 125 + GameForm.GameSpeed * 36, 62, 26, 14);
                        // The selected row is highlighted at y 62 + 32*StatusY. Only row 0, which
                        // matches the speed row's y of 62, is 10 pixels wider in Japanese.
                        if (GameForm.StatusY == 0)
                        {
                            n = 10;
                        }
                        else
                        {
                            n = 0;
                        }
                        apdat_.frmGame_.FillRect(g, 36, 90 + 32 * GameForm.StatusY - 13 - 15, 50 + n, 14);
                    }
                    else
                    {
                        if (GameForm.GameSpeed == 0)
                        {
                            apdat_.frmGame_.FillRect(g, 118, 62, 43, 14);
                        }
                        else
                        {
                            apdat_.frmGame_.FillRect(g, 164, 62, 27, 14);
                        }
                        apdat_.frmGame_.FillRect(g, 36, 90 + 32 * GameForm.StatusY - 13 - 15, 50, 14);
                    }
                    // n is set back to 0 because it is added into the y of the volume drag areas
                    // below.
                    n = 0;
                    // sysSave_.ints[14] picks which of the two boxes at y 158 is highlighted. A
                    // value of 0 marks the box at x 155, under the literal drawn at 157, and any
                    // other value marks the box at x 97, under the literal drawn at 99.
                    if (apdat_.sysSave_.ints[14] == 0)
                    {
                        apdat_.frmGame_.FillRect(g, 155, 158, 52, 14);
                    }
                    else
                    {
                        apdat_.frmGame_.FillRect(g, 97, 158, 54, 14);
                    }
                    // The two volume rows get drag areas at y 93 and 125, 60 pixels wide from x
                    // 120. The drag option is built from the graphics origin plus 120, so it is
                    // given in the same offset coordinates.
                    for (int i = 0; i < 2; i++)
                    {
                        surface.GameView.AddTouch(g, 19, 120, 113 + 32 * i - 6 + 1 + n - 15, 60, 17, (i == 0) ? TYPE_MENU_VOL_BGM : TYPE_MENU_VOL_SE, bririlin.unity.surface.TouchOption.Drag(g.GetOriginX() + 120, g.GetOriginY(), 60, 0, 6, 0).Flag(4));
                    }
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1450], 38, 75);
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1451], 38, 107);
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1452], 38, 139);
                    // This label and the two at 207 and 208 are literal strings, drawn the same
                    // way in every language except that the second option label moves 12 pixels to
                    // the right outside Japanese.
                    apdat_.frmGame_.DrawString(g, "画面", 38, 171);
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1448], 127, 75);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1448], 117, 75);
                    }
                    apdat_.frmGame_.DrawString(g, "描画優先", 99, 171);
                    apdat_.frmGame_.DrawString(g, "速度優先", 157 + (Language.Japanese() ? 0 : 12), 171);
                    // The four row touch areas start 32 pixels apart, but the last two are 42
                    // high, so they overlap the rows below them. Each carries its row index in
                    // TYPE_STATUS_Y.
                    surface.GameView.AddTouch(g, 5, 0, 53, 240, 32, TYPE_STATUS_Y, bririlin.unity.surface.TouchOption.Create(5));
                    surface.GameView.AddTouch(g, 5, 0, 85, 240, 32, TYPE_STATUS_Y | 1, bririlin.unity.surface.TouchOption.Create(5));
                    surface.GameView.AddTouch(g, 5, 0, 117, 240, 42, TYPE_STATUS_Y | 2, bririlin.unity.surface.TouchOption.Create(5));
                    surface.GameView.AddTouch(g, 5, 0, 149, 240, 42, TYPE_STATUS_Y | 3, bririlin.unity.surface.TouchOption.Create(5));
                    for (int j = 0; j < 2; j++)
                    {
                        // SoundVolume[0] is drawn on the upper volume row and SoundVolume[1] on
                        // the lower one, as plain numbers.
                        apdat_.frmGame_.DrawString(g, java.lang.JString.ValueOf(GameForm.SoundVolume[j]), 82, 122 + 32 * j - 15, -1);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(25, 25, 120));
                    g.DrawImage(GameForm.imgMain, 111 - GameForm.KeyAnimeT / 2 % 3 - 2, 64, 20, 0, 4, 8);
                    g.DrawImage(GameForm.imgMain, 198 + GameForm.KeyAnimeT / 2 % 3 - 2, 64, 16, 0, 4, 8);
                    // Each of the two game-speed halves has its own touch area, and the speed
                    // value is ORed into TYPE_GAME_SPEED.
                    surface.GameView.AddTouch(g, 3, 91, 51, 80, 38, TYPE_GAME_SPEED);
                    surface.GameView.AddTouch(g, 3, 146, 51, 80, 38, TYPE_GAME_SPEED | 1);
                    // The arrow touch codes already hold the volume the tap will set, wrapped over
                    // 0 to 5. The +6 keeps the left operand non-negative, because the C# %
                    // operator keeps the sign of the dividend. At volume 0 the left arrow encodes
                    // 5 and the right arrow encodes 1, and at volume 5 the right arrow encodes 0.
                    surface.GameView.AddTouch(g, 21, 104, 94, 16, 16, TYPE_MENU_VOL_BGM | ((GameForm.SoundVolume[0] - 1 + 6) % 6), new bririlin.unity.surface.TouchOption().Margin(40, 6, 9, 7));
                    surface.GameView.AddTouch(g, 20, 180, 94, 16, 16, TYPE_MENU_VOL_BGM | ((GameForm.SoundVolume[0] + 1 + 6) % 6), new bririlin.unity.surface.TouchOption().Margin(6, 50, 9, 7));
                    surface.GameView.AddTouch(g, 21, 104, 126, 16, 16, TYPE_MENU_VOL_SE | ((GameForm.SoundVolume[1] - 1 + 6) % 6), new bririlin.unity.surface.TouchOption().Margin(40, 6, 9, 17));
                    surface.GameView.AddTouch(g, 20, 180, 126, 16, 16, TYPE_MENU_VOL_SE | ((GameForm.SoundVolume[1] + 1 + 6) % 6), new bririlin.unity.surface.TouchOption().Margin(6, 50, 9, 17));
                    g.DrawImage(GameForm.imgMain, 94 - GameForm.KeyAnimeT / 2 % 3 - 2, 160, 20, 0, 4, 8);
                    g.DrawImage(GameForm.imgMain, 210 + GameForm.KeyAnimeT / 2 % 3 - 2, 160, 16, 0, 4, 8);
                    // The touch at x 81, over the first literal label, carries the value 1, and
                    // the one at x 136 carries 0. This is the same 0 that makes the highlight
                    // above fall on the box at x 155.
                    surface.GameView.AddTouch(g, 3, 81, 151, 80, 38, TYPE_MENU_PIXELIZE | 1);
                    surface.GameView.AddTouch(g, 3, 136, 151, 80, 38, TYPE_MENU_PIXELIZE);
                    // The two hint lines at the bottom follow the selected row: row 0 has one pair
                    // of texts, rows 1 and 2 share a pair, and any other row shows the literal
                    // strings, drawn with DrawStringS outside Japanese.
                    if (GameForm.StatusY == 0)
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1453], 39, 198);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1454], 39, 213);
                    }
                    else if ((GameForm.StatusY == 1) || (GameForm.StatusY == 2))
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1455], 39, 198);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1456], 39, 213);
                    }
                    else if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, "速度優先にすると一部の演出", 39, 198);
                        apdat_.frmGame_.DrawString(g, "や表示が削除されます", 39, 213);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawStringS(g, "速度優先にすると一部の演出", 39, 198);
                        apdat_.frmGame_.DrawStringS(g, "や表示が削除されます", 39, 213);
                    }
                    // This image is drawn last, on top of the hint lines.
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 182, 191, 189, 0, 27, 21);
                }
                if (GameForm.ModeForm == 11)
                {
                    // The title puts FormX+1 into text 1061. FormX chooses between two column
                    // layouts of the same list.
                    DrawWindow(g, 220, 170, 11, StringUtil.Replace(GameForm.TextFile[1061], java.lang.JString.ValueOf(GameForm.FormX + 1)));
                    surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 49, 4, 8, 16, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
                    surface.GameView.AddTouch(g, 1, 210 + GameForm.KeyAnimeT / 2 % 3, 49, 4, 8, 18, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
                    DrawBox(g, 17, 85, 219, 195);
                    // The scroll bar touch is given ListMax and 6, the number of rows visible at a
                    // time.
                    surface.GameView.AddTouch(g, 12, 219, 86, 3, 107, TYPE_ON_FORM, bririlin.unity.surface.TouchOption.Create(new int[] { GameForm.ListMax, 6 }));
                    g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    if (Language.Japanese())
                    {
                        // The selected row is highlighted at y 93 + 16*StatusY, in the same
                        // 16-pixel spacing as the rows drawn below.
                        apdat_.frmGame_.FillRect(g, 27, 106 + 16 * GameForm.StatusY - 13, 186, 14);
                    }
                    else
                    {
                        apdat_.frmGame_.FillRect(g, 22, 106 + 16 * GameForm.StatusY - 13, 191, 14);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1085], 47, 82);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1085], 37, 82);
                    }
                    // The totals cover every one of the ListMax listed entries, not only the six
                    // on screen. Each entry is found through List[j], then ZisyaSyain, and the
                    // resulting index is used for ParaData and SyainKyuryo.
                    int[] nums = new int[5];
                    for (int j = 0; j < GameForm.ListMax; j++)
                    {
                        nums[0] += apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[j]], 0);
                        nums[1] += apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[j]], 1);
                        nums[2] += apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[j]], 2);
                        nums[3] += apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[j]], 3);
                        nums[4] += GameForm.SyainKyuryo[GameForm.ZisyaSyain[GameForm.List[j]]];
                    }
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1086], 27, 210);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1086], 21, 210);
                    }
                    // Layout 0 shows job, level and pay for each row, with the entry count and
                    // total pay in the footer. The other layout shows four icons with the four
                    // ParaData totals in the footer.
                    if (GameForm.FormX == 0)
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1087], 83, 82);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 151, 72, 73, 84, 13, 10);
                        if (Language.Japanese())
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1088], 189, 82);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1088], 176, 82);
                        }
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        if (Language.Japanese())
                        {
                            // ListMax is put into text 1052, right-aligned at a different x for
                            // each language.
                            apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[1052], java.lang.JString.ValueOf(GameForm.ListMax)), 75, 210, 1);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[1052], java.lang.JString.ValueOf(GameForm.ListMax)), 103, 210, 1);
                        }
                        apdat_.frmGame_.DrawString(g, YEN("万", nums[4]), 213, 210, 1);
                    }
                    else
                    {
                        if (Language.Japanese())
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1089], 189, 82);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1089], 184, 82);
                        }
                        for (int j = 0; j < 4; j++)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 83 + 28 * j - 2, 70, 54 + 15 * j, 95, 14, 14);
                            g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                            apdat_.frmGame_.DrawString(g, nums[j] + string.Empty, 95 + 28 * j, 210, 1);
                        }
                    }
                    // Here x shifts the face images and y shifts the names, both horizontally, by
                    // -6 and -8 outside Japanese.
                    if (Language.Japanese())
                    {
                        x = 0;
                        y = 0;
                    }
                    else
                    {
                        x = -6;
                        y = -8;
                    }
                    // FormY is the index of the first visible entry. Row j shows entry FormY+j
                    // while that is below ListMax, so with ListMax 8 and FormY 4 only rows 0 to 3
                    // are filled.
                    for (int j = 0; j < 6; j++)
                    {
                        if ((GameForm.FormY + j) < GameForm.ListMax)
                        {
                            // The clip crops each figure to a 15 by 16 box and is reset right
                            // after, so the names and values are not clipped.
                            g.SetClip(27 + x, 94 + 16 * j - 13 + 12 - 2, 15, 16);
                            apdat_.frmGame_.DrawHuman(g, 27 + x, 94 + 16 * j - 13 + 12 - 2, GameForm.SyainFaceG[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]], GameForm.SyainBodyG[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]], 8);
                            g.SetClip(0, 0, 240, 240);
                            g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                            apdat_.frmGame_.DrawString(g, GameForm.SyainMiniName[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]], 47 + y, 106 + 16 * j);
                            if (GameForm.FormX == 0)
                            {
                                apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[GameForm.SyainJobType[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]]], 83, 106 + 16 * j);
                                // The level image is picked from the sheet by the level: source x
                                // is 10*level and source y is 139 - (level/5)*11. Level 7 reads
                                // from x 70 and y 128, and level 3 from x 30 and y 139.
                                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 152, 106 + 16 * j - 12 + 1, 10 * GameForm.SyainJobLevel[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]][GameForm.SyainJobType[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]]], 139 - GameForm.SyainJobLevel[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]][GameForm.SyainJobType[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]]] / 5 * 11, 10, 11);
                                g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                                apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainKyuryo[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]]), 213, 106 + 16 * j, 1);
                            }
                            else
                            {
                                // tairyokuPercent is HumanTairyoku scaled against SyainTaikyu as a
                                // whole percentage. A value of 30 against 150 gives 20, which is
                                // drawn red because the red range includes 20.
                                tairyokuPercent = (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]]] * 100) / GameForm.SyainTaikyu[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]];
                                if (tairyokuPercent <= 20)
                                {
                                    g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                                }
                                else
                                {
                                    g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                                }
                                apdat_.frmGame_.DrawString(g, tairyokuPercent + "%", 213, 106 + 16 * j, 1);
                                g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                                apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]], 0) + string.Empty, 95, 106 + 16 * j, 1);
                                apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]], 1) + string.Empty, 123, 106 + 16 * j, 1);
                                apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]], 2) + string.Empty, 151, 106 + 16 * j, 1);
                                apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]], 3) + string.Empty, 179, 106 + 16 * j, 1);
                            }
                        }
                        // A touch area is added for all six rows, but rows past the end of the
                        // list get a null option instead of the Create(16) option.
                        surface.GameView.AddTouch(g, 11, 27, 106 + 16 * j - 13, 186, 14, TYPE_STATUS_Y | j, (GameForm.FormY + j < GameForm.ListMax) ? bririlin.unity.surface.TouchOption.Create(16).Margin(27, 0, 3, 2) : null);
                    }
                }
                if (GameForm.ModeForm == 13)
                {
                    DrawWindow(g, 218, 170, 11, GameForm.TextFile[1897]);
                    int cost = 0;
                    // HardHiyouKeisu/100 is an integer division done before the multiply, so the
                    // factor drops its fraction: 150 gives 1, 250 gives 2 and anything under 100
                    // gives 0. With HardKaihatuhi 100, ZyanruHiyou 50, NaiyoHiyou 20,
                    // NaiyoNinkiNow 4, factor 150 and HousinHiyou 10, the cost is (100 + 50 + 40)
                    // * 110 / 100 = 209.
                    cost += GameForm.HardKaihatuhi[GameForm.KikakuHard];
                    cost += GameForm.ZyanruHiyou[GameForm.KikakuZyanru] * (GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100);
                    cost += (GameForm.NaiyoHiyou[GameForm.KikakuNaiyo] + (GameForm.NaiyoNinkiNow[GameForm.KikakuNaiyo] * 5)) * (GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100);
                    cost = (cost * (100 + GameForm.HousinHiyou[GameForm.KikakuHousin])) / 100;
                    g.SetColor(Graphics.GetColorOfRGB(255, 248, 248));
                    apdat_.frmGame_.FillRect(g, 20, 86, 200, 50);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 19, 86, 0, 0, 201, 109);
                    // The clip keeps the figures inside the picture frame drawn at (19, 86).
                    g.SetClip(20, 87, 199, 107);
                    // The first two figures are fixed: one uses constant face and body values, and
                    // one uses SyainFaceG[0] and SyainBodyG[0] directly. The loop from index 1
                    // adds one figure for each nonnegative ZisyaSyain entry, from x 191 leftward
                    // in 16-pixel steps.
                    apdat_.frmGame_.DrawHuman(g, 34, 172, 10, 15, 4);
                    apdat_.frmGame_.DrawHuman(g, 52, 172, GameForm.SyainFaceG[0], GameForm.SyainBodyG[0], 4);
                    x = 0;
                    for (int k = 1; k < GameForm.KaishaZisyaMax; k++)
                    {
                        if (GameForm.ZisyaSyain[k] >= 0)
                        {
                            apdat_.frmGame_.DrawHuman(g, 191 - 16 * x, 172, GameForm.SyainFaceG[GameForm.ZisyaSyain[k]], GameForm.SyainBodyG[GameForm.ZisyaSyain[k]], 8);
                            x++;
                        }
                    }
                    g.SetClip(0, 0, 240, 240);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    // The cost turns red unless Shikin is strictly greater, so a cost that exactly
                    // equals Shikin is shown red.
                    if (GameForm.Shikin > cost)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    }
                    else
                    {
                        g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                    }
                    // Outside Japanese, y becomes -20 and moves the label at 427 left, while the
                    // cost itself moves 6 pixels right.
                    if (Language.Japanese())
                    {
                        y = 0;
                        apdat_.frmGame_.DrawString(g, YEN("万", cost), 208, 82, 1);
                    }
                    else
                    {
                        y = -20;
                        apdat_.frmGame_.DrawString(g, YEN("万", cost), 214, 82, 1);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1090], 114 + y, 82);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 91, 0, 109, 165, 18);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 110, 0, 109, 165, 18);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 129, 0, 109, 165, 18);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 148, 0, 109, 165, 18);
                    // These four touch areas start 19 pixels apart but are 38 high, so each
                    // reaches well into the next row. They carry row indices 0 to 3 in
                    // TYPE_STATUS_Y.
                    surface.GameView.AddTouch(g, 3, 30, 81, 185, 38, TYPE_STATUS_Y);
                    surface.GameView.AddTouch(g, 3, 30, 100, 185, 38, TYPE_STATUS_Y | 1);
                    surface.GameView.AddTouch(g, 3, 30, 119, 185, 38, TYPE_STATUS_Y | 2);
                    surface.GameView.AddTouch(g, 3, 30, 138, 185, 38, TYPE_STATUS_Y | 3);
                    g.SetColor(Graphics.GetColorOfRGB(228, 237, 252));
                    if (Language.Japanese())
                    {
                        y = 0;
                    }
                    else
                    {
                        y = -12;
                    }
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1091], 56 + y, 105);
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1936], 56 + y, 124);
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1937], 56 + y, 143);
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1092], 56 + y, 162);
                    g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    // StatusY 0 to 3 highlights one of the four rows at y 93 + 19*StatusY. StatusY
                    // 4 highlights the button at (88, 197), and any larger value highlights
                    // nothing.
                    if (GameForm.StatusY < 4)
                    {
                        apdat_.frmGame_.FillRect(g, 124, 105 + 19 * GameForm.StatusY - 12, 76, 14);
                    }
                    else if (GameForm.StatusY == 4)
                    {
                        apdat_.frmGame_.FillRect(g, 88, 197, 70, 14);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    // The narrower clip cuts the first name off at x 197, so a long name cannot
                    // run under the cursor arrow at x 192.
                    g.SetClip(0, 0, 197, 240);
                    apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.KikakuHard], 126, 105);
                    g.SetClip(0, 0, 240, 240);
                    apdat_.frmGame_.DrawString(g, GameForm.ZyanruName[GameForm.KikakuZyanru], 126, 124);
                    apdat_.frmGame_.DrawString(g, GameForm.NaiyoName[GameForm.KikakuNaiyo], 126, 143);
                    apdat_.frmGame_.DrawString(g, GameForm.HousinNameOLD[GameForm.KikakuHousin], 126, 162);
                    // The cursor follows the same split: on one of the four rows it sits at x 192,
                    // and from row 4 on it sits beside the bottom button.
                    if (GameForm.StatusY <= 3)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192 + GameForm.KeyAnimeT / 3 % 2, 105 + 19 * GameForm.StatusY - 12 + 2, 66, 0, 16, 10);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 152 + GameForm.KeyAnimeT / 3 % 2, 200, 66, 0, 16, 10);
                    }
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 102, 112, 70, 69, 14, 14);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 102, 131, 84, 69, 14, 14);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1093], 120, 210, -1);
                    // The bottom button's touch area carries row index 4, so choosing it uses the
                    // same TYPE_STATUS_Y code family as the four rows.
                    surface.GameView.AddTouch(g, 2, 88, 197, 64, 14, TYPE_STATUS_Y | 4);
                }
                // The remaining form groups are drawn after the blocks above, in this order, with
                // the same Graphics and clip.
                DrawTalkForms(g);
                DrawDetailForms(g);
                DrawCompanyForms(g);
                DrawDevelopmentForms(g);
                // ModeFormZenkai and MainModeZenkai are written only after all the drawing calls
                // above, so the drawing in this method still reads the values stored on the
                // previous call.
                GameForm.ModeFormZenkai = GameForm.ModeForm;
                GameForm.MainModeZenkai = GameForm.MainMode;
            }
            GameForm.PaintNow = 0;
        }
    }
}
