/*
 * Turns raw key events into game actions for the main form. ProcessEvent does nothing until
 * GameStart and GameInstall are both 1. On a press (type 3) it maps the key code to a KeyFlag
 * command (1–7) and to held-key flags. On a release (type 2) it clears those flags and, for the
 * two confirm codes, sets KeyFlag 107 and calls SubKeyEvent directly. SubKeyEvent reads KeyFlag
 * with MainMode, ModeForm and ModeMenu to find the active screen, then moves the info cursor,
 * saves, opens the menu or a sub-form, or advances the hardware announcement script by one step.
 * The two methods share these fields, and SubKeyEvent holds a lock on SubKeyEvent_lock while it
 * reads and changes them.
 */
using System;
using System.Collections.Generic;
using surface;
using bririlin.unity.ui;
namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// サブページにてキー入力を受け付ける
        /// </summary>
        public void SubKeyEvent()
        {
            // The whole handler runs under SubKeyEvent_lock, so two callers cannot interleave
            // their reads and writes of KeyFlag, ModeForm, ModeMenu and the other screen fields;
            // ProcessEvent is one such caller.
            lock (SubKeyEvent_lock)
            {
                // KeyFlag 6 comes from press code 0x00400000. When a sub-form is open (ModeForm >
                // 0), or the menu is open on the main page, this key is first checked against a
                // list of form numbers.
                if (KeyFlag == 6)
                {
                    if ((ModeForm == 0 && ModeMenu == 1) || ModeForm > 0)
                    {
                        // Forms on this list keep the key and let the rest of the handler see it.
                        // Any other ModeForm, for example 3 or 18, drops straight back to the main
                        // page.
                        if (ModeForm == 0 || ModeForm == 2 || ModeForm == 4 || ModeForm == 5 || ModeForm == 6 || ModeForm == 14 || ModeForm == 15 || ModeForm == 16 || ModeForm == 17 || ModeForm == 19 || ModeForm == 20 || ModeForm == 21 || ModeForm == 22 || ModeForm == 23 || ModeForm == 24 || ModeForm == 25 || ModeForm == 26 || ModeForm == 27 || ModeForm == 31 || ModeForm == 33 || ModeForm == 34 || ModeForm == 35 || ModeForm == 37 || ModeForm == 39 || ModeForm == 40 || ModeForm == 41 || ModeForm == 42 || ModeForm == 43 || ModeForm == 44 || ModeForm == 47 || ModeForm == 49 || ModeForm == 51 || ModeForm == 52 || ModeForm == 53 || ModeForm == 56 || ModeForm == 57 || ModeForm == 99 || ModeForm == 100)
                        {
                        }
                        else
                        {
                            // Both mode fields are reset, so the main page shows with the menu
                            // closed. KeyTime becomes -999, and the return stops any later branch
                            // from acting on the same key.
                            ModeForm = 0;
                            ModeMenu = 0;
                            KeyTime = -999;
                            return;
                        }
                    }
                }
                // ScratchpadKeyDown is set by a press of code 512 in ProcessEvent. It is cleared
                // before sending, so the send happens once per set flag, whatever KeyFlag holds.
                if (ScratchpadKeyDown == 1)
                {
                    ScratchpadKeyDown = 0;
                    SendSaveData("ユーザーによる送信");
                }
                // With the menu open on the main page, KeyFlag 5 clears YesNoX and calls
                // Isyoku_Go_Store. With the menu closed, the same command is the save command
                // further down.
                if (MainMode == 0 && ModeForm == 0 && ModeMenu == 1 && KeyFlag == 5)
                {
                    YesNoX = 0;
                    Isyoku_Go_Store();
                }
                //
                // 
                //***************************************************
                //*メインページでのキー操作
                //***************************************************
                //
                if (MainMode == 0 && ModeForm == 0 && ModeMenu == 0)
                {
                    // infoの選択処理
                    if (KeyFlag == 1)
                    {
                        // Cursor up keeps the old index so that InfoKeyFlag 1 and InfoTime 7 are
                        // set only when the index really moved. At index 0 the key changes
                        // nothing.
                        int i = InfoIndex;
                        InfoIndex--;
                        if (InfoIndex < 0)
                        {
                            InfoIndex = 0;
                        }
                        if (i != InfoIndex)
                        {
                            InfoKeyFlag = 1;
                            InfoTime = 7;
                        }
                    }
                    // Cursor down is clamped to InfoMax - 1. For example, with InfoMax 4 and
                    // InfoIndex 3 the increment gives 4, is pulled back to 3, and nothing is
                    // flagged.
                    if (KeyFlag == 3)
                    {
                        int j = InfoIndex;
                        InfoIndex++;
                        if (InfoIndex > InfoMax - 1)
                        {
                            InfoIndex = InfoMax - 1;
                        }
                        if (j != InfoIndex)
                        {
                            InfoKeyFlag = 3;
                            InfoTime = 7;
                        }
                    }
                    // When InfoMax is 0, the down branch clamps to -1. This check puts InfoIndex
                    // back to 0 before it is used to index InfoMode below.
                    if (InfoIndex < 0)
                    {
                        InfoIndex = 0;
                    }
                    //
                    // 
                    //**********************
                    //***保存（タイトルには戻れるので必要！）
                    //**********************
                    //
                    if (KeyFlag == 5)
                    {
                        // The company name, funds and current day are copied into the
                        // KirokuLoadGame fields before HiScoreSave runs.
                        KirokuLoadGame = 1;
                        KirokuLoadGameName = KaishaName;
                        KirokuLoadGameMoney = Shikin;
                        KirokuLoadGameDay = TimeDay;
                        HiScoreSave();
                        //セーブ
                        GameSave(0);
                        // Each save key press on the main page writes both slot 0 and slot 1, in
                        // that order.
                        GameSave(1);
                    }
                    //
                    // 
                    //**********************
                    //***メニュー表示
                    //**********************
                    //
                    if (KeyFlag == 6)
                    {
                        // Opening the menu resets MenuTime[0] and sets ModeMenu 1. The next
                        // KeyFlag 6 is then handled by the form-list check at the top.
                        MenuTime[0] = 0;
                        ModeMenu = 1;
                    }
                    //
                    // 
                    //**********************
                    //***押したのは企画、他社だったら決定
                    //**********************
                    //
                    if (KeyFlag == 7)
                    {
                        // InfoMode of the selected entry decides what the confirm key opens: 0
                        // opens form 15 or 17, 1 opens form 23, 2 calls CommonCode(4), and 3 opens
                        // form 21 with a sorted hardware list. Any other value does nothing.
                        if (InfoMode[InfoIndex] == 0)
                        {
                            // KikakuMode 7 or 8 opens form 15 with ModeCaption 60 and ModeFormBack
                            // 0. Any other KikakuMode opens form 17 with StatusX 1.
                            if (KikakuMode == 7 || KikakuMode == 8)
                            {
                                ModeFormBack = 0;
                                ModeForm = 15;
                                ModeCaption = 60;
                            }
                            else
                            {
                                StatusX = 1;
                                ModeForm = 17;
                            }
                        }
                        else if (InfoMode[InfoIndex] == 1)
                        {
                            // CommonCode(2, 0, 0) is called first. The scan then leaves StatusX at
                            // the last List index whose value equals
                            // HanbaiGame[InfoList[InfoIndex]]; when nothing matches, StatusX stays
                            // 0.
                            CommonCode(2, 0, 0);
                            StatusX = 0;
                            {
                                int j2 = 0;
                                for (; j2 < ListMax; j2++)
                                {
                                    if (List[j2] == HanbaiGame[InfoList[InfoIndex]])
                                    {
                                        StatusX = j2;
                                    }
                                }
                            }
                            // Cursor, form position and page are all zeroed before form 23 is
                            // opened, so no values are carried over from a previous visit.
                            StatusY = 0;
                            FormX = 0;
                            FormY = 0;
                            FormPageNow = 0;
                            ModeFormBack = 0;
                            ModeForm = 23;
                        }
                        else if (InfoMode[InfoIndex] == 2)
                        {
                            CommonCode(4);
                        }
                        else if (InfoMode[InfoIndex] == 3)
                        {
                            // HardList is rebuilt from scratch. HardListMax counts the indices
                            // whose HardEnabled is 2, and each such index is appended in ascending
                            // order.
                            HardListMax = 0;
                            {
                                int j2 = 0;
                                for (; j2 < HardMax; j2++)
                                {
                                    if (HardEnabled[j2] == 2)
                                    {
                                        HardList[HardListMax++] = j2;
                                    }
                                }
                            }
                            //出荷台数の多い順に並べ替え
                            {
                                // Insertion sort by HardSyukka, largest first. Example: shipments
                                // 5, 9, 7 for indices 0, 1, 2 give [1,0,2] after the second pass
                                // and [1,2,0] after the third.
                                int j2 = 0;
                                for (; j2 < HardListMax; j2++)
                                {
                                    // An entry moves toward the front only while it is strictly
                                    // greater than its neighbour. The loop stops at the first
                                    // neighbour that is not smaller, so entries with equal
                                    // shipments keep their index order.
                                    for (int k = j2; k > 0; k--)
                                    {
                                        if (HardSyukka[HardList[k]] > HardSyukka[HardList[k - 1]])
                                        {
                                            int m = HardList[k - 1];
                                            HardList[k - 1] = HardList[k];
                                            HardList[k] = m;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            {
                                // StatusX becomes the position of the entry whose HardPoint equals
                                // MyHardPoint, taking the last one if several match. If none
                                // match, StatusX keeps whatever value it had before.
                                int j2 = 0;
                                for (; j2 < HardListMax; j2++)
                                {
                                    if (HardPoint[HardList[j2]] == MyHardPoint)
                                    {
                                        StatusX = j2;
                                    }
                                }
                            }
                            // Form 21 opens with FormPageNow 3. Unlike the other branches,
                            // ModeFormBack is not set here.
                            FormPageNow = 3;
                            ModeForm = 21;
                        }
                    }
                    return;
                }
                //
                // 
                //***************************************************
                //*ハード発表画面でのキー操作
                //***************************************************
                //
                if (MainMode == 3 && ModeForm == 0 && ModeMenu == 0)
                {
                    // On the hardware announcement screen, only command 7 advances the script, and
                    // only once FormTime has reached 7. Zeroing FormTime makes each later step
                    // wait again.
                    if (KeyFlag == 7 && FormTime >= 7)
                    {
                        FormTime = 0;
                        // HardHappyouMode counts steps from 1, and each value selects one memo
                        // text and panel state below. A value past the last step matches no
                        // branch, so only FormTime and the counter change.
                        HardHappyouMode++;
                        // DexIndex 0 runs a six-step script. Any other value runs a twenty-step
                        // script that reveals the five DexZyusyoGame slots one at a time and then
                        // scores them.
                        if (DexIndex == 0)
                        {
                            if (HardHappyouMode == 1)
                            {
                                HardHappyouMemo = TextFile[1522];
                            }
                            if (HardHappyouMode == 2)
                            {
                                HardHappyouOpen = 1;
                                // The hardware's name is substituted into TextFile[1523], and
                                // HardHappyouOpen is set to 1.
                                HardHappyouMemo = bririlin.unity.util.StringUtil.Replace(TextFile[1523], HardName[HardIndex]);
                            }
                            if (HardHappyouMode == 3)
                            {
                                HardHappyouHand = 0;
                                HardHappyouMemo = TextFile[1521];
                            }
                            if (HardHappyouMode == 4)
                            {
                                HardHappyouMemo = TextFile[1520];
                            }
                            if (HardHappyouMode == 5)
                            {
                                // Shipments are shown in units of 10,000 using integer division.
                                // For example, HardSyukka 1,234,567 becomes 123 in the 万台 text.
                                HardHappyouMemo = bririlin.unity.util.StringUtil.Replace(TextFile[1518], MyFormBase.UNI("万台", HardSyukka[HardIndex] / 10000));
                            }
                            if (HardHappyouMode == 6)
                            {
                                FormTime = 999;
                                // The last short step sets FormTime to 999 and hands a line to
                                // AddKaiwa with KaiwaNextAction 7. The line is TextFile[1834]
                                // unless HardPoint is 24 or less, in which case it is
                                // TextFile[2300 + HardPoint]; HardPoint 3 reads entry 2303.
                                string mojilist = TextFile[1834];
                                if (HardPoint[HardIndex] <= 24)
                                {
                                    mojilist = TextFile[2300 + HardPoint[HardIndex]];
                                }
                                AddKaiwa(mojilist, 0);
                                KaiwaNextAction = 7;
                            }
                        }
                        else
                        {
                            if (HardHappyouMode == 1)
                            {
                                // Steps 1, 4, 6, 9 and 12 set DexTaisyoMode to 0, 1, 3, 2 and 4,
                                // choosing the slot shown at the next reveal step (3, 5, 7, 10 and
                                // 15).
                                DexTaisyoMode = 0;
                                DexPanelMode = 1;
                                HardHappyouMemo = TextFile[2262];
                            }
                            if (HardHappyouMode == 2)
                            {
                                DexPanelMode = 2;
                                HardHappyouMemo = TextFile[2263];
                            }
                            if (HardHappyouMode == 3)
                            {
                                DexPanelMode = 3;
                                HardHappyouHand = 1;
                                DexPanelTime = 0;
                                // This is a reveal step: DexPanelMode 3, with DexPanelTime
                                // restarted at 0. A non-negative slot value indexes GameTitle. A
                                // negative value v indexes TaisyoCorpName[-v - 1], so -1 reads
                                // entry 0 and -3 reads entry 2.
                                if (DexZyusyoGame[DexTaisyoMode] >= 0)
                                {
                                    HardHappyouMemo = bririlin.unity.util.StringUtil.Replace(TextFile[1514], GameTitle[DexZyusyoGame[DexTaisyoMode]]);
                                }
                                else
                                {
                                    HardHappyouMemo = bririlin.unity.util.StringUtil.Replace(TextFile[1514], TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
                                }
                            }
                            if (HardHappyouMode == 4)
                            {
                                // DexPanelMode 2 with a new DexTaisyoMode prepares the next slot,
                                // and HardHappyouHand goes back to 0 until the reveal.
                                DexPanelMode = 2;
                                DexTaisyoMode = 1;
                                HardHappyouHand = 0;
                                HardHappyouMemo = TextFile[2264];
                            }
                            if (HardHappyouMode == 5)
                            {
                                DexPanelMode = 3;
                                HardHappyouHand = 1;
                                DexPanelTime = 0;
                                // This is the same reveal as before, now for slot 1, chosen at
                                // step 4.
                                if (DexZyusyoGame[DexTaisyoMode] >= 0)
                                {
                                    HardHappyouMemo = bririlin.unity.util.StringUtil.Replace(TextFile[1514], GameTitle[DexZyusyoGame[DexTaisyoMode]]);
                                }
                                else
                                {
                                    HardHappyouMemo = TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1] + TextFile[1514];
                                    HardHappyouMemo = bririlin.unity.util.StringUtil.Replace(TextFile[1514], TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
                                }
                            }
                            if (HardHappyouMode == 6)
                            {
                                DexPanelMode = 2;
                                DexTaisyoMode = 3;
                                HardHappyouHand = 0;
                                HardHappyouMemo = TextFile[2265];
                            }
                            if (HardHappyouMode == 7)
                            {
                                DexPanelMode = 3;
                                HardHappyouHand = 1;
                                DexPanelTime = 0;
                                // This is the same reveal, for slot 3, chosen at step 6.
                                if (DexZyusyoGame[DexTaisyoMode] >= 0)
                                {
                                    HardHappyouMemo = bririlin.unity.util.StringUtil.Replace(TextFile[1514], GameTitle[DexZyusyoGame[DexTaisyoMode]]);
                                }
                                else
                                {
                                    HardHappyouMemo = bririlin.unity.util.StringUtil.Replace(TextFile[1514], TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
                                }
                            }
                            if (HardHappyouMode == 8)
                            {
                                DexPanelMode = 0;
                                HardHappyouHand = 0;
                                HardHappyouMemo = TextFile[2266];
                            }
                            if (HardHappyouMode == 9)
                            {
                                DexPanelMode = 2;
                                DexTaisyoMode = 2;
                                HardHappyouMemo = TextFile[2267];
                            }
                            if (HardHappyouMode == 10)
                            {
                                DexPanelMode = 3;
                                HardHappyouHand = 1;
                                DexPanelTime = 0;
                                // This is the same reveal, for slot 2, chosen at step 9.
                                if (DexZyusyoGame[DexTaisyoMode] >= 0)
                                {
                                    HardHappyouMemo = bririlin.unity.util.StringUtil.Replace(TextFile[1514], GameTitle[DexZyusyoGame[DexTaisyoMode]]);
                                }
                                else
                                {
                                    HardHappyouMemo = TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1] + TextFile[1514];
                                    HardHappyouMemo = bririlin.unity.util.StringUtil.Replace(TextFile[1514], TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
                                }
                            }
                            if (HardHappyouMode == 11)
                            {
                                HardHappyouHand = 0;
                                HardHappyouMemo = TextFile[2268];
                            }
                            if (HardHappyouMode == 12)
                            {
                                DexPanelMode = 1;
                                DexTaisyoMode = 4;
                                HardHappyouMemo = TextFile[2269];
                            }
                            if (HardHappyouMode == 13)
                            {
                                DexPanelMode = 2;
                                HardHappyouMemo = TextFile[2270];
                            }
                            // Step 14 sets HardHappyouHand to 1 ahead of the slot 4 reveal but
                            // leaves DexPanelMode alone. The reveal at step 15 sets DexPanelMode 3
                            // without touching HardHappyouHand.
                            if (HardHappyouMode == 14)
                            {
                                HardHappyouHand = 1;
                                HardHappyouMemo = TextFile[60];
                            }
                            if (HardHappyouMode == 15)
                            {
                                DexPanelMode = 3;
                                DexPanelTime = 0;
                                if (DexZyusyoGame[DexTaisyoMode] >= 0)
                                {
                                    HardHappyouMemo = bririlin.unity.util.StringUtil.Replace(TextFile[1514], GameTitle[DexZyusyoGame[DexTaisyoMode]]);
                                }
                                else
                                {
                                    HardHappyouMemo = bririlin.unity.util.StringUtil.Replace(TextFile[1514], TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
                                }
                            }
                            if (HardHappyouMode == 16)
                            {
                                HardHappyouHand = 0;
                                HardHappyouMemo = TextFile[2271];
                            }
                            if (HardHappyouMode == 17)
                            {
                                HardHappyouMemo = TextFile[2272];
                            }
                            if (HardHappyouMode == 18)
                            {
                                HardHappyouMemo = TextFile[2273];
                            }
                            if (HardHappyouMode == 19)
                            {
                                HardHappyouMemo = TextFile[2274];
                            }
                            // The final long step tallies the five slots, picks one closing line,
                            // adjusts KaishaNinki, and passes the line to AddKaiwa with
                            // KaiwaNextAction 7, just as the short script does.
                            if (HardHappyouMode == 20)
                            {
                                FormTime = 999;
                                int sum = 0;
                                int sum2 = 0;
                                int sumr = 0;
                                {
                                    int j2 = 0;
                                    // Only non-negative slots count. Slot 4 adds to sum and sets
                                    // NewsTalk[10] to 1 if it is still 0. Slot 2 adds to sum2.
                                    // Slots 0, 1 and 3 add to sumr.
                                    for (; j2 < 5; j2++)
                                    {
                                        if (DexZyusyoGame[j2] >= 0)
                                        {
                                            if (j2 == 4)
                                            {
                                                sum++;
                                                if (NewsTalk[10] == 0)
                                                {
                                                    NewsTalk[10] = 1;
                                                }
                                            }
                                            else if (j2 == 2)
                                            {
                                                sum2++;
                                            }
                                            else
                                            {
                                                if (NewsTalk[9] == 0)
                                                {
                                                    // NewsTalk[9] keeps the first of slots 0, 1 and 3
                                                    // that counted, stored as slot + 1 so that 0 still
                                                    // reads as unset. For example, if slots 1 and 3
                                                    // count, it becomes 2.
                                                    NewsTalk[9] = (short)(j2 + 1);
                                                }
                                                sumr++;
                                            }
                                        }
                                    }
                                }
                                string text = null;
                                // The outcomes are checked in priority order. A counted slot 4
                                // gives +20 even when other slots also counted. Slot 2 gives -10
                                // only when slot 4 did not count. sumr is used only when neither
                                // of them counted.
                                if (sum > 0)
                                {
                                    text = TextFile[2193];
                                    KaishaNinki += 20;
                                }
                                else if (sum2 > 0)
                                {
                                    text = TextFile[2194];
                                    KaishaNinki -= 10;
                                }
                                else if (sumr > 0)
                                {
                                    // Japanese always uses TextFile[2195] with the count inserted.
                                    // Other languages use TextFile[2197] when exactly one slot
                                    // counted, and TextFile[2195] otherwise.
                                    if (bririlin.unity.util.Language.Japanese())
                                    {
                                        text = bririlin.unity.util.StringUtil.Replace(TextFile[2195], java.lang.JString.ValueOf(sumr));
                                    }
                                    else
                                    {
                                        if (sumr == 1)
                                        {
                                            text = bririlin.unity.util.StringUtil.Replace(TextFile[2197], java.lang.JString.ValueOf(sumr));
                                        }
                                        else
                                        {
                                            text = bririlin.unity.util.StringUtil.Replace(TextFile[2195], java.lang.JString.ValueOf(sumr));
                                        }
                                    }
                                    // Each counted slot among 0, 1 and 3 adds 4, so three counted
                                    // slots raise KaishaNinki by 12.
                                    KaishaNinki += sumr * 4;
                                }
                                else
                                {
                                    // When no slot is non-negative, TextFile[2196] is used and
                                    // KaishaNinki is left unchanged.
                                    text = TextFile[2196];
                                }
                                AddKaiwa(text, 0);
                                KaiwaNextAction = 7;
                            }
                        }
                    }
                    return;
                }
            }
        }
        public void ProcessEvent(int type, int param)
        {
            // The marker is cleared on every event, before the GameStart and GameInstall check, so
            // this happens even while input is otherwise ignored.
            surface.GameView.ClearMarker();
            if (GameStart == 1 && GameInstall == 1)
            {
                if (type == 0)
                {
                }
                // Type 1 clears only KeyPress. It does not clear the held-key flags that a type 2
                // release clears.
                if (type == 1)
                {
                    KeyPress = 0;
                }
                // A release clears the held flags that a press set for codes 2, 8, 16 and 512.
                // KeyDown[4] is cleared on releasing 16 even outside debug mode, where the press
                // did not set it.
                if (type == 2)
                {
                    KeyPress = 0;
                    if (param == 2)
                    {
                        KeyDown[1] = 0;
                    }
                    if (param == 8)
                    {
                        KeyDown[3] = 0;
                    }
                    if (param == 16)
                    {
                        KeyDown[4] = 0;
                    }
                    if (param == 512)
                    {
                        ScratchpadKeyDown = 0;
                    }
                    // Releasing code 0x00100000 or 32 runs SubKeyEvent with KeyFlag 107, unless
                    // KeyNext107 is non-zero or PanelMode is non-zero. Exceptions from SubKeyEvent
                    // are logged and not rethrown, so event handling carries on.
                    if (param == 0x00100000 || param == 32)
                    {
                        if (KeyNext107 == 0 && PanelMode == 0)
                        {
                            KeyFlag = 107;
                            try
                            {
                                SubKeyEvent();
                            }
                            catch (Exception e)
                            {
                                bririlin.unity.util.Log.Info(e);
                            }
                        }
                        // KeyNext107 is cleared on every such release, so a non-zero value
                        // suppresses just one release.
                        KeyNext107 = 0;
                    }
                }
                if (type == 3)
                {
                    // A press starts with KeyFlag 0, so a code that matches no mapping below
                    // leaves no command. KeyTime and KeyRunOK are reset, and KeyPress stays 1
                    // until a type 1 or type 2 event.
                    KeyFlag = 0;
                    KeyTime = 0;
                    KeyPress = 1;
                    KeyRunOK = 0;
                    // With MainMode 5 and no form open, code 1024 is passed over, and code
                    // 0x00400000 toggles the gamepad mode. Any other non-negative code resets
                    // ScratchChangeMode to 0.
                    if (MainMode == 5 && ModeForm == 0)
                    {
                        if (param == 1024)
                        {
                        }
                        else if (param == 0x00400000)
                        {
                            Canvas c = Canvas.GetInstance();
                            // ゲームパットモードを反転
                            if (surface.GamePad.GetInstance().GetMode() == 0)
                            {
                                // The toggle swaps mode 0 to 1, and any other current mode to 0.
                                surface.GamePad.GetInstance().SetMode(1);
                            }
                            else
                            {
                                surface.GamePad.GetInstance().SetMode(0);
                            }
                            // The toggled mode is saved with the system data. A failure here is
                            // swallowed, so the toggle and the soft label update still take
                            // effect.
                            try
                            {
                                SaveSystemData();
                            }
                            catch (Exception e)
                            {
                                /* NOP */
                            }
                            SoftKeyChange();
                            c.UpdateSoftLabel();
                        }
                        else
                        {
                            if (param >= 0)
                            {
                                ScratchChangeMode = 0;
                            }
                        }
                        // SoftKeyChange runs for every press in this mode, whichever branch was
                        // taken.
                        SoftKeyChange();
                    }
                    // The large codes map to commands 1–4 regardless of mode, but not in bit
                    // order: 0x00020000 gives 1, 0x00040000 gives 2, 0x00080000 gives 3, and
                    // 0x00010000 gives 4.
                    if (param == 0x00020000)
                    {
                        KeyFlag = 1;
                    }
                    if (param == 0x00040000)
                    {
                        KeyFlag = 2;
                    }
                    if (param == 0x00080000)
                    {
                        KeyFlag = 3;
                    }
                    if (param == 0x00010000)
                    {
                        KeyFlag = 4;
                    }
                    // With DebugMode[0] at 0, the small codes 4, 64, 256, 16 and 32 give the same
                    // commands 1, 2, 3, 4 and 7 as the large codes. In debug mode, these codes go
                    // to the debug handling below instead.
                    if (DebugMode[0] == 0)
                    {
                        if (param == 4)
                        {
                            KeyFlag = 1;
                        }
                        if (param == 64)
                        {
                            KeyFlag = 2;
                        }
                        if (param == 256)
                        {
                            KeyFlag = 3;
                        }
                        if (param == 16)
                        {
                            KeyFlag = 4;
                        }

                        if (param == 32)
                        {
                            KeyFlag = 7;
                        }
                    }
                    // 0x00200000 gives command 5 and 0x00400000 gives command 6 in every mode.
                    // This includes MainMode 5, where 0x00400000 has already toggled the gamepad.
                    if (param == 0x00200000)
                    {
                        KeyFlag = 5;
                    }
                    if (param == 0x00400000)
                    {
                        KeyFlag = 6;
                    }
                    if (param == 0x00100000)
                    {
                        KeyFlag = 7;
                    }
                    // Codes 2, 8 and 512 set held flags instead of commands, and these stay set
                    // until the matching release. SubKeyEvent consumes ScratchpadKeyDown the next
                    // time it runs.
                    if (param == 2)
                    {
                        KeyDown[1] = 1;
                    }
                    if (param == 8)
                    {
                        KeyDown[3] = 1;
                    }
                    if (param == 512)
                    {
                        ScratchpadKeyDown = 1;
                    }
                    // In debug mode, code 16 sets the held flag KeyDown[4] instead of giving
                    // command 4.
                    if (DebugMode[0] >= 1)
                    {
                        if (param == 16)
                        {
                            KeyDown[4] = 1;
                        }
                        // In form 99 with DebugFormY 99, codes 1, 2, 4, 8, 16 and 32 write 0
                        // through 5 into KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY].
                        // For example, code 8 writes 3.
                        if (ModeForm == 99 && DebugFormY == 99)
                        {
                            if (param == 1)
                            {
                                KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 0;
                            }
                            if (param == 2)
                            {
                                KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 1;
                            }
                            if (param == 4)
                            {
                                KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 2;
                            }
                            if (param == 8)
                            {
                                KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 3;
                            }
                            if (param == 16)
                            {
                                KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 4;
                            }
                            if (param == 32)
                            {
                                KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 5;
                            }
                        }
                        else if (param == 1)
                        {
                            // Outside that editor, code 1 toggles form 99. Leaving it restores the
                            // ModeForm saved in DebugBackForm. Entering it saves the current
                            // ModeForm and zeroes DebugFormY and DebugStatusY.
                            if (ModeForm == 99)
                            {
                                ModeForm = DebugBackForm;
                            }
                            else
                            {
                                DebugBackForm = ModeForm;
                                DebugFormY = 0;
                                DebugStatusY = 0;
                                ModeForm = 99;
                            }
                        }
                    }
                }
            }
        }
    }
}
