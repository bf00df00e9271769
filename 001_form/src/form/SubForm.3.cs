namespace form
{
    using bririlin.common.cfg;
    using bririlin.unity.ui;
    using bririlin.unity.util;
    using System;

    public partial class SubForm : MyFormBase
    {
        public void _draw2(Graphics g)
        {

            java.lang.JRuntime j_thisrun = java.lang.JRuntime.GetRuntime();
            if (GameForm.PaintNow == 0)
            {
                GameForm.PaintNow = 1;
                int n;
                int num18;
                int y;
                int x;
                g.SetClip(0f, 0f, 240f, 240f);
                if (GameForm.ModeMenu != 0)
                {
                    GameForm.MenuTime[0]++;
                    if (GameForm.MenuTime[0] > 3)
                    {
                        GameForm.MenuTime[0] = 3;
                    }
                    y = 5;
                    x = 0x19;
                    surface.GameView.AddTouch(g, 6, 0, -47, 240, view_.GetGameHeight() + 0x29, 0x16);
                    g.SetColor(Graphics.GetColorOfRGB(0x48, 0x4c, 0x4f));
                    g.DrawRect((float)y, (float)x, (float)((0x4e * GameForm.MenuTime[0]) / 3), (float)(((0x80 * GameForm.MenuTime[0]) / 3) - 1));
                    g.SetColor(Graphics.GetColorOfRGB(0x87, 0x93, 0x9c));
                    g.DrawRect((float)(y + 1), (float)(x + 1), (float)((0x4c * GameForm.MenuTime[0]) / 3), (float)(((0x7e * GameForm.MenuTime[0]) / 3) - 1));
                    for (n = 0; n < 5; n++)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, y + 1, (x + 1) + (0x19 * n), (0x4c * GameForm.MenuTime[0]) / 3, (0x1a * GameForm.MenuTime[0]) / 3, 0, 10, (0x3a * GameForm.MenuTime[0]) / 3, (0x14 * GameForm.MenuTime[0]) / 3);
                        surface.GameView.AddTouch(g, 8, y + 1, (x + 1) + (0x19 * n), (0x4c * GameForm.MenuTime[0]) / 3, (0x1a * GameForm.MenuTime[0]) / 3, 0x190000 | n);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(0x9f, 0xbd, 0xff));
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, y + 1, (x + 1) + (0x19 * GameForm.MenuSubY), 0x4c, 0x1a, 0, 30, 0x3a, 20);
                    for (n = 0; n < 5; n++)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, ((y + 1) + 3) + 3, ((((x + 1) + 3) + 3) + (0x19 * n)), 0 + (0xe * n), 0x45, 14, 14);
                        g.SetColor(Graphics.GetColorOfRGB(0x17, 40, 0x5b));
                        if (Language.Japanese())
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x492 + n], ((((y + 1) + 0x17) - 0x12) + 6 + 13) + 10, (((x - 0x19) + 0x2a) + 3) + (0x19 * n));
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x492 + n], ((((y + 1) + 0x17) - 0x12) + 6 + 13) + 0x16, (((x - 0x19) + 0x2a) + 3) + (0x19 * n), -1);
                        }
                    }
                    if (GameForm.ModeForm == 0)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, ((y + 1) + 0x47) + (GameForm.KeyAnimeT / 6) % 2, (x + 7) + (0x19 * GameForm.MenuSubY), 0x42, 0, 0x10, 10);
                    }
                }
                if (GameForm.ModeForm == 5)
                {
                    string[] messages = new string[] { GameForm.TextFile[0x604], GameForm.TextFile[0x605], GameForm.TextFile[0x606], GameForm.TextFile[0x607] };
                    this.DrawMenu(g, messages, 0x54, 0x19 + (GameForm.MenuSubY * 0x19), GameForm.StatusY, 0x4b);
                }
                if (GameForm.ModeForm == 6)
                {
                    string[] textArray2 = new string[] { GameForm.TextFile[0x609], GameForm.TextFile[0x60a], GameForm.TextFile[0x60b], GameForm.TextFile[0x60c], GameForm.TextFile[0x60d] };
                    this.DrawMenu(g, textArray2, 0x54, 14 + (GameForm.MenuSubY * 0x19), GameForm.StatusY, 0x51);
                }
                if (GameForm.ModeForm == 7)
                {
                    DrawWindow(g, 180, 180, 0, StringUtil.Replace(GameForm.TextFile[0x424], java.lang.JString.ValueOf(GameForm.HelpX + 1)));
                    this.DrawBox(g, 0x25, 0x37, 0xcb, 0xca);
                    surface.GameView.AddTouch(g, 0x17, 40 - ((GameForm.KeyAnimeT / 2) % 3), 0x23, 4, 8, 0x10, new bririlin.unity.surface.TouchOption().Margin(0x23, 0x23, 30, 30));
                    surface.GameView.AddTouch(g, 1, 0xc4 + ((GameForm.KeyAnimeT / 2) % 3), 0x23, 4, 8, 0x12, new bririlin.unity.surface.TouchOption().Margin(0x23, 0x23, 30, 30));
                    g.SetColor(Graphics.GetColorOfRGB(0, 0, 60));
                    n = 0;
                    if (GameForm.HelpX == 0x1c)
                    {
                        if ((this.loopCounter_ % 2) == 0)
                        {
                            GameForm.EventJumpY += GameForm.EventJumpPower;
                            GameForm.EventJumpPower += 4;
                            if (GameForm.EventJumpY >= 0)
                            {
                                GameForm.EventJumpPower = -24;
                                GameForm.EventJumpY = 0;
                            }
                        }
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x7e1], 120, 0x4f, -1);
                        apdat_.frmGame_.DrawHuman(g, 60, 110, 0x29, 4, 4 + ((GameForm.KeyAnimeT / 3) % 2));
                        apdat_.frmGame_.DrawHuman(g, 80, 0x6a, 0x21, 0x18, 4 + ((GameForm.KeyAnimeT / 3) % 2));
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110, 90 + (GameForm.EventJumpY / 10), 0x84, 0x6f, 0x12, 0x12);
                        apdat_.frmGame_.DrawHuman(g, 0x6f, 0x6a, 0x20, 20, 4 + ((GameForm.KeyAnimeT / 3) % 2));
                        apdat_.frmGame_.DrawHuman(g, 0x8e, 0x6a, 40, 0x17, 8 + ((GameForm.KeyAnimeT / 3) % 2));
                        apdat_.frmGame_.DrawHuman(g, 0xa2, 110, 10, 15, 8 + ((GameForm.KeyAnimeT / 3) % 2));
                        if (Config.TRIAL_VERSION)
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x7e2] + " " + GameForm.TextFile[0x5ff], 120, 0xa9, -1);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x7e2], 120, 0xa9, -1);
                        }
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x7e3], 120, 0xbb, -1);
                    }
                    else if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x2ef + (GameForm.HelpX * 10)], 0x30, 0x4f);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[(0x2ef + (GameForm.HelpX * 10)) + 1], 0x30, 0x61);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[(0x2ef + (GameForm.HelpX * 10)) + 2], 0x30, 0x73);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[(0x2ef + (GameForm.HelpX * 10)) + 3], 0x30, 0x85);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[(0x2ef + (GameForm.HelpX * 10)) + 4], 0x30, 0x97);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[(0x2ef + (GameForm.HelpX * 10)) + 5], 0x30, 0xa9);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[(0x2ef + (GameForm.HelpX * 10)) + 6], 0x30, 0xbb);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[0x2ef + (GameForm.HelpX * 10)], 0x30, 0x4f);
                        apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[(0x2ef + (GameForm.HelpX * 10)) + 1], 0x30, 0x61);
                        apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[(0x2ef + (GameForm.HelpX * 10)) + 2], 0x30, 0x73);
                        apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[(0x2ef + (GameForm.HelpX * 10)) + 3], 0x30, 0x85);
                        apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[(0x2ef + (GameForm.HelpX * 10)) + 4], 0x30, 0x97);
                        apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[(0x2ef + (GameForm.HelpX * 10)) + 5], 0x30, 0xa9);
                        apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[(0x2ef + (GameForm.HelpX * 10)) + 6], 0x30, 0xbb);
                    }
                    surface.GameView.AddTouch(g, 4, 0, 0x37, 240, 0x93);
                }
                if (GameForm.ModeForm == 8)
                {
                    int num10 = 0;
                    string[] messages = new string[6];
                    messages[num10++] = GameForm.TextFile[0x613];
                    messages[num10++] = GameForm.TextFile[0x6eb];
                    if ((GameForm.KaishaDendou > 0) || (GameForm.KaishaOffice >= 2))
                    {
                        messages[num10++] = GameForm.TextFile[0x615];
                    }
                    if (GameForm.KaishaOffice >= 2)
                    {
                        messages[num10++] = GameForm.TextFile[0x616];
                    }
                    string[] textArray4 = new string[num10];
                    for (int j = 0; j < num10; j++)
                    {
                        textArray4[j] = messages[j];
                    }
                    this.DrawMenu(g, textArray4, 0x54, 0x19 + (GameForm.MenuSubY * 0x19), GameForm.StatusY, 0x4b);
                }
                if (GameForm.ModeForm == 9)
                {
                    DrawWindow(g, 200, 0xc2, 2, GameForm.TextFile[0x76a]);
                    this.DrawBox(g, 0x1c, 0x33, 0xd4, 0xb5);
                    g.SetColor(Graphics.GetColorOfRGB(0x9f, 0xbd, 0xff));
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.FillRect(g, 0x7d + (GameForm.GameSpeed * 0x24), 0x3e, 0x1a, 14);
                        if (GameForm.StatusY == 0)
                        {
                            n = 10;
                        }
                        else
                        {
                            n = 0;
                        }
                        apdat_.frmGame_.FillRect(g, 0x24, ((90 + (0x20 * GameForm.StatusY)) - 13) - 15, 50 + n, 14);
                    }
                    else
                    {
                        if (GameForm.GameSpeed == 0)
                        {
                            apdat_.frmGame_.FillRect(g, 0x76, 0x3e, 0x2b, 14);
                        }
                        else
                        {
                            apdat_.frmGame_.FillRect(g, 0xa4, 0x3e, 0x1b, 14);
                        }
                        apdat_.frmGame_.FillRect(g, 0x24, ((90 + (0x20 * GameForm.StatusY)) - 13) - 15, 50, 14);
                    }
                    n = 0;
                    if (apdat_.sysSave_.ints[14] == 0)
                    {
                        apdat_.frmGame_.FillRect(g, 0x9b, 158, 0x34, 14);
                    }
                    else
                    {
                        apdat_.frmGame_.FillRect(g, 0x61, 158, 0x36, 14);
                    }
                    for (int i = 0; i < 2; i++)
                    {
                        surface.GameView.AddTouch(g, 0x13, 120, ((0x71 + (0x20 * i)) - 6) + 1 + n - 15, 60, 0x11, (i == 0) ? 0x150000 : 0x160000, bririlin.unity.surface.TouchOption.Drag(g.GetOriginX() + 120, g.GetOriginY(), 60, 0, 6, 0).Flag(4));
                    }
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x5aa], 0x26, 0x4b);
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x5ab], 0x26, 0x6b);
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x5ac], 0x26, 0x8b);
                    apdat_.frmGame_.DrawString(g, "画面", 0x26, 0xab);
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x5a8], 0x7f, 0x4b);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x5a8], 0x75, 0x4b);
                    }
                    apdat_.frmGame_.DrawString(g, "描画優先", 0x63, 0xab);
                    apdat_.frmGame_.DrawString(g, "速度優先", 0x9d + (Language.Japanese() ? 0 : 12), 0xab);
                    surface.GameView.AddTouch(g, 5, 0, 0x35, 240, 0x20, 0xe0000, bririlin.unity.surface.TouchOption.Create(5));
                    surface.GameView.AddTouch(g, 5, 0, 0x55, 240, 0x20, 0xe0001, bririlin.unity.surface.TouchOption.Create(5));
                    surface.GameView.AddTouch(g, 5, 0, 0x75, 240, 0x2a, 0xe0002, bririlin.unity.surface.TouchOption.Create(5));
                    surface.GameView.AddTouch(g, 5, 0, 0x95, 240, 0x2a, 0xe0003, bririlin.unity.surface.TouchOption.Create(5));
                    for (int j = 0; j < 2; j++)
                    {
                        apdat_.frmGame_.DrawString(g, java.lang.JString.ValueOf(GameForm.SoundVolume[j]), 0x52, (0x7a + (0x20 * j)) - 15, -1);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(0x19, 0x19, 120));
                    g.DrawImage(GameForm.imgMain, (float)((0x6f - ((GameForm.KeyAnimeT / 2) % 3)) - 2), 64f, 20, 0, 4, 8);
                    g.DrawImage(GameForm.imgMain, (float)((0xc6 + ((GameForm.KeyAnimeT / 2) % 3)) - 2), 64f, 0x10, 0, 4, 8);
                    surface.GameView.AddTouch(g, 3, 0x5b, 0x33, 80, 0x26, 0x70000);
                    surface.GameView.AddTouch(g, 3, 0x92, 0x33, 80, 0x26, 0x70001);
                    surface.GameView.AddTouch(g, 0x15, 0x68, 0x5e, 0x10, 0x10, 0x150000 | ((((GameForm.SoundVolume[0] - 1) + 6) % 6)), new bririlin.unity.surface.TouchOption().Margin(40, 6, 9, 7));
                    surface.GameView.AddTouch(g, 20, 180, 0x5e, 0x10, 0x10, 0x150000 | ((((GameForm.SoundVolume[0] + 1) + 6) % 6)), new bririlin.unity.surface.TouchOption().Margin(6, 50, 9, 7));
                    surface.GameView.AddTouch(g, 0x15, 0x68, 0x7e, 0x10, 0x10, 0x160000 | ((((GameForm.SoundVolume[1] - 1) + 6) % 6)), new bririlin.unity.surface.TouchOption().Margin(40, 6, 9, 0x11));
                    surface.GameView.AddTouch(g, 20, 180, 0x7e, 0x10, 0x10, 0x160000 | ((((GameForm.SoundVolume[1] + 1) + 6) % 6)), new bririlin.unity.surface.TouchOption().Margin(6, 50, 9, 0x11));
                    g.DrawImage(GameForm.imgMain, (float)((0x5e - ((GameForm.KeyAnimeT / 2) % 3)) - 2), 160f, 20, 0, 4, 8);
                    g.DrawImage(GameForm.imgMain, (float)((210 + ((GameForm.KeyAnimeT / 2) % 3)) - 2), 160f, 0x10, 0, 4, 8);
                    surface.GameView.AddTouch(g, 3, 0x51, 0x97, 80, 0x26, 0x170001);
                    surface.GameView.AddTouch(g, 3, 0x88, 0x97, 80, 0x26, 0x170000);
                    if (GameForm.StatusY == 0)
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x5ad], 0x27, 0xc6);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x5ae], 0x27, 0xd5);
                    }
                    else if ((GameForm.StatusY == 1) || (GameForm.StatusY == 2))
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x5af], 0x27, 0xc6);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x5b0], 0x27, 0xd5);
                    }
                    else if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, "速度優先にすると一部の演出", 0x27, 0xc6);
                        apdat_.frmGame_.DrawString(g, "や表示が削除されます", 0x27, 0xd5);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawStringS(g, "速度優先にすると一部の演出", 0x27, 0xc6);
                        apdat_.frmGame_.DrawStringS(g, "や表示が削除されます", 0x27, 0xd5);
                    }
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 0xb6, 0xbf, 0xbd, 0, 0x1b, 0x15);
                }
                if (GameForm.ModeForm == 11)
                {
                    DrawWindow(g, 0xdc, 170, 11, StringUtil.Replace(GameForm.TextFile[0x425], java.lang.JString.ValueOf(GameForm.FormX + 1)));
                    surface.GameView.AddTouch(g, 0x17, 30 - ((GameForm.KeyAnimeT / 2) % 3), 0x31, 4, 8, 0x10, new bririlin.unity.surface.TouchOption().Margin(0x23, 0x23, 30, 30));
                    surface.GameView.AddTouch(g, 1, 210 + ((GameForm.KeyAnimeT / 2) % 3), 0x31, 4, 8, 0x12, new bririlin.unity.surface.TouchOption().Margin(0x23, 0x23, 30, 30));
                    this.DrawBox(g, 0x11, 0x55, 0xdb, 0xc3);
                    surface.GameView.AddTouch(g, 12, 0xdb, 0x56, 3, 0x6b, 0x100000, bririlin.unity.surface.TouchOption.Create(new int[] { GameForm.ListMax, 6 }));
                    g.SetColor(Graphics.GetColorOfRGB(0x9f, 0xbd, 0xff));
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.FillRect(g, 0x1b, (0x6a + (0x10 * GameForm.StatusY)) - 13, 0xba, 14);
                    }
                    else
                    {
                        apdat_.frmGame_.FillRect(g, 0x16, (0x6a + (0x10 * GameForm.StatusY)) - 13, 0xbf, 14);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x43d], 0x2f, 0x52);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x43d], 0x25, 0x52);
                    }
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
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x43e], 0x1b, 210);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x43e], 0x15, 210);
                    }
                    if (GameForm.FormX == 0)
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x43f], 0x53, 0x52);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 0x97, 0x48, 0x49, 0x54, 13, 10);
                        if (Language.Japanese())
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x440], 0xbd, 0x52);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x440], 0xb0, 0x52);
                        }
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        if (Language.Japanese())
                        {
                            apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[0x41c], java.lang.JString.ValueOf(GameForm.ListMax)), 0x4b, 210, 1);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[0x41c], java.lang.JString.ValueOf(GameForm.ListMax)), 0x67, 210, 1);
                        }
                        apdat_.frmGame_.DrawString(g, YEN("万", (long)nums[4]), 0xd5, 210, 1);
                    }
                    else
                    {
                        if (Language.Japanese())
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x441], 0xbd, 0x52);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x441], 0xb8, 0x52);
                        }
                        for (int j = 0; j < 4; j++)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, (0x53 + (0x1c * j)) - 2, 70, 0x36 + (15 * j), 0x5f, 14, 14);
                            g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                            apdat_.frmGame_.DrawString(g, nums[j] + string.Empty, 0x5f + (0x1c * j), 210, 1);
                        }
                    }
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
                    for (int j = 0; j < 6; j++)
                    {
                        if ((GameForm.FormY + j) < GameForm.ListMax)
                        {
                            g.SetClip((float)(0x1b + x), (float)((((0x5e + (0x10 * j)) - 13) + 12) - 2), 15f, 16f);
                            apdat_.frmGame_.DrawHuman(g, 0x1b + x, (((0x5e + (0x10 * j)) - 13) + 12) - 2, GameForm.SyainFaceG[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]], GameForm.SyainBodyG[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]], 8);
                            g.SetClip(0f, 0f, 240f, 240f);
                            g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                            apdat_.frmGame_.DrawString(g, GameForm.SyainMiniName[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]], 0x2f + y, 0x6a + (0x10 * j));
                            if (GameForm.FormX == 0)
                            {
                                apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[GameForm.SyainJobType[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]]], 0x53, 0x6a + (0x10 * j));
                                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 0x98, ((0x6a + (0x10 * j)) - 12) + 1, 10 * GameForm.SyainJobLevel[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]][GameForm.SyainJobType[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]]], 0x8b - ((GameForm.SyainJobLevel[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]][GameForm.SyainJobType[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]]] / 5) * 11), 10, 11);
                                g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                                apdat_.frmGame_.DrawString(g, YEN("万", (long)GameForm.SyainKyuryo[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]]), 0xd5, 0x6a + (0x10 * j), 1);
                            }
                            else
                            {
                                num18 = (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]]] * 100) / GameForm.SyainTaikyu[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]]];
                                if (num18 <= 20)
                                {
                                    g.SetColor(Graphics.GetColorOfRGB(0xff, 30, 30));
                                }
                                else
                                {
                                    g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                                }
                                apdat_.frmGame_.DrawString(g, num18 + "%", 0xd5, 0x6a + (0x10 * j), 1);
                                g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                                apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]], 0) + string.Empty, 0x5f, 0x6a + (0x10 * j), 1);
                                apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]], 1) + string.Empty, 0x7b, 0x6a + (0x10 * j), 1);
                                apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]], 2) + string.Empty, 0x97, 0x6a + (0x10 * j), 1);
                                apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + j]], 3) + string.Empty, 0xb3, 0x6a + (0x10 * j), 1);
                            }
                        }
                        surface.GameView.AddTouch(g, 11, 0x1b, (0x6a + (0x10 * j)) - 13, 0xba, 14, 0xe0000 | j, ((GameForm.FormY + j) < GameForm.ListMax) ? bririlin.unity.surface.TouchOption.Create(0x10).Margin(0x1b, 0, 3, 2) : null);
                    }
                }
                if (GameForm.ModeForm == 13)
                {
                    DrawWindow(g, 0xda, 170, 11, GameForm.TextFile[0x769]);
                    int num5 = 0;
                    num5 += GameForm.HardKaihatuhi[GameForm.KikakuHard];
                    num5 += GameForm.ZyanruHiyou[GameForm.KikakuZyanru] * (GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100);
                    num5 += (GameForm.NaiyoHiyou[GameForm.KikakuNaiyo] + (GameForm.NaiyoNinkiNow[GameForm.KikakuNaiyo] * 5)) * (GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100);
                    num5 = (num5 * (100 + GameForm.HousinHiyou[GameForm.KikakuHousin])) / 100;
                    g.SetColor(Graphics.GetColorOfRGB(0xff, 0xf8, 0xf8));
                    apdat_.frmGame_.FillRect(g, 20, 0x56, 200, 50);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 0x13, 0x56, 0, 0, 0xc9, 0x6d);
                    g.SetClip(20f, 87f, 199f, 107f);
                    apdat_.frmGame_.DrawHuman(g, 0x22, 0xac, 10, 15, 4);
                    apdat_.frmGame_.DrawHuman(g, 0x34, 0xac, GameForm.SyainFaceG[0], GameForm.SyainBodyG[0], 4);
                    x = 0;
                    for (int k = 1; k < GameForm.KaishaZisyaMax; k++)
                    {
                        if (GameForm.ZisyaSyain[k] >= 0)
                        {
                            apdat_.frmGame_.DrawHuman(g, 0xbf - (0x10 * x), 0xac, GameForm.SyainFaceG[GameForm.ZisyaSyain[k]], GameForm.SyainBodyG[GameForm.ZisyaSyain[k]], 8);
                            x++;
                        }
                    }
                    g.SetClip(0f, 0f, 240f, 240f);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    if (GameForm.Shikin > num5)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    }
                    else
                    {
                        g.SetColor(Graphics.GetColorOfRGB(0xff, 30, 30));
                    }
                    if (Language.Japanese())
                    {
                        y = 0;
                        apdat_.frmGame_.DrawString(g, YEN("万", (long)num5), 0xd0, 0x52, 1);
                    }
                    else
                    {
                        y = -20;
                        apdat_.frmGame_.DrawString(g, YEN("万", (long)num5), 0xd6, 0x52, 1);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x442], 0x72 + y, 0x52);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 0x5b, 0, 0x6d, 0xa5, 0x12);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 110, 0, 0x6d, 0xa5, 0x12);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 0x81, 0, 0x6d, 0xa5, 0x12);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 0x94, 0, 0x6d, 0xa5, 0x12);
                    surface.GameView.AddTouch(g, 3, 30, 0x51, 0xb9, 0x26, 0xe0000);
                    surface.GameView.AddTouch(g, 3, 30, 100, 0xb9, 0x26, 0xe0001);
                    surface.GameView.AddTouch(g, 3, 30, 0x77, 0xb9, 0x26, 0xe0002);
                    surface.GameView.AddTouch(g, 3, 30, 0x8a, 0xb9, 0x26, 0xe0003);
                    g.SetColor(Graphics.GetColorOfRGB(0xe4, 0xed, 0xfc));
                    if (Language.Japanese())
                    {
                        y = 0;
                    }
                    else
                    {
                        y = -12;
                    }
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x443], 0x38 + y, 0x69);
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x790], 0x38 + y, 0x7c);
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x791], 0x38 + y, 0x8f);
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x444], 0x38 + y, 0xa2);
                    g.SetColor(Graphics.GetColorOfRGB(0x9f, 0xbd, 0xff));
                    if (GameForm.StatusY < 4)
                    {
                        apdat_.frmGame_.FillRect(g, 0x7c, (0x69 + (0x13 * GameForm.StatusY)) - 12, 0x4c, 14);
                    }
                    else if (GameForm.StatusY == 4)
                    {
                        apdat_.frmGame_.FillRect(g, 0x58, 0xc5, 70, 14);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    g.SetClip(0f, 0f, 197f, 240f);
                    apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.KikakuHard], 0x7e, 0x69);
                    g.SetClip(0f, 0f, 240f, 240f);
                    apdat_.frmGame_.DrawString(g, GameForm.ZyanruName[GameForm.KikakuZyanru], 0x7e, 0x7c);
                    apdat_.frmGame_.DrawString(g, GameForm.NaiyoName[GameForm.KikakuNaiyo], 0x7e, 0x8f);
                    apdat_.frmGame_.DrawString(g, GameForm.HousinNameOLD[GameForm.KikakuHousin], 0x7e, 0xa2);
                    if (GameForm.StatusY <= 3)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 0xc0 + ((GameForm.KeyAnimeT / 3) % 2), ((0x69 + (0x13 * GameForm.StatusY)) - 12) + 2, 0x42, 0, 0x10, 10);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 0x98 + ((GameForm.KeyAnimeT / 3) % 2), 200, 0x42, 0, 0x10, 10);
                    }
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 0x66, 0x70, 70, 0x45, 14, 14);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 0x66, 0x83, 0x54, 0x45, 14, 14);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[0x445], 120, 210, -1);
                    surface.GameView.AddTouch(g, 2, 0x58, 0xc5, 0x40, 14, 0xe0004);
                }
                this._draw3(g);
                this._draw4(g);
                this._draw5(g);
                this._draw6(g);
                GameForm.ModeFormZenkai = GameForm.ModeForm;
                GameForm.MainModeZenkai = GameForm.MainMode;
            }
            GameForm.PaintNow = 0;
        }
    }
}
