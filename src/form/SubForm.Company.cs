/*
 * Draws one of several game forms, chosen by the value of GameForm.ModeForm (30, 32, 33, 35, 37,
 * 40, 41, 42, 43 or 44), and registers their tap regions through surface.GameView.AddTouch. Each
 * form is its own if block. Shapes and text go through apdat_.frmGame_ helpers, and some drawing
 * goes straight to g. The forms share state through static GameForm fields: cursors StatusX and
 * StatusY, page indices FormX, FormY, FormPageNow and KaiwaPage, and frame counters KeyAnimeT and
 * FormTime. Several blocks also advance counters while they draw (HumanDexTime, EventTextTime,
 * FormTime2, ChosenBomb, GaichuParaTime) or set FormUnload, so animation speed depends on one call
 * per frame. Tap codes such as TYPE_STATUS_Y | row carry the row or column in their low bits,
 * matching the cursor value that highlights that element.
 */
using java.lang;
using bririlin.unity.surface;
using bririlin.unity.ui;
using bririlin.unity.util;

namespace form {

    /// <summary>
    /// サブフォーム
    /// </summary>
    public partial class SubForm : MyFormBase {

        /// <summary>
        /// Draws whichever form GameForm.ModeForm names and draws nothing for other values. The
        /// locals x and y are scratch coordinates that the blocks reassign freely. i and j are loop
        /// counters, and k is the swap temporary for the sort in form 32.
        /// </summary>
        public void DrawCompanyForms(Graphics g) {
            int i;
            int j;
            int k;
            int x;
            int y;
            // Form 30 is a sprite viewer for DrawHuman. With DebugHumanMode 0 it shows every pose
            // of one face and body pair next to a settings panel. With mode 1 it shows a
            // scrollable grid of every face against every body.
            if (GameForm.ModeForm == 30) {
                // Three nested fills make the frame: white 220 px at 10, blue 218 px at 11, white
                // 216 px at 12. Only a 1 px white edge and a 1 px blue line stay visible around
                // the white panel.
                g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                apdat_.frmGame_.FillRect(g, 10, 10, 220, 220);
                g.SetColor(Graphics.GetColorOfRGB(55, 55, 255));
                apdat_.frmGame_.FillRect(g, 11, 11, 218, 218);
                g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                apdat_.frmGame_.FillRect(g, 12, 12, 216, 216);
                x = 180;
                y = 148;
                if (GameForm.DebugHumanMode == 0) {
                    g.SetColor(Graphics.GetColorOfRGB(175, 175, 255));
                    // The highlight bar moves 15 px per DebugStatusY step, the same pitch as the
                    // six setting labels below, which start at y + 12. With DebugStatusY 2 the bar
                    // covers y + 30 to y + 44, behind the direction label at y + 42.
                    apdat_.frmGame_.FillRect(g, x - 2, y + GameForm.DebugStatusY * 15, 40, 14);
                    // KeyAnimeT / 2 % 3 gives offsets 0, 1, 2 that change every two ticks. The
                    // left arrow shifts left by that amount and the right arrow shifts right, so
                    // the pair bobs outward around the highlighted setting.
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x - 4 - 4 - GameForm.KeyAnimeT / 2 % 3, y + 2 + GameForm.DebugStatusY * 15, 20, 0, 4, 8);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 36 + 4 + GameForm.KeyAnimeT / 2 % 3, y + 2 + GameForm.DebugStatusY * 15, 16, 0, 4, 8);
                    g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
                    apdat_.frmGame_.DrawString(g, "顔 " + GameForm.DebugFaceIndex, x, y + 12);
                    apdat_.frmGame_.DrawString(g, "体 " + GameForm.DebugBodyIndex, x, y + 15 + 12);
                    apdat_.frmGame_.DrawString(g, "向き " + GameForm.DebugHumanDirec, x, y + 30 + 12);
                    // Each of the three visibility toggles treats 0 as the off label and any other
                    // value as the on label.
                    if (GameForm.DebugVisKage == 0) {
                        apdat_.frmGame_.DrawString(g, "影  ｵﾌ", x, y + 45 + 12);
                    }
                    else {
                        apdat_.frmGame_.DrawString(g, "影  ON", x, y + 45 + 12);
                    }
                    if (GameForm.DebugVisNumber == 0) {
                        apdat_.frmGame_.DrawString(g, "数字ｵﾌ", x, y + 60 + 12);
                    }
                    else {
                        apdat_.frmGame_.DrawString(g, "数字ON", x, y + 60 + 12);
                    }
                    if (GameForm.DebugVisSyurui == 0) {
                        apdat_.frmGame_.DrawString(g, " 社員", x, y + 75 + 12);
                    }
                    else {
                        apdat_.frmGame_.DrawString(g, " 受付", x, y + 75 + 12);
                    }
                    // Backs a 4 × 4 grid of 16 × 32 cells on an 18 px column and 34 px row pitch.
                    // Cell i = 5 sits at x = 30 + 1 * 18 = 48 and y = 20 + 1 * 34 = 54, the same
                    // place pose 5 is drawn below.
                    for (i = 0; i < 16; i++) {
                        x = 30 + i % 4 * 18;
                        y = 20 + i / 4 * 34;
                        g.SetColor(Graphics.GetColorOfRGB(230, 230, 230));
                        apdat_.frmGame_.FillRect(g, x, y, 16, 32);
                    }
                    // Poses 0 to 15 fill the grid row by row, with the pose number equal to the
                    // cell index. The coordinates are written out per call but follow the same 18
                    // and 34 px pitch as the loop above.
                    apdat_.frmGame_.DrawHuman(g, 30, 20, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0);
                    apdat_.frmGame_.DrawHuman(g, 48, 20, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 1);
                    apdat_.frmGame_.DrawHuman(g, 66, 20, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 2);
                    apdat_.frmGame_.DrawHuman(g, 84, 20, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 3);
                    apdat_.frmGame_.DrawHuman(g, 30, 54, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 4);
                    apdat_.frmGame_.DrawHuman(g, 48, 54, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 5);
                    apdat_.frmGame_.DrawHuman(g, 66, 54, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 6);
                    apdat_.frmGame_.DrawHuman(g, 84, 54, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 7);
                    apdat_.frmGame_.DrawHuman(g, 30, 88, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 8);
                    apdat_.frmGame_.DrawHuman(g, 48, 88, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 9);
                    apdat_.frmGame_.DrawHuman(g, 66, 88, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 10);
                    apdat_.frmGame_.DrawHuman(g, 84, 88, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 11);
                    apdat_.frmGame_.DrawHuman(g, 30, 122, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 12);
                    apdat_.frmGame_.DrawHuman(g, 48, 122, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 13);
                    apdat_.frmGame_.DrawHuman(g, 66, 122, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 14);
                    apdat_.frmGame_.DrawHuman(g, 84, 122, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 15);
                    x = 30;
                    y = 20;
                    // With DebugVisSyurui 0, poses 16 to 41 fill the area right of the grid, from
                    // x + 76 on a 20 px column pitch. With any other value only poses 16 and 17
                    // appear there.
                    if (GameForm.DebugVisSyurui == 0) {
                        apdat_.frmGame_.DrawHuman(g, x + 76, y, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 16);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 17);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 40, y, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 18);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 60, y, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 19);
                        apdat_.frmGame_.DrawHuman(g, x + 76, y + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 20);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 21);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 40, y + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 22);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 60, y + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 23);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 80, y + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 24);
                        apdat_.frmGame_.DrawHuman(g, x + 76, y + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 25);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 26);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 40, y + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 27);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 60, y + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 28);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 80, y + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 29);
                        apdat_.frmGame_.DrawHuman(g, x + 76, y + 96, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 30);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 96, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 31);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 40, y + 96, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 32);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 60, y + 96, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 33);
                        // Animated preview that alternates between two poses every 6 ticks. Its
                        // base is 20 or 25, picked by DebugHumanDirec % 2. With direction 3 and
                        // KeyAnimeT 13 the pose is 20 + 1 * 5 + (13 / 6 % 2 = 0) = 25.
                        apdat_.frmGame_.DrawHuman(g, x + 46, y + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 20 + GameForm.DebugHumanDirec % 2 * 5 + GameForm.KeyAnimeT / 6 % 2);
                        apdat_.frmGame_.DrawHuman(g, x + 76, y + 124, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 34);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 124, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 35);
                        apdat_.frmGame_.DrawHuman(g, x + 76, y + 124 + 22, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 36);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 124 + 22, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 37);
                        apdat_.frmGame_.DrawHuman(g, x + 76, y + 124 + 44, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 38);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 124 + 44, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 39);
                        apdat_.frmGame_.DrawHuman(g, x + 76, y + 124 + 66, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 40);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 124 + 66, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 41);
                    }
                    else {
                        apdat_.frmGame_.DrawHuman(g, x + 76, y, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 16);
                        apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 17);
                    }
                    // Poses are grouped four per direction. This preview toggles between frames 0
                    // and 1 of direction DebugHumanDirec every 6 ticks, so direction 2 alternates
                    // poses 8 and 9.
                    apdat_.frmGame_.DrawHuman(g, x, y + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 4 + GameForm.KeyAnimeT / 6 % 2);
                    // The second preview steps through frames 0, 2, 0, 3 of the direction, one
                    // step every 2 ticks. Exactly one of the four tests matches on any tick.
                    if (GameForm.KeyAnimeT / 2 % 4 == 0) {
                        apdat_.frmGame_.DrawHuman(g, x + 24, y + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 4);
                    }
                    if (GameForm.KeyAnimeT / 2 % 4 == 1) {
                        apdat_.frmGame_.DrawHuman(g, x + 24, y + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 4 + 2);
                    }
                    if (GameForm.KeyAnimeT / 2 % 4 == 2) {
                        apdat_.frmGame_.DrawHuman(g, x + 24, y + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 4);
                    }
                    if (GameForm.KeyAnimeT / 2 % 4 == 3) {
                        apdat_.frmGame_.DrawHuman(g, x + 24, y + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 4 + 3);
                    }
                }
                else if (GameForm.DebugHumanMode == 1) {
                    // Mode 1 scrolls the whole grid by StatusX columns of 18 px and StatusY rows
                    // of 34 px. StatusX 2 moves every cell 36 px to the left.
                    x = 30 - GameForm.StatusX * 18;
                    y = 20 - GameForm.StatusY * 34;
                    // Columns are bodies and rows are faces, so the cell at column i and row j
                    // shows face j on body i. Every cell uses frame 0 or 1 of the chosen
                    // direction, switching every 6 ticks.
                    for (i = 0; i < GameForm.DebugBodyMax; i++) {
                        for (j = 0; j < GameForm.DebugFaceMax; j++) {
                            apdat_.frmGame_.DrawHuman(g, x + i * 18, y + j * 32, j, i, GameForm.DebugHumanDirec * 4 + GameForm.KeyAnimeT / 6 % 2);
                        }
                    }
                    // Column numbers stay at y 14 while x follows the scroll. Each number is drawn
                    // four times in white, shifted 1 px left, right, up and down, and then once in
                    // red on top to give an outline.
                    for (i = 0; i < GameForm.DebugBodyMax; i++) {
                        g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                        apdat_.frmGame_.DrawString(g, i + "", x + i * 18 + 4 - 1, 14);
                        apdat_.frmGame_.DrawString(g, i + "", x + i * 18 + 4 + 1, 14);
                        apdat_.frmGame_.DrawString(g, i + "", x + i * 18 + 4, 13);
                        apdat_.frmGame_.DrawString(g, i + "", x + i * 18 + 4, 15);
                        g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                        apdat_.frmGame_.DrawString(g, i + "", x + i * 18 + 4, 14);
                    }
                    // Row numbers use the same white outline and red fill, but at a fixed x of 4
                    // while y follows the vertical scroll.
                    for (i = 0; i < GameForm.DebugFaceMax; i++) {
                        g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                        apdat_.frmGame_.DrawString(g, i + "", 3, y + i * 32 + 12 + 8);
                        apdat_.frmGame_.DrawString(g, i + "", 5, y + i * 32 + 12 + 8);
                        apdat_.frmGame_.DrawString(g, i + "", 4, y + i * 32 + 12 + 8 - 1);
                        apdat_.frmGame_.DrawString(g, i + "", 4, y + i * 32 + 12 + 8 + 1);
                        g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                        apdat_.frmGame_.DrawString(g, i + "", 4, y + i * 32 + 12 + 8);
                    }
                }
            }
            // Form 32 shows company figures over three pages chosen by FormX. The title appends
            // FormX + 1 and "/3", so FormX 0 reads as page 1.
            if (GameForm.ModeForm == 32) {
                DrawWindow(g, 218, 170, 11, GameForm.TextFile[1931] + (GameForm.FormX + 1) + "/3");
                DrawBox(g, 18, 85, 219, 195);
                // Page arrow tap regions use codes 16 and 18, with a TouchOption margin around the
                // small 4 × 8 area. Their x bobs with KeyAnimeT / 2 % 3 so they stay on the
                // animated arrows.
                surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
                surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
                // bestOrder starts as the identity 0 … BestListMax-1. An insertion sort then
                // orders these indices by KaishaBestHonsu, largest first. For values {5, 9, 7}: i
                // = 1 swaps to {1, 0, 2}, and i = 2 moves 2 ahead of 0 and stops before 1, giving
                // {1, 2, 0}. The strict > keeps equal values in their original order. Only
                // bestOrder[0] is read later.
                int[] bestOrder = new int[10];
                for (i = 0; i < GameForm.BestListMax; i++) {
                    bestOrder[i] = i;
                }
                for (i = 0; i < GameForm.BestListMax; i++) {
                    for (j = i; j > 0; j--) {
                        if (GameForm.KaishaBestHonsu[bestOrder[j]] > GameForm.KaishaBestHonsu[bestOrder[j - 1]]) {
                            k = bestOrder[j - 1];
                            bestOrder[j - 1] = bestOrder[j];
                            bestOrder[j] = k;
                        }
                        else {
                            break;
                        }
                    }
                }
                // FormX 0 is the summary page: two columns of figures on rows 19 px apart,
                // followed by two selectable rows.
                if (GameForm.FormX == 0) {
                    // 1ページ目
                    {
                        // 品目数、ネタ数
                        int zyanru = 0;
                        int naiyo = 0;
                        // Counts entries whose enabled value is 2 or more. Entries at 0 or 1 are
                        // not counted. The two totals appear on rows 127 and 146 of the right
                        // column.
                        for (i = 0; i < GameForm.ZyanruMax; i++) {
                            if (GameForm.ZyanruEnabled[i] >= 2) {
                                zyanru++;
                            }
                        }
                        for (i = 0; i < GameForm.NaiyoMax; i++) {
                            if (GameForm.NaiyoEnabled[i] >= 2) {
                                naiyo++;
                            }
                        }
                        // 会社名

                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        // The company name is placed into a template. Across this method,
                        // alignment -1 goes with x 120, the centre of the 240 px area, and
                        // alignment 1 goes with right-hand x values such as 208 and 210.
                        apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[1148], GameForm.KaishaName), 120, 82, -1);
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        // Left labels sit at x 30 and right labels at 130 or 148, on rows 108,
                        // 127, 146, 165 and 184. The values are drawn later, right-aligned at 120
                        // and 208 on the same rows.
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1932], 30, 108);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1933], 30, 127);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1934], 30, 146);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1935], 130, 108);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1936], 148, 127);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1937], 148, 146);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1938], 30, 165);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1939], 30, 184);
                        // The two 14 px icons at y 115 and 134 sit in front of the right-column
                        // labels on rows 127 and 146.
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 130, 115, 70, 69, 14, 14);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 130, 134, 84, 69, 14, 14);
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));

                        // Japanese text uses DrawString at x 32. Other languages use DrawStringS
                        // at x 22, and the value on the same row shifts from 208 to 218.
                        if (Language.Japanese()) {
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1149], 32, 210);
                        }
                        else {
                            apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[1149], 22, 210);
                        }
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        if (Language.Japanese()) {
                            // Japanese passes GameDexSaiko to YEN with the unit. Other languages
                            // format it with UNI and put the result into template 1052.
                            apdat_.frmGame_.DrawString(g, YEN(GameForm.GameDexSaiko, "人"), 208, 210, 1);
                        }
                        else {
                            apdat_.frmGame_.DrawStringS(g, StringUtil.Replace(GameForm.TextFile[1052], UNI("人", GameForm.GameDexSaiko)), 218, 210, 1);
                        }
                        // KaishaFanMax goes in the right column of row 108 and KaishaNinki in the
                        // left column.
                        apdat_.frmGame_.DrawString(g, GameForm.KaishaFanMax + "", 208, 108, 1);
                        apdat_.frmGame_.DrawString(g, GameForm.KaishaNinki + "", 120, 108, 1);
                        // In Japanese the two counts are wrapped in template 1190. Other languages
                        // show only the number from JString.ValueOf.
                        if (Language.Japanese()) {
                            apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[1190], JString.ValueOf(GameForm.GameMax)), 120, 127, 1);
                            apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[1190], JString.ValueOf(GameForm.KaishaDendou)), 120, 146, 1);
                        }
                        else {
                            apdat_.frmGame_.DrawString(g, JString.ValueOf(GameForm.GameMax), 120, 127, 1);
                            apdat_.frmGame_.DrawString(g, JString.ValueOf(GameForm.KaishaDendou), 120, 146, 1);
                        }
                        apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[1070], JString.ValueOf(zyanru)), 208, 127, 1);
                        apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[1070], JString.ValueOf(naiyo)), 208, 146, 1);
                        // syusi is the sum of each SyusiList entry's [0][0] minus its [1][0].
                        // Entries (120 in, 80 out) and (30 in, 90 out) give 120 − 80 + 30 − 90 =
                        // −20, which the check below paints red.
                        int syusi = 0;
                        for (j = 0; j < GameForm.SyusiList.Length; j++) {
                            syusi += GameForm.SyusiList[j][0][0];
                            syusi -= GameForm.SyusiList[j][1][0];
                        }
                        // The highlight row is 108 + 19 * (3 + StatusY) − 13. StatusY 0 gives 152,
                        // just above the row at 165, and StatusY 1 gives 171, above the row at
                        // 184. Only the last two rows can be selected. Both language widths end at
                        // x 210.
                        g.SetColor(Graphics.GetColorOfRGB(180, 200, 255));
                        if (Language.Japanese()) {
                            apdat_.frmGame_.FillRect(g, 104, 108 + 19 * (3 + GameForm.StatusY) - 12 - 1, 106, 14);
                        }
                        else {
                            apdat_.frmGame_.FillRect(g, 119, 108 + 19 * (3 + GameForm.StatusY) - 12 - 1, 91, 14);
                        }
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        // Shows the largest KaishaBestHonsu through bestOrder[0]. If BestListMax
                        // is 0 the sort does nothing and bestOrder[0] keeps its default 0, so
                        // entry 0 is shown.
                        apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.KaishaBestHonsu[bestOrder[0]]), 208, 165, 1);
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        if (syusi < 0) {
                            g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
                        }
                        apdat_.frmGame_.DrawString(g, YEN("万", syusi), 208, 184, 1);
                        // The cursor arrow sits at the right end of the highlighted row and uses
                        // the same row formula, shifted 2 px down. It bobs left by 0 to 2 px.
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 210 - GameForm.KeyAnimeT / 2 % 3, 108 + 19 * (3 + GameForm.StatusY) - 12 + 2, 66, 0, 16, 10);
                    }
                    // Tap regions for the two selectable rows. The low bits carry row 0 or 1, the
                    // same values StatusY takes to highlight them.
                    surface.GameView.AddTouch(g, 3, 104, 147, 106, 24, TYPE_STATUS_Y);
                    surface.GameView.AddTouch(g, 3, 104, 166, 106, 24, TYPE_STATUS_Y | 1);
                }
                else if (GameForm.FormX == 1) {
                    // レベル表示
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    // Both values go to template 2060 as one string separated by a tab: the
                    // company name and the fan count formatted by UNI with an empty unit.
                    string args = GameForm.KaishaName + "\t" + UNI(string.Empty, GameForm.KaishaFanMax);
                    apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[2060], args), 120, 82, -1);
                    DrawFan(g);
                    if (Language.Japanese()) {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[2022], 30, 210);
                    }
                    else {
                        apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[2022], 30, 210);
                    }
                    // rate is the whole-percent change of KaishaFanMax over GameKakoZinko,
                    // truncated. FanMax 150 against 120 gives 15000 / 120 − 100 = 25. FanMax 90
                    // against 120 gives 75 − 100 = −25. The guard skips the division when
                    // GameKakoZinko is 0 and leaves rate at 0.
                    int rate = 0;
                    if (GameForm.GameKakoZinko > 0) {
                        rate = GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100;
                    }
                    // The positive and negative branches recompute the same expression as rate.
                    // The negative branch negates it so the number follows the minus sign. −25 is
                    // drawn as "- 25%".
                    if (rate > 0 && GameForm.GameKakoZinko > 0) {
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
                        if (Language.Japanese()) {
                            apdat_.frmGame_.DrawString(g, "+ " + (GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
                        }
                        else {
                            apdat_.frmGame_.DrawStringS(g, "+ " + (GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
                        }
                    }
                    else if (rate < 0 && GameForm.GameKakoZinko > 0) {
                        g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                        if (Language.Japanese()) {
                            apdat_.frmGame_.DrawString(g, "- " + -(GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
                        }
                        else {
                            apdat_.frmGame_.DrawStringS(g, "- " + -(GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
                        }
                    }
                    else if (rate == 0) {
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        if (GameForm.GameKakoZinko == 0) {
                            if (Language.Japanese()) {
                                apdat_.frmGame_.DrawString(g, "+ " + GameForm.KaishaFanMax, 210, 210, 1);
                            }
                            else {
                                apdat_.frmGame_.DrawStringS(g, "+ " + GameForm.KaishaFanMax, 210, 210, 1);
                            }
                        }
                        else {
                            if (Language.Japanese()) {
                                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1150], 210, 210, 1);
                            }
                            else {
                                apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[1150], 210, 210, 1);
                            }
                        }
                    }
                    // Ten GameZinko values are laid out as two columns of five. Row i % 5 picks
                    // GameZinko's first index and column i / 5 its second. Column x is 32 + 6 *
                    // (11 + 11 * column), so 98 and 164.
                    for (i = 0; i < 10; i++) {
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        apdat_.frmGame_.DrawString(g, GameForm.GameZinko[i % 5][i / 5] + "", 32 + 6 * (11 + 11 * (i / 5)), 106 + 17 * (i % 5) + 6 + 7, 1);
                        // Bar length uses three linear pieces: 0 to 299 scales to 0 to 23 px, 300
                        // to 499 adds up to 6 px, and 500 and above adds 8 px per 499. For 400 the
                        // bar is 24 + 6 * 100 / 200 = 27 px. 999 reaches 38 px.
                        int barLength = 0;
                        if (GameForm.GameZinko[i % 5][i / 5] < 300) {
                            barLength = 24 * GameForm.GameZinko[i % 5][i / 5] / 300;
                        }
                        else if (GameForm.GameZinko[i % 5][i / 5] < 500) {
                            barLength = 24 + 6 * (GameForm.GameZinko[i % 5][i / 5] - 300) / 200;
                        }
                        else {
                            barLength = 30 + 8 * (GameForm.GameZinko[i % 5][i / 5] - 500) / 499;
                        }
                        // Any positive value gets at least 1 px. 10 would otherwise truncate to 24
                        // * 10 / 300 = 0.
                        if (barLength == 0 && GameForm.GameZinko[i % 5][i / 5] > 0) {
                            barLength = 1;
                        }
                        if (barLength > 0) {
                            // Each bar is two 8 px strips from image rows 148 and 156, drawn over
                            // each other at the same place. A 1 px end piece follows at x +
                            // barLength.
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (i / 5)), 110 + 17 * (i % 5), 134, 148, barLength, 8);
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (i / 5)), 110 + 17 * (i % 5), 134, 156, barLength, 8);
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (i / 5)) + barLength, 110 + 17 * (i % 5), 185, 148, 1, 8);
                        }
                    }
                }
                else if (GameForm.FormX == 2) {
                    // 開発リスト
                    surface.GameView.AddTouch(g, 12, 219, 86, 3, 108, TYPE_ON_FORM, TouchOption.Create(GameForm.HardListMax, 6));
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[2057], 120, 82, -1);
                    // Total and maximum are taken over the whole list, not just the visible rows,
                    // so percentages and bar lengths stay the same while scrolling. HardSyukka
                    // values 300 and 100 give 75% and 25%, and bars of 38 and 12 px.
                    int syukkaTotal = 0;
                    int syukkaMax = 0;
                    for (i = 0; i < GameForm.HardListMax; i++) {
                        syukkaTotal += GameForm.HardSyukka[GameForm.HardList[i]];
                        if (syukkaMax < GameForm.HardSyukka[GameForm.HardList[i]]) {
                            syukkaMax = GameForm.HardSyukka[GameForm.HardList[i]];
                        }
                    }
                    g.SetColor(Graphics.GetColorOfRGB(180, 200, 255));
                    // StatusY is the highlighted row inside the visible window. The list position
                    // it stands for is FormY + StatusY, which the footer uses.
                    apdat_.frmGame_.FillRect(g, 25, 106 + 16 * GameForm.StatusY - 13, 187, 14);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    for (i = 0; i < 6; i++) {
                        int hardId = 0;

                        // Visible slots past the end of the list draw nothing, but still get a tap
                        // region below.
                        if (GameForm.FormY + i < GameForm.HardListMax) {
                            hardId = GameForm.HardList[GameForm.FormY + i];
                            g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                            // The clip limits names to x 1 to 95, so a long name stops before the
                            // right-aligned figure ending at 143. The full 240 × 240 clip is
                            // restored right after.
                            g.SetClip(1, 0, 95, 240);
                            apdat_.frmGame_.DrawString(g, GameForm.HardName[hardId], 26, 106 + 16 * i);
                            g.SetClip(0, 0, 240, 240);
                            // HardSyukka is divided by 10000 before display. The unit is "万" when
                            // Jp() is true and "K" otherwise.
                            if (Jp()) {
                                apdat_.frmGame_.DrawString(g, YEN("万", GameForm.HardSyukka[hardId] / 10000, false), 143, 106 + 16 * i, 1);
                            }
                            else {
                                apdat_.frmGame_.DrawString(g, YEN("K", GameForm.HardSyukka[hardId] / 10000, false), 143, 106 + 16 * i, 1);
                            }
                            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                            // 100L makes the multiplication 64-bit, so a large HardSyukka does not
                            // overflow int before dividing by syukkaTotal.
                            apdat_.frmGame_.DrawString(g, GameForm.HardSyukka[hardId] * 100L / syukkaTotal + "%", 210, 106 + 16 * i, 1);
                            // The bar is scaled so the largest entry gets 38 px, with the product
                            // computed in 64 bits. Small entries are raised to 3 px. HardSyukka
                            // 100 against a maximum of 300 gives 3800 / 300 = 12 px.
                            int barLength = (int)(GameForm.HardSyukka[hardId] * 38L) / syukkaMax;
                            if (barLength < 3) {
                                barLength = 3;
                            }
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 143, 96 + 16 * i, 134, 148, barLength, 8);
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 143, 96 + 16 * i, 134, 156, barLength, 8);
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 143 + barLength, 96 + 16 * i, 185, 148, 1, 8);
                        }

                        // Every one of the six slots gets a tap region coded TYPE_STATUS_Y | slot.
                        // Filled slots pass TouchOption.Create(16) with a margin, and empty slots
                        // pass null.
                        surface.GameView.AddTouch(g, 11, 25, 106 + 16 * i - 13, 187, 14, TYPE_STATUS_Y | i,
                            GameForm.FormY + i < GameForm.HardListMax ? TouchOption.Create(16).Margin(25, 0, 3, 2) : null
                        );

                    }
                    // The footer value is read from HardDevelop by list position FormY + StatusY.
                    // The rows above read HardSyukka by the hardware id taken from HardList.
                    if (GameForm.FormY + GameForm.StatusY < GameForm.HardListMax) {
                        apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[1129], JString.ValueOf(GameForm.HardDevelop[GameForm.FormY + GameForm.StatusY])), 210, 210, 1);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1128], 132, 210);
                }
            }
            // Form 33 shows the office desk layout. Each row of deskX and deskY belongs to one
            // KaishaOffice value and holds desk positions from index 1. Index 0 is never drawn.
            // Office 0 defines 4 desks, office 1 defines 6 and office 2 defines 8, and the rest
            // are zero.
            if (GameForm.ModeForm == 33) {
                int[][] deskX = new int[][]{ new int[]{0,111,40,133,62, 0,0,0,0}, new int[]{0,97,26,119,48,169,98, 0,0}, new int[]{0,71,0, 93,22,147,76,169,98}}; 
                int[][] deskY = new int[][] { new int[] { 0, 66, 79, 103, 116, 0, 0, 0, 0 }, new int[] { 0, 40, 53, 77, 90, 128, 141, 0, 0 }, new int[] { 0, 26, 39, 63, 76, 114, 127, 151, 164 } };
                // Desks 1 to KaishaZisyaMax − 1 are drawn, so KaishaZisyaMax counts index 0 as
                // well.
                for (i = 1; i < GameForm.KaishaZisyaMax; i++) {
                    x = deskX[GameForm.KaishaOffice][i];
                    y = deskY[GameForm.KaishaOffice][i];
                    // While FormTime is 1, desk DeskMoto + 1 (DeskMoto is zero-based) is lifted 2
                    // px, given a taller frame, and given a tap region 70 × 36 instead of 69 × 33.
                    if (GameForm.FormTime == 1 && GameForm.DeskMoto == i - 1)
                    {
                        y -= 2;
                        g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                        g.DrawRect(x, y, 69, 35);
                        g.SetColor(Graphics.GetColorOfRGB(64, 64, 255));
                        g.DrawRect(x + 1, y + 1, 67, 31);
                        g.DrawRect(x + 1, y + 1, 67, 32);
                        g.DrawRect(x + 1, y + 1, 67, 33);
                        // The tap code puts i % 2 into bit 8 and ((i − 1) / 2) modulo half the
                        // desk count into the low bits. These are the StatusX and StatusY that
                        // select this desk in the cursor test below. With KaishaZisyaMax 5, desk 3
                        // gets bit 8 set and low bits 1.
                        surface.GameView.AddTouch(g, 3, x, y, 70, 36, TYPE_INPUT_STATUS | (i % 2) << 8 | ((i - 1) / 2) % ((GameForm.KaishaZisyaMax - 1) / 2));
                    }
                    else
                    {
                        g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                        g.DrawRect(x, y, 69, 33);
                        g.SetColor(Graphics.GetColorOfRGB(64, 64, 255));
                        g.DrawRect(x + 1, y + 1, 67, 31);
                        surface.GameView.AddTouch(g, 3, x, y, 69, 33, TYPE_INPUT_STATUS | (i % 2) << 8 | ((i - 1) / 2) % ((GameForm.KaishaZisyaMax - 1) / 2));
                    }
                    // A desk is under the cursor when i − 1 = 1 − StatusX + 2 * StatusY. StatusX 1
                    // and StatusY 0 select desk 1, and StatusX 0 and StatusY 1 select desk 4, so
                    // StatusX = i % 2 and StatusY = (i − 1) / 2.
                    if (1 - GameForm.StatusX + GameForm.StatusY * 2 == i - 1)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(56, 255, 56));
                        g.DrawRect(x + 1, y + 1, 67, 31);
                    }
                    // With ModeNoAlpha 0 the desk face is blended at alpha 220 over what is behind
                    // it. The render mode is then set back to (0, 255, 0) before anything else
                    // draws. Otherwise an opaque white fill is used.
                    if (GameForm.ModeNoAlpha == 0)
                    {

                        int alpha = 0;
                        alpha = 220;
                        g.SetColor(Graphics.GetColorOfRGB(241, 238, 230));
                        g.SetRenderMode(1, alpha, 255 - alpha);
                        g.FillRect(x + 2, y + 2, 66, 30);

                        g.SetRenderMode(0, 255, 0);

                    }
                    else
                    {
                        g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                        apdat_.frmGame_.FillRect(g, x + 2, y + 2, 66, 30);
                    }
                    // A negative DeskSyain entry marks an empty desk, which shows text 1571.
                    // Otherwise the face is clipped to a 16 × 16 square and shown with the staff
                    // name and job type.
                    if (GameForm.DeskSyain[i] >= 0)
                    {
                        g.SetClip(x + 12, y + 1, 16, 16);
                        apdat_.frmGame_.DrawHuman(g, x + 12, y + 1, GameForm.SyainFaceG[GameForm.DeskSyain[i]], GameForm.SyainBodyG[GameForm.DeskSyain[i]], 8);
                        g.SetClip(0, 0, 240, 240);
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 255));
                        apdat_.frmGame_.DrawString(g, GameForm.SyainMiniName[GameForm.DeskSyain[i]], x + 16 + 21 - 5, y + 15);
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[GameForm.SyainJobType[GameForm.DeskSyain[i]]], x + 2 + 33, y + 30, -1);
                    }
                    else
                    {
                        g.SetColor(Graphics.GetColorOfRGB(64, 64, 64));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1571], x + 2 + 33, y + 22, -1);
                    }


                }
                // Resets the origin so the 240 × 240 area is centred horizontally and sits on the
                // bottom edge. A 320 × 480 game area gives an origin of (40, 240). The clip is
                // then cleared.
                g.SetOrigin((view_.GetGameWidth() - 240) / 2, view_.GetGameHeight() - 240);
                g.ClearClip();
                // This is the same cursor formula plus one, giving the desk index used for deskX
                // and deskY. StatusX 0 and StatusY 1 give desk 4, and the arrow points at its
                // right edge.
                int cursorDesk = 1 - GameForm.StatusX + GameForm.StatusY * 2 + 1;
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, deskX[GameForm.KaishaOffice][cursorDesk] + 64 + GameForm.KeyAnimeT / 3 % 2, deskY[GameForm.KaishaOffice][cursorDesk] + 18, 66, 0, 16, 10);

                // A panel fills the bottom 41 px. The image on top of it moves from x 180 to 190
                // outside Japanese.
                apdat_.frmGame_.DrawImage(g, GameForm.imgInterface, 0, 199, 0, 22, 240, 41);
                if (Language.Japanese())
                {
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 180, 208, 189, 0, 27, 21);
                } else
                {
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 190, 208, 189, 0, 27, 21);
                }
                // While FormTime2 is above 0 it counts down once per call and message 1185 is
                // shown. After that the message depends on FormTime: 1186 at 0, and 1187
                // otherwise. In the second case a marker blinks on even KeyAnimeT over the source
                // desk DeskMoto + 1.
                if (GameForm.FormTime2 > 0)
                {
                    GameForm.FormTime2--;
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 255));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1185], 108, 226, -1);
                } else {
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    if (GameForm.FormTime == 0)
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1186], 108, 226, -1);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1187], 108, 226, -1);
                        if (GameForm.KeyAnimeT % 2 == 0)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, deskX[GameForm.KaishaOffice][GameForm.DeskMoto + 1] + 64, deskY[GameForm.KaishaOffice][GameForm.DeskMoto + 1] + 18 - 12, 66, 0, 16, 10);
                        }
                    }
                }
            }
            // Form 35 shows six text lines per page. The page count is (KaiwaMax − 1) / 6 + 1:
            // KaiwaMax 13 gives 3 pages. KaiwaMax 0 gives −1 / 6 = 0 under C# truncation, so 1
            // page.
            if (GameForm.ModeForm == 35) {
                //イベント新聞
                if (GameForm.EventSuzi < 40) {
                    // EventSuzi below 40 selects title text 2056 and header image column 139.
                    // Otherwise the form uses text 2055 and column 168. The rest of the form is
                    // shared.
                    DrawWindow(g, 192, 186, 11, GameForm.TextFile[2056] + (GameForm.KaiwaPage + 1) + "/" + ((GameForm.KaiwaMax - 1) / 6 + 1));
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 31, 61, 0, 193, 178, 25);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 178, 60, 139, 137, 29, 23);
                } else {
                    DrawWindow(g, 192, 186, 11, GameForm.TextFile[2055] + (GameForm.KaiwaPage + 1) + "/" + ((GameForm.KaiwaMax - 1) / 6 + 1));
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 31, 61, 0, 193, 178, 25);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 178, 60, 168, 137, 29, 23);
                }
                // Same page arrows and codes 16 and 18 as form 32, moved 4 px inward and up to y
                // 44.
                surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3 + 4, 44, 4, 8, 16, new TouchOption().Margin(35,35,30,30));
                surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3 - 4, 44, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                if (Language.Japanese()) {
                    apdat_.frmGame_.DrawString(g, GameForm.NewsTitle, 108, 80, -1);
                }
                else {
                    apdat_.frmGame_.DrawStringS(g, GameForm.NewsTitle, 108, 80, -1);
                }
                DrawBox(g, 31, 90, 209, 216);
                g.SetColor(Graphics.GetColorOfRGB(0, 0, 60));

                if (Language.Japanese()) {
                    // Line KaiwaPage * 6 + i is drawn only while it is below KaiwaMax, so the last
                    // page can show fewer than six lines. Both loops differ only in DrawString
                    // versus DrawStringS.
                    for (i = 0; i < 6; i++) {
                        if (GameForm.KaiwaMax > GameForm.KaiwaPage * 6 + i) {
                            apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 6 + i], 42, 114 + 18 * i);
                        }
                    }
                }
                else {
                    for (i = 0; i < 6; i++) {
                        if (GameForm.KaiwaMax > GameForm.KaiwaPage * 6 + i) {
                            apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 6 + i], 42, 114 + 18 * i);
                        }
                    }
                }
                // One tap region with code 20 covers the whole text box band from y 90 to 216.
                surface.GameView.AddTouch(g, 4, 0, 90, 240, 126, 20);
            }
            if (GameForm.ModeForm == 37)
            {
                // ゲーム終了
                DrawWindow(g, 218, 170, 11, GameForm.TextFile[1139]);
                DrawBox(g, 18, 70, 220, 209);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 20, 72, 0, 0, 198, 82);
                g.SetClip(20, 72, 198, 82);
                // One figure is drawn per HumanDexMax entry at an 18 px pitch. Each one advances
                // its own HumanDexTime and so switches between poses 8 and 9 every 3 calls. The
                // clip keeps them inside the 198 × 82 picture, so figures past x 218 are cut off.
                for (i = 0; i < GameForm.HumanDexMax; i++)
                {
                    GameForm.HumanDexTime[i]++;
                    apdat_.frmGame_.DrawHuman(g, 10 + i * 18, 120, GameForm.HumanDexFaceG[i], GameForm.HumanDexBodyG[i], 8 + GameForm.HumanDexTime[i] / 3 % 2);
                }
                // This picture is placed relative to the last figure: 16 + HumanDexMax * 18 − 28.
                apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 16 + GameForm.HumanDexMax * 18 - 28, 105, 198, 0, 35, 47);
                g.SetClip(0, 0, 240, 240);
                apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 58, 141, 0, 82, 160, 13);
                // EventTextTime grows by one each call and the text is revealed 3 px per call. At
                // EventTextTime 17, 51 px is capped to 49 and FormUnload becomes 1, which enables
                // the blinking marker below.
                GameForm.EventTextTime++;
                int revealHeight = GameForm.EventTextTime * 3;
                if (revealHeight >= 49)
                {
                    revealHeight = 49;
                    GameForm.FormUnload = 1;
                }
                g.SetColor(Graphics.GetColorOfRGB(231, 248, 255));
                apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[0], 120, 90, -1);
                // The clip grows downward from y 154, so the lines appear top to bottom as
                // revealHeight increases.
                g.SetClip(28, 154, 182, revealHeight);
                y = 169;
                // When the page's third line is the empty string, the block moves 8 px down so
                // that two lines sit centred in the space for three.
                if (GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + 2] == string.Empty)
                {
                    y += 8;
                }
                for (i = 0; i < 3; i++)
                {
                    // Each line is drawn twice: first in a pale colour 1 px lower as a shadow,
                    // then in dark blue at its own position. Three lines per page start at
                    // KaiwaPage * 3.
                    g.SetColor(Graphics.GetColorOfRGB(220, 240, 255));
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120, y + 16 * i + 1, -1);
                        g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
                        apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120, y + 16 * i, -1);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120, y + 16 * i + 1, -1);
                        g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
                        apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120, y + 16 * i, -1);

                    }
                }
                g.SetClip(0, 0, 240, 240);
                // After the reveal completes, the marker shows for 3 calls and hides for 3 by
                // KeyAnimeT / 3 % 2.
                if (GameForm.FormUnload == 1 && GameForm.KeyAnimeT / 3 % 2 == 0)
                {
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 202, 197, 60, 0, 6, 3);
                }
                // Tap code 4 covers the full width and the whole game height, not just the 240 px
                // area.
                surface.GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
            }
            // Form 40 shows one item: entry StatusX of List, whose position appears in the title
            // as StatusX + 1 of ListMax. FormPageNow picks which detail appears and the button
            // label.
            if (GameForm.ModeForm == 40)
            {
                // アイテムリスト
                DrawWindow(g, 208, 138, 11, GameForm.TextFile[1944] + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawString(g, GameForm.ItemName[GameForm.List[GameForm.StatusX]], 120, 98, -1);
                DrawBox(g, 23, 101, 215, 179);
                surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3 + 5, 66, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
                surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3 - 5, 66, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
                g.SetColor(Graphics.GetColorOfRGB(241, 248, 240));
                // Item pictures come from a grid of 46 × 40 cells, five per row, starting at y 96
                // in imgMain2. Item 7 uses column 2 and row 1, so source (92, 136).
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 35, 112, 0 + 46 * (GameForm.List[GameForm.StatusX] % 5), 96 + 40 * (GameForm.List[GameForm.StatusX] / 5), 46, 40);
                // Page 0 shows the CallItemData requirement when it is above 0, drawn red when
                // KaishaData is below it. When the requirement is 0 or less, text 2054 is shown
                // instead. Page 1 shows the CallItemHiyou cost.
                if (GameForm.FormPageNow == 0)
                {
                    g.SetColor(Graphics.GetColorOfRGB(255, 63, 171));
                    if (apdat_.frmGame_.CallItemData(GameForm.List[GameForm.StatusX]) > 0)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 96, 155, 132, 129, 18, 18);
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1572], 119, 170);
                        if (GameForm.KaishaData < apdat_.frmGame_.CallItemData(GameForm.List[GameForm.StatusX]))
                        {
                            g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                        }
                        else
                        {
                            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        }
                        apdat_.frmGame_.DrawString(g, apdat_.frmGame_.CallItemData(GameForm.List[GameForm.StatusX]) + "", 204, 170, 1);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[2054], 96, 170);
                    }

                }
                else
                {
                    if (GameForm.FormPageNow == 1)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1573], 96, 170);
                        apdat_.frmGame_.DrawString(g, YEN("万円", apdat_.frmGame_.CallItemHiyou(GameForm.List[GameForm.StatusX])), 132, 170);
                    }
                }
                // showHaveLabel is cleared only in the third case, where ItemHave is non-zero and
                // ItemHeruka is not 1. Outside Japanese, text 1574 is then drawn at x 59 with
                // alignment −1 and label 1575 is left out.
                bool showHaveLabel = true;
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                // ItemHave 0 shows text 1 in Japanese and "0" otherwise. When ItemHeruka is 1 the
                // count goes into template 1070.
                if (GameForm.ItemHave[GameForm.List[GameForm.StatusX]] == 0)
                {
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1] + "", 83, 170, 1);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, JString.ValueOf(0) + "", 83, 170, 1);
                    }
                }
                else if (GameForm.ItemHeruka[GameForm.List[GameForm.StatusX]] == 1)
                {
                    apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[1070], JString.ValueOf(GameForm.ItemHave[GameForm.List[GameForm.StatusX]])) + "", 83, 170, 1);
                }
                else
                {
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1574] + "", 83, 170, 1);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1574] + "", 59, 170, -1);
                    }
                    showHaveLabel = false;
                }
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                if (Language.Japanese())
                {
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1575] + "", 35, 170);
                }
                else if (showHaveLabel)
                {
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1575] + "", 33, 170);
                }
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                // AddKaiwa is called with the item's memo on every draw, right before KaiwaLine[0]
                // and KaiwaLine[1] are drawn as the two description lines.
                apdat_.frmGame_.AddKaiwa(GameForm.ItemMemo[GameForm.List[GameForm.StatusX]], 0, 0, 15, 2);
                apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[0], 96, 131);
                apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[1], 96, 146);
                g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                // The button label depends on the page: 1115 on page 0 and 1576 on page 1. The 52
                // × 14 tap region has code 2, and the arrow at its right edge flickers 1 px every
                // 3 ticks.
                apdat_.frmGame_.FillRect(g, 94, 181, 52, 14);
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 144 + GameForm.KeyAnimeT / 3 % 2, 184, 66, 0, 16, 10);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                if (GameForm.FormPageNow == 0)
                {
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1115] + "", 120, 194, -1);
                }
                else if (GameForm.FormPageNow == 1)
                {
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1576] + "", 120, 194, -1);
                }
                surface.GameView.AddTouch(g, 2, 94, 181, 52, 14);
            }
            // Form 41 lists List entries five per page. FormX is the page, so row i is list
            // position FormX * 5 + i, and StatusY highlights a row on the current page.
            if (GameForm.ModeForm == 41)
            {
                // 改革選択肢
                DrawWindow(g, 218, 170, 11, GameForm.TextFile[2053]);
                DrawBox(g, 18, 85, 220, 179);
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1577], 31, 82);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1098], 198, 82, 1);
                g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                apdat_.frmGame_.FillRect(g, 27, 93 + 16 * GameForm.StatusY, 184, 14);
                for (i = 0; i < 5; i++)
                {
                    // Every row gets a tap region coded TYPE_STATUS_Y | row. Rows past ListMax
                    // pass null as the option and draw no name or cost.
                    surface.GameView.AddTouch(g, 10, 27, 93 + 16 * i, 184, 14, TYPE_STATUS_Y | i,
                        GameForm.FormX * 5 + i < GameForm.ListMax ? TouchOption.Create(16) : null
                    );
                    int housinId = 0;
                    if (GameForm.FormX * 5 + i < GameForm.ListMax)
                    {
                        housinId = GameForm.List[GameForm.FormX * 5 + i];
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                        apdat_.frmGame_.DrawString(g, GameForm.HousinNameOLD[housinId], 31, 106 + 16 * i);
                        apdat_.frmGame_.DrawString(g, "+" + GameForm.HousinHiyou[housinId] + "％", 210, 106 + 16 * i, 1);

                    }
                }

                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 190, 188, 189, 0, 27, 21);
                // The memo shown under the list belongs to position FormX * 5 + StatusY and is
                // split into KaiwaLine[0] and KaiwaLine[1] for display.
                apdat_.frmGame_.AddKaiwa(GameForm.HousinMemo[GameForm.List[GameForm.FormX * 5 + GameForm.StatusY]], 0, 0, 15, 2);
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[0], 102, 194, -1);
                apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[1], 102, 210, -1);
            }
            // Form 42 shows one job at a time. List[StatusX] picks an index into the Zyuchu
            // arrays, and ZyuchuAnken for that index selects the row in the Anken tables for name,
            // memo, face and body.
            if (GameForm.ModeForm == 42)
            {
                // 受注案件選択
                DrawWindow(g, 218, 170, 11, GameForm.TextFile[1943] + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
                DrawBox(g, 18, 88, 220, 152);
                surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
                surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawString(g, GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], 120, 83, -1);
                // The only language difference here is the fourth AddKaiwa argument: 15 in
                // Japanese, 13 otherwise.
                if (Language.Japanese())
                {
                    apdat_.frmGame_.AddKaiwa(GameForm.AnkenMemo[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], 0, 0, 15, 3);
                }
                else
                {
                    apdat_.frmGame_.AddKaiwa(GameForm.AnkenMemo[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], 0, 0, 13, 3);
                }
                g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
                // Three lines starting at KaiwaPage * 4 are drawn, 16 px apart from y 110.
                for (i = 0; i < 3; i++)
                {
                    apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + i], 29, 110 + 16 * i);
                }

                // The clip keeps only the 22 px strip from y 66 to 88, so only the top of the
                // client figure shows above the box.
                g.SetClip(0, 66, 240, 22);
                apdat_.frmGame_.DrawHuman(g, 190, 66, GameForm.AnkenFace[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], GameForm.AnkenBody[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], 8);
                g.SetClip(0, 0, 240, 240);
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1077], 29, 172);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1147], 29, 189);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[1055], JString.ValueOf(GameForm.ZyuchuSimekiri[GameForm.List[GameForm.StatusX]])), 101, 172, 1);
                apdat_.frmGame_.DrawString(g, YEN("万", GameForm.ZyuchuHousyu[GameForm.List[GameForm.StatusX]]), 101, 189, 1);
                // Only ZyuchuPara values above 0 get a row, so shown rows pack upward with no
                // gaps. Row r sits at 179 + 17 * r − 22, so 157 for the first.
                int row = 0;
                for (i = 0; i < 4; i++)
                {
                    if (GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][i] > 0)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110, 179 + 17 * row - 16 - 6, 132 + 18 * i, 111, 18, 18);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 132, 182 + 17 * row - 16 - 6 + 1, 120, 50 + 11 * i, 48, 11);
                        // Digits are drawn right to left from x 200 in 9 px steps, using a digit
                        // strip with 10 px per digit. 125 draws 5 at 200, 2 at 191 and 1 at 182.
                        // Values of 1000 or more show only their last three digits.
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 200, 183 + 17 * row - 16 - 6, GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][i] % 10 * 10, 139, 10, 11);
                        if (GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][i] >= 10)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 191, 183 + 17 * row - 16 - 6, GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][i] / 10 % 10 * 10, 139, 10, 11);
                        }
                        if (GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][i] >= 100)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 182, 183 + 17 * row - 16 - 6, GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][i] / 100 % 10 * 10, 139, 10, 11);
                        }
                        row++;
                    }
                }
                // The confirm button is a 64 × 14 area with tap code 2.
                g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                apdat_.frmGame_.FillRect(g, 88, 196, 64, 14);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1578] + "", 120, 209, -1);
                surface.GameView.AddTouch(g, 2, 88, 196, 64, 14);
            }
            // Form 43 runs a timed sequence over pages FormPageNow 0 to 4, driven by the frame
            // counter FormTime. fukiIndex starts at −1, which means no speech bubble. Steps below
            // may set it, and the bubble is drawn at the end.
            if (GameForm.ModeForm == 43)
            {
                // 会社内相談
                DrawWindow(g, 220, 151, 1, StringUtil.Replace(GameForm.TextFile[1069], GameForm.SyainName[GameForm.SyainIndex]));
                int fukiIndex = -1;
                DrawBox(g, 17, 85, 222, 172);
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                // Pages 0 to 2 and page 4 share a header. For ChosenMode 0 to 3 an icon goes to
                // the left of the centred text at 120 − width / 2 − 16. GaichuSyurui 0 shows the
                // ParaName text, and any other value shows the item text.
                if (GameForm.FormPageNow <= 2 || GameForm.FormPageNow == 4)
                {
                    if (GameForm.GaichuSyurui == 0)
                    {
                        if (GameForm.ChosenMode >= 0 && GameForm.ChosenMode <= 3)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 120 - GameForm.font.StringWidth(GameForm.ParaName[GameForm.ChosenMode] + GameForm.TextFile[1942]) / 2 - 22 + 6, 67, 132 + 18 * GameForm.ChosenMode, 111, 18, 18);
                            apdat_.frmGame_.DrawString(g, GameForm.ParaName[GameForm.ChosenMode] + GameForm.TextFile[1942], 126, 82, -1);
                        }
                    }
                    else
                    {
                        string itemText = StringUtil.Replace(GameForm.TextFile[1580], GameForm.ItemName[GameForm.ItemIndex]);
                        if (GameForm.ChosenMode >= 0 && GameForm.ChosenMode <= 3)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 120 - GameForm.font.StringWidth(itemText) / 2 - 22 + 6, 67, 132 + 18 * GameForm.ChosenMode, 111, 18, 18);
                        }
                        apdat_.frmGame_.DrawString(g, itemText, 126, 82, -1);
                    }
                }
                else if (GameForm.FormPageNow == 3)
                {
                    // Page 3 uses text 2050 + FormX as its header and makes the whole screen one
                    // tap region with code 4.
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[2050 + GameForm.FormX], 120, 82, -1);
                    surface.GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
                }
                x = 42;
                y = 118;

                // Per-office vertical lift for the desk picture: 7 px for office 0, 9 px for
                // offices 1 and 2, and 0 for any other value.
                int deskOffsetY = 0;

                // 机の位置調整用
                if (GameForm.KaishaOffice == 0)
                {
                    deskOffsetY = 7;
                }
                else if (GameForm.KaishaOffice == 1)
                {
                    deskOffsetY = 9;
                } else if (GameForm.KaishaOffice == 2)
                {
                    deskOffsetY = 9;
                }

                // The desk appears once FormTime is above 0. The DeskImgData row for KaishaDesk
                // gives source x in [1], source y in [0], width in [3] and height in [2].
                if (GameForm.FormTime > 0)
                {
                    apdat_.frmGame_.DrawImage(g, GameForm.imgBihin_[2], x, y - deskOffsetY, GameForm.DeskImgData[GameForm.KaishaDesk][1], GameForm.DeskImgData[GameForm.KaishaDesk][0], GameForm.DeskImgData[GameForm.KaishaDesk][3], GameForm.DeskImgData[GameForm.KaishaDesk][2]);
                }
                // ChosenBomb starts at 1 after a failed result and grows each call. Calls 1 and 2
                // show cell 0, 3 to 5 cell 1, and 6 to 8 cell 2. From 9 on nothing is drawn, but
                // the counter keeps growing.
                if (GameForm.ChosenBomb > 0)
                {
                    if (GameForm.ChosenBomb / 3 == 0)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x - 2, y - 22, 0, 0, 50, 50);
                    }
                    if (GameForm.ChosenBomb / 3 == 1)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x - 2, y - 22, 50, 0, 50, 50);
                    }
                    if (GameForm.ChosenBomb / 3 == 2)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x - 2, y - 22, 100, 0, 50, 50);
                    }
                    GameForm.ChosenBomb++;
                }
                // On pages 0 to 2, bubble 22 shows for FormTime 1 to 26. A four-cell animation of
                // 33 px cells runs through FormTime 52, changing cell every 2 frames. Sound 7
                // plays exactly at FormTime 2.
                if (GameForm.FormPageNow <= 2)
                {
                    if (GameForm.FormTime > 0 && GameForm.FormTime <= 26)
                    {
                        fukiIndex = 22;
                    }
                    if (GameForm.FormTime > 0 && GameForm.FormTime <= 52)
                    {
                        if (GameForm.FormTime == 2)
                        {
                            apdat_.frmGame_.SoundPlay(1, 7);
                        }
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 18, y - 27, 108 + GameForm.FormTime / 2 % 4 * 33, 175, 33, 65);
                    }
                }

                if (GameForm.FormTime > 0)
                {
                    // The drawing is layered as chair back, seated figure, then chair front, so
                    // the figure appears between them. ChairImgData [12] and [13] offset the
                    // chair. The front piece adds [6] and [7], reads source x [1] + [3] * 2, and
                    // uses size [4] × [5].
                    apdat_.frmGame_.DrawImage(g, GameForm.imgBihin_[1], x + GameForm.ChairImgData[GameForm.KaishaChair][12], y + GameForm.ChairImgData[GameForm.KaishaChair][13], 0, GameForm.ChairImgData[GameForm.KaishaChair][0], GameForm.ChairImgData[GameForm.KaishaChair][1], GameForm.ChairImgData[GameForm.KaishaChair][2]);
                    int typeFrame = 0;
                    // The figure switches between poses 25 and 26 every 2 frames while pages 0 to
                    // 2 are within FormTime 52, or while page 3 has KikakuUpTime above 0. At any
                    // other time it holds pose 25.
                    if (GameForm.FormPageNow <= 2 && GameForm.FormTime <= 52 || GameForm.FormPageNow == 3 && GameForm.KikakuUpTime > 0)
                    {
                        typeFrame = GameForm.FormTime / 2 % 2;
                    }
                    apdat_.frmGame_.DrawHuman(g, x + 24, y + 2, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 25 + typeFrame);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgBihin_[1], x + GameForm.ChairImgData[GameForm.KaishaChair][12] + GameForm.ChairImgData[GameForm.KaishaChair][6], y + GameForm.ChairImgData[GameForm.KaishaChair][13] + GameForm.ChairImgData[GameForm.KaishaChair][7], GameForm.ChairImgData[GameForm.KaishaChair][1] + GameForm.ChairImgData[GameForm.KaishaChair][3] * 2, GameForm.ChairImgData[GameForm.KaishaChair][0], GameForm.ChairImgData[GameForm.KaishaChair][4], GameForm.ChairImgData[GameForm.KaishaChair][5]);
                }
                // Before the sequence starts (page 0 or 1 with FormTime 0) the cost panel shows
                // ChosenHiyou. When Jp() is true it is formatted with UNI, otherwise with YEN.
                if (GameForm.FormPageNow <= 1 && GameForm.FormTime == 0)
                {
                    g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
                    apdat_.frmGame_.FillRect(g, x - 16, y - 20, 92, 15);
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1581] + "", x - 14, y - 6);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    if (Jp())
                    {
                        apdat_.frmGame_.DrawString(g, UNI("万", GameForm.ChosenHiyou, false) + "", x + 74, y - 6, 1);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, YEN("万", GameForm.ChosenHiyou) + "", x + 74, y - 6, 1);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
                    apdat_.frmGame_.FillRect(g, x - 16, y + 38, 92, 6);
                    g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
                    apdat_.frmGame_.FillRect(g, x - 16, y - 4, 92, 41);
                    apdat_.frmGame_.DrawHuman(g, x + 32, y + 4, GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT / 6 % 2, 0);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgJobType, x + 12, y + 4, 42 * (GameForm.SyainJobType[GameForm.SyainIndex] % 4), 30 * (GameForm.SyainJobType[GameForm.SyainIndex] / 4), 42, 30);
                }
                // Page 3 draws rising icons clipped to the box interior from y 87 to 170. Mode 1
                // icons use x 56, and mode 2 icons use the column of their parameter, 110 + 26 *
                // para.
                if (GameForm.FormPageNow == 3)
                {
                    g.SetClip(0, 87, 240, 83);
                    for (i = 0; i < GameForm.GaichuUpY.Length; i++)
                    {
                        if (GameForm.GaichuUpMode[i] == 1)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 56, 116 + GameForm.GaichuUpY[i], 132 + 18 * GameForm.GaichuUpPara[i], 111, 18, 18);
                        }
                        else if (GameForm.GaichuUpMode[i] == 2)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110 + GameForm.GaichuUpPara[i] * 26, 116 + GameForm.GaichuUpY[i], 132 + 18 * GameForm.GaichuUpPara[i], 111, 18, 18);
                        }
                    }
                    // GaichuParaTime, once above 0, steps through the eight bounce offsets 0, 1,
                    // 2, 3, 3, 2, 1, 0. When it reaches 4, GaichuParaPlus goes up by one. When it
                    // passes 8 it resets to 0. Starting from 1 this takes 8 calls.
                    int bounce = 0;
                    int[] bounceTable = new int[] { 0, 1, 2, 3, 3, 2, 1, 0 };
                    for (i = 0; i < 4; i++)
                    {
                        bounce = 0;
                        if (GameForm.GaichuParaTime[i] > 0)
                        {
                            bounce = bounceTable[GameForm.GaichuParaTime[i] - 1];
                            GameForm.GaichuParaTime[i]++;
                            if (GameForm.GaichuParaTime[i] == 4)
                            {
                                GameForm.GaichuParaPlus[i]++;
                            }
                            if (GameForm.GaichuParaTime[i] > bounceTable.Length)
                            {
                                GameForm.GaichuParaTime[i] = 0;
                            }
                        }
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110 + i * 26, 124 + bounce, 132 + 18 * i, 111, 18, 18);
                        // The count uses the same digit strip: ones at 119 + 26 * i, and tens 9 px
                        // to the left once it reaches 10.
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 119 + 26 * i, 144, GameForm.GaichuParaPlus[i] % 10 * 10, 139, 10, 11);
                        if (GameForm.GaichuParaPlus[i] >= 10)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 119 + 26 * i - 9, 144, GameForm.GaichuParaPlus[i] / 10 % 10 * 10, 139, 10, 11);
                        }
                    }
                    g.SetClip(0, 0, 240, 240);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, GameForm.GaichuComment + "", 120, 189, -1);
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    // Message 1582 replaces the repeat count once FormUnload is 1. Otherwise the
                    // count shows only when KikakuUpKaisu is 2 or more.
                    if (GameForm.FormUnload == 1)
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1582] + "", 160, 116, -1);
                    }
                    else if (GameForm.KikakuUpKaisu >= 2)
                    {
                        apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[1583], JString.ValueOf(GameForm.KikakuUpKaisu)) + "", 160, 116, -1);
                    }
                }
                // Page 4 shows bubble GaichuFuki and only the KikakuUpPara column, moved to x 150.
                // Rising icons use x 96 or 150 by mode, and the bounce and counter work as on page
                // 3.
                if (GameForm.FormPageNow == 4)
                {
                    fukiIndex = GameForm.GaichuFuki;
                    g.SetClip(0, 87, 240, 83);
                    int digitRow = 0;
                    // For KikakuUpPara 4 the digits come from the strip 11 px lower in the image.
                    // Any other parameter uses the row at 139.
                    if (GameForm.KikakuUpPara == 4)
                    {
                        digitRow = 1;
                    }
                    for (i = 0; i < GameForm.GaichuUpY.Length; i++)
                    {
                        if (GameForm.GaichuUpMode[i] == 1)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 96, 116 + GameForm.GaichuUpY[i], 132 + 18 * GameForm.GaichuUpPara[i], 111, 18, 18);
                        }
                        else if (GameForm.GaichuUpMode[i] == 2)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 150, 116 + GameForm.GaichuUpY[i], 132 + 18 * GameForm.GaichuUpPara[i], 111, 18, 18);
                        }
                    }
                    int bounce = 0;
                    int[] bounceTable = new int[] { 0, 1, 2, 3, 3, 2, 1, 0 };
                    bounce = 0;
                    if (GameForm.GaichuParaTime[GameForm.KikakuUpPara] > 0)
                    {
                        bounce = bounceTable[GameForm.GaichuParaTime[GameForm.KikakuUpPara] - 1];
                        GameForm.GaichuParaTime[GameForm.KikakuUpPara]++;
                        if (GameForm.GaichuParaTime[GameForm.KikakuUpPara] == 4)
                        {
                            GameForm.GaichuParaPlus[GameForm.KikakuUpPara]++;
                        }
                        if (GameForm.GaichuParaTime[GameForm.KikakuUpPara] > bounceTable.Length)
                        {
                            GameForm.GaichuParaTime[GameForm.KikakuUpPara] = 0;
                        }
                    }
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 150, 124 + bounce, 132 + 18 * GameForm.KikakuUpPara, 111, 18, 18);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 159, 144, GameForm.GaichuParaPlus[GameForm.KikakuUpPara] % 10 * 10, 139 + digitRow * 11, 10, 11);
                    if (GameForm.GaichuParaPlus[GameForm.KikakuUpPara] >= 10)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 150, 144, GameForm.GaichuParaPlus[GameForm.KikakuUpPara] / 10 % 10 * 10, 139 + digitRow * 11, 10, 11);
                    }
                    g.SetClip(0, 0, 240, 240);
                    // GaichuColorRed 1 selects red for the comment. The comment is drawn only once
                    // FormUnload is 1.
                    if (GameForm.GaichuColorRed == 1)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                    }
                    else
                    {
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    }
                    if (GameForm.FormUnload == 1)
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.GaichuComment + "", 120, 189, -1);
                    }
                }
                // Page 0 shows four ParaData values for SyainIndex and two buttons. StatusX 0 or 1
                // puts the highlight at x 63 or 127 and the arrow at 107 or 167. The tap regions
                // at 56 and 120 carry TYPE_STATUS_X | StatusX.
                if (GameForm.FormPageNow == 0)
                {
                    // 担当営業社員
                    g.SetColor(Graphics.GetColorOfRGB(241, 248, 240));
                    apdat_.frmGame_.FillRect(g, 122, 98, 88, 64);
                    for (i = 0; i < 4; i++)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 124, 98 + 16 * (1 + i) - 14, 54 + 15 * i, 95, 14, 14);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 141, 98 + 16 * (1 + i) - 14 + 3, 168, 50 + 10 * i, 46, 10);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    for (i = 0; i < 4; i++)
                    {
                        apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, i) + "", 208, 98 + 16 * (1 + i), 1);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    apdat_.frmGame_.FillRect(g, 88 + GameForm.StatusX * 64 - 25, 177, 50, 14);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 108 + 60 * GameForm.StatusX - 1 + GameForm.KeyAnimeT / 6 % 2, 180, 66, 0, 16, 10);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1917] + "", 88, 190, -1);
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1918] + "", 152, 190, -1);
                    surface.GameView.AddTouch(g, 3, 56, 163, 64, 32, TYPE_STATUS_X);
                    surface.GameView.AddTouch(g, 3, 120, 163, 64, 32, TYPE_STATUS_X | 1);
                }
                else if (GameForm.FormPageNow == 1 && GameForm.FormTime == 0)
                {
                    // Page 1 before the start shows the success percentage and a number entry for
                    // ChosenData. The percentage is red at 20 or below, blue at 80 or above, and
                    // dark otherwise.
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[2048] + "", 130, 160);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1584] + "", 130, 112);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawStringS(g, GameForm.TextFile[2048] + "", 114, 160);
                        apdat_.frmGame_.DrawString(g, GameForm.TextFile[1584] + "", 130, 112);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    if (GameForm.ChosenSuccessPer <= 20)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                    }
                    else if (GameForm.ChosenSuccessPer >= 80)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
                    }
                    apdat_.frmGame_.DrawString(g, GameForm.ChosenSuccessPer + "%" + "", 208, 112, 1);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145, 121, 132, 129, 18, 18);
                    g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    g.DrawRect(138, 120, 60, 20);
                    x = 166;
                    y = 136;
                    // The arrows either side of the number have codes 16 and 18. Their margins
                    // extend mostly away from the number.
                    surface.GameView.AddTouch(g, 23, x - 38 - GameForm.KeyAnimeT / 6 % 2, y + 2 - 12, 10, 13, 16,new TouchOption().Margin(50, 15, 50, 25));
                    surface.GameView.AddTouch(g, 1, x + 38 + GameForm.KeyAnimeT / 6 % 2, y + 2 - 12, 10, 13, 18, new TouchOption().Margin(15, 50, 50, 25));
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    // Leading zeros are hidden. The hundreds digit shows when ChosenData / 100 %
                    // 100 is above 0, and the tens digit when ChosenData / 10 % 100 is above 0. 45
                    // shows "45", 5 shows "5", and 105 shows "105", because 105 / 10 % 100 = 10
                    // keeps the inner zero.
                    if (GameForm.ChosenData / 100 % 100 > 0)
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.ChosenData / 100 % 10 + "", x, y);
                    }
                    if (GameForm.ChosenData / 10 % 100 > 0)
                    {
                        apdat_.frmGame_.DrawString(g, GameForm.ChosenData / 10 % 10 + "", x + 8, y);
                    }
                    apdat_.frmGame_.DrawString(g, GameForm.ChosenData / 1 % 10 + "", x + 16, y);
                    g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    apdat_.frmGame_.FillRect(g, 70, 177, 100, 14);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[2046] + "", 120, 190, -1);
                    surface.GameView.AddTouch(g, 2, 76, 177, 88, 14);
                }
                else
                {
                    // progress is (FormTime − 1) * 2, limited to 0 to 100. FormTime 26 gives 50,
                    // so the fill is (52 − 2) * 50 / 100 = 25 px. The meter fills completely at
                    // FormTime 51.
                    int progress = 0;
                    int elapsed = 0;
                    elapsed = GameForm.FormTime - 1;
                    progress = elapsed * 2;
                    if (progress < 0)
                    {
                        progress = 0;
                    }
                    if (progress > 100)
                    {
                        progress = 100;
                    }
                    int barWidth = 52;
                    // 判定メーター
                    if (GameForm.FormPageNow <= 2)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 138, 114, 134, 148, 52, 8);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 139, 114, 135, 156, (barWidth - 2) * progress / 100, 8);
                    }
                    if (GameForm.FormPageNow <= 1)
                    {
                        // 判定
                        if (GameForm.FormTime - 51 >= 21)
                        {
                            if (GameForm.ChosenSuccessOK == 0)
                            {
                                if (GameForm.FormTime - 51 == 21)
                                {
                                    apdat_.frmGame_.SoundPlay(1, 6);
                                    GameForm.ChosenBomb = 1;
                                }
                                g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
                                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1585] + "", 164, 140, -1);
                            }
                            else
                            {
                                if (GameForm.FormTime - 51 == 21)
                                {
                                    apdat_.frmGame_.SoundPlay(1, 0);
                                }
                                g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
                                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1586] + "", 164, 140, -1);
                            }
                        }
                        else
                        {
                            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1587] + "", 120, 190, -1);
                        }
                        // From FormTime 82, FormUnload is 1 and a successful result also shows
                        // bubble 21.
                        if (GameForm.FormTime - 51 >= 31)
                        {
                            if (GameForm.ChosenSuccessOK == 1)
                            {
                                fukiIndex = 21;
                            }
                            GameForm.FormUnload = 1;
                        }
                    }
                    else if (GameForm.FormPageNow == 2)
                    {
                        // Page 2 uses the same timing without a success check: text 1588 from
                        // FormTime 72 and FormUnload from FormTime 82.
                        if (GameForm.FormTime - 51 >= 21)
                        {
                            g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
                            apdat_.frmGame_.DrawString(g, GameForm.TextFile[1588] + "", 164, 144, -1);
                        }
                        if (GameForm.FormTime - 51 >= 31)
                        {
                            GameForm.FormUnload = 1;
                        }
                    }
                    if (GameForm.FormUnload == 1 && GameForm.KeyAnimeT / 6 % 2 == 0)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 210, 190, 60, 0, 6, 3);
                    }
                    // This branch covers page 1 once running, and pages 2 to 4. The whole screen
                    // is one tap region with code 4.
                    surface.GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
                }
                if (fukiIndex >= 0)
                {
                    // The bubble frame is FukiWX + 24 wide. Its left half comes from image x 0,
                    // and its right half from 72 − half, so a width up to 72 can be joined. For
                    // FukiWX 40 the total is 64: the left part is 33 px at x + 2 and the right
                    // part is 32 px at x + 34. x and y are still 42 and 118 here, because the only
                    // branch that reassigns them never sets a bubble.
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 24 + 10 - (GameForm.FukiWX[fukiIndex] + 24) / 2, y - 1 - 21, 0, 195, (GameForm.FukiWX[fukiIndex] + 24) / 2 + 1, 18);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 24 + 10 - (GameForm.FukiWX[fukiIndex] + 24) / 2 + (GameForm.FukiWX[fukiIndex] + 24) - (GameForm.FukiWX[fukiIndex] + 24) / 2, y - 1 - 21, 72 - (GameForm.FukiWX[fukiIndex] + 24) / 2, 195, (GameForm.FukiWX[fukiIndex] + 24) / 2, 18);
                    // The bubble's text image sits 12 px inside the frame, cut from imgFukidasi at
                    // (FukiCX, FukiCY) and FukiWX wide. The 5 × 4 tail is centred under x + 34.
                    apdat_.frmGame_.DrawImage(g, GameForm.imgFukidasi, x + 24 + 10 - (GameForm.FukiWX[fukiIndex] + 24) / 2 + 12, y - 1 - 21 + 4, GameForm.FukiCX[fukiIndex], GameForm.FukiCY[fukiIndex], GameForm.FukiWX[fukiIndex], 10);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 24 + 10 - 2, y - 1 - 21 + 16, 95, 0, 5, 4);
                }
            }
            // Form 44 lists five options with text 1340 to 1344. Costs from DexHiyou are shown for
            // rows 1 to 4 only, and row 0 has none. StatusY highlights a row and picks the preview
            // drawn below the list.
            if (GameForm.ModeForm == 44)
            {
                // 分析
                DrawWindow(g, 218, 170, 11, GameForm.TextFile[2045]);
                DrawBox(g, 18, 85, 220, 179);
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[2044], 31, 82);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1098], 178, 82);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[2043], 24, 194);
                apdat_.frmGame_.DrawString(g, StringUtil.Replace(GameForm.TextFile[1052], UNI(string.Empty, GameForm.GameDexSaiko)) + "", 132, 210, 1);
                g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                apdat_.frmGame_.FillRect(g, 27, 106 + 16 * GameForm.StatusY - 13, 184, 14);
                for (i = 0; i < 5; i++)
                {
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1340 + i], 31, 106 + 16 * i);
                    if (i > 0)
                    {
                        apdat_.frmGame_.DrawString(g, YEN("万", GameForm.DexHiyou[i]), 210, 106 + 16 * i, 1);
                    }
                    // Each row's tap region carries TYPE_STATUS_Y | row. Whether
                    // TouchOption.Create(16) or null is passed depends on FormY * i being below 5.
                    surface.GameView.AddTouch(g, 10, 27, 106 + 16 * i - 13, 184, 14, TYPE_STATUS_Y | i,
                        GameForm.FormY * i < 5 ? TouchOption.Create(16) : null
                    );
                }
                // Every row from 1 up draws the base image at x 170. Rows 2, 3 and 4 each add
                // their own preview, using fixed face 40 and body 23 for the figures.
                if (GameForm.StatusY >= 1)
                {
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 170, 181, 148, 196, 16, 31);
                }
                if (GameForm.StatusY == 2)
                {
                    apdat_.frmGame_.DrawHuman(g, 150, 181, 40, 23, 4);
                    apdat_.frmGame_.DrawHuman(g, 190, 181, 40, 23, 8);
                }
                if (GameForm.StatusY == 3)
                {
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 150, 182, 132, 196, 16, 31);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 190, 182, 164, 196, 16, 31);
                }
                if (GameForm.StatusY == 4)
                {
                    apdat_.frmGame_.DrawHuman(g, 138, 181, 40, 23, 4);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 154, 182, 132, 196, 16, 31);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 186, 182, 164, 196, 16, 31);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 202, 182, 180, 196, 16, 31);
                }
            }
        }
    }
}
