/*
 * Runs a modal sub-screen stacked over the game: a message dialog with a row of tab-separated
 * buttons, a timed wait, or (TYPE_FORMS) a form that hands key polling and per-frame game progress
 * to the game form and draws overlays from its state. Static factories build dialog and wait
 * instances, Init picks soft key labels from configData_ by type_, and Update reads input,
 * advances shared GameForm animation counters and pops the form when a choice is made, a wait runs
 * out, or the game form leaves both form and menu mode. Draw centers a 240x240 layout and decides
 * from the form stack whether to show anything. Touch regions registered while drawing carry type
 * codes whose upper 16 bits GetTouchValue and SetTouchValue map to fields, mostly static GameForm
 * state.
 */
using System;

using bririlin.unity.form;
using bririlin.unity.util;
using bririlin.unity.surface;
using bririlin.unity.ui;
using bririlin.common.cfg;
using java.lang;
using java.util;


namespace form {
    /**
     * ゲームフォーム
     */
    public partial class SubForm : MyFormBase {

        /// <summary>
        /// Values of type_; Init also uses type_ as a row index into configData_, so a type must
        /// stay within that table's four rows.
        /// </summary>
        public const int TYPE_DIALOG = 0;
        public const int TYPE_WAIT = 1;
        public const int TYPE_NO_MYMENU = 2;
        public const int TYPE_FORMS = 3;

        /// <summary>
        /// Two labels joined by a tab; InitDialog splits on the tab, so the first label becomes
        /// button index 0 and the second index 1.
        /// </summary>
        public const string BUTTONSTR_HAI_IIE = "はい\tいいえ";

        /// <summary>
        /// Passed to the base constructor; _draw compares a form's GetId with this value to tell
        /// whether it is a SubForm before casting it.
        /// </summary>
        const int FORM_ID = 4;

        /// <summary>
        /// Key bit masks tested through canvas_ CheckKeyState, CheckKeyRepeat and CheckKeyPulse;
        /// KEY_ENTER and KEY_GAME_C are only read on the debug paths in Update.
        /// </summary>
        const int KEY_ENTER = 0x10;
        const int KEY_GAME_C = 0x40;
        const int KEY_LEFT = 0x10000;
        const int KEY_UP = 0x20000;
        const int KEY_RIGHT = 0x40000;
        const int KEY_DOWN = 0x80000;
        const int KEY_CENTER = 0x100000;

        /// <summary>
        /// Touch type codes keep a category in the upper 16 bits and an index in the lower 16, e.g.
        /// TYPE_iLIST_SELECT | 2 is 0x20002, and masking with TYPE_MASK gives back 0x20000 for the
        /// switch in GetTouchValue and SetTouchValue.
        /// </summary>
        const long TYPE_MASK = 0xFFFF0000L;
        const int TYPE_iLIST_SELECT = 0x20000;
        const int TYPE_SCROLL_BAR = 0x40000;
        const int TYPE_GAME_SPEED = 0x70000;
        const int TYPE_YES_NO = 0xC0000;
        const int TYPE_STATUS_X = 0xD0000;
        const int TYPE_STATUS_Y = 0xE0000;
        const int TYPE_INPUT_STATUS = 0xF0000;
        const int TYPE_ON_FORM = 0x100000;
        const int TYPE_EVENT_YESNO = 0x110000;
        const int TYPE_TAP_MODE_FOR = 0x120000;
        const int TYPE_MENU_SUB_Y = 0x130000;
        const int TYPE_SCROLL_MODE = 0x140000;
        const int TYPE_MENU_VOL_BGM = 0x150000;
        const int TYPE_MENU_VOL_SE = 0x160000;
        const int TYPE_MENU_PIXELIZE = 0x170000;
        const int TYPE_MAIN_MENU = 0x190000;

        // DrawWindow の枠の添字 (上, 右, 下)
        const int WNDRET_BOX_TOP = 1;
        /// <summary>
        /// Indices into the int[] window rectangle that DrawScroll reads; index 0 is not read in
        /// this class.
        /// </summary>
        const int WNDRET_BOX_RIGHT = 2;
        const int WNDRET_BOX_BOTTOM = 3;

        public int dialogId_ = -1;

        /// <summary>
        /// サブフォームの種類
        /// </summary>
        public int type_;

        /// <summary>
        /// scrollValue_ is the first visible row of a scrolled list, kept by ScrollUpdate so the
        /// selected row stays in view.
        /// </summary>
        private int scrollMaximum_;
        private int scrollValue_;

        /// <summary>
        /// Starts true so a Draw before the first Update shows nothing; Update clears it on every
        /// call.
        /// </summary>
        public bool untilActiveHide_ = true;


        /// <summary>
        /// サブフォームの結果
        /// </summary>
        public int result_ = -1;

        /// <summary>
        /// 選択しているボタン
        /// (サブフォームが指定した数だけのボタンを表示する。その内の選択中のもの)
        /// </summary>
        public int select_;
        int[] selectPosition_;

        int x_;
        int y_;

        /// <summary>
        /// Incremented once per Update and wrapped below int.MaxValue; drives every-other-frame
        /// animation and is passed to DrawCommand.
        /// </summary>
        int loopCounter_;
        /// <summary>
        /// サブフォーム中のカウンタ
        /// </summary>
        int frame_;
        int frame2_;
        /// <summary>
        /// 画面上に何かを行うたびにインクリメント
        /// </summary>
        int _patCheckCounter = -1;

        string name_;

        TextLayout textLay_;

        /// <summary>
        /// メニューの項目。
        /// [i][0] は　int の文字列アドレス。
        /// [i][1] はそのメニュー項目にジャンプする。
        /// [i][2] はカテゴリー名の表示
        /// </summary>
        int[][] menus_;

        /// <summary>
        /// menus_が null ならば
        /// 選択肢をここに表示。これは String 表示される。
        /// </summary>
        string[] selectButtons_;

        /// <summary>
        /// 共通の引数
        /// </summary>
        public int value1_;
        /// <summary>
        /// 共通の引数
        /// </summary>
        public int value2_;
        public int value3_;

        /// <summary>
        /// Message drawn centered in the dialog box; set by InitDialog.
        /// </summary>
        string text_;
        string[] textAry_;
        int textIdx_;
        int pagesNum_;
        public int page_;

        public int humanCharaIndex_;

        SubForm dialog_;

        string talkArg_;
        int nextIndex_;

        // HalfMenu TYPE_FORMS の共通の引数
        public int[] list1_;
        public int[] list2_;
        public int[] list3_;
        public int[][] qlist1_;
        public Vector ary1_;
        public Vector ary2_;
        public bool[] selectList_;

        public int arg1_;
        public int arg2_;

        /// <summary>
        /// Frames during which _draw shows nothing and Update only redraws all forms and counts
        /// down. Example MakeWait(3): two Updates return early, the third reaches zero and falls
        /// through to the TYPE_WAIT branch, which decrements value1_ (0 unless set) to -1 and pops.
        /// </summary>
        public int wait_;
        int saveState_;
        int jingle_;

        /// <summary>
        /// Millisecond timestamp; while less than 500 ms have passed since it, Draw clears the
        /// touch components after drawing, and 0 turns the check off.
        /// </summary>
        public long touchInvalidTime_ = 0;

        /// <summary>
        /// Key state returned by the previous PollKey call and fed back into the next one.
        /// </summary>
        public int oldKey_;
        /// <summary>
        /// UpdateKey clears this flag itself, so setting it suppresses exactly one poll.
        /// </summary>
        public bool skipUpdateKey_;// 次のループだけUpdateKeyを呼ばなくする

        /// <summary>
        /// Leaves type_ at 0, which is TYPE_DIALOG; MakeDialog uses this and then fills the dialog
        /// fields.
        /// </summary>
        public SubForm()
            : base(FORM_ID)
        {
        }

        public SubForm(int type):base( FORM_ID )
        {
            type_ = type;
            select_ = 0;
        }
        /// <summary>
        /// x_ and y_ are stored here, but InitDialog resets both to 0.
        /// </summary>
        public SubForm(int type,int x,int y) : base( FORM_ID ) {
            type_ = type;
            x_ = x;
            y_ = y;
            select_ = 0;
        }

        /// <summary>
        /// One row per type_: Init takes column 0 and column 1 as indices into AppData.softLabels_
        /// for the first two soft labels; column 2 is not read here, and the TYPE_FORMS row is not
        /// used for labels because Init copies the game form's labels instead.
        /// </summary>
        static readonly int[][] configData_ = {
            //fifthMenu, outSide,       softLabel
            new int[]{ 0,           3,  13 },
            new int[]{ 0,           0,  13 },
            new int[]{ 0,           0,  13 },
            new int[]{ 0,           3,  0 },
        };
        public override string ToString()
        {
            return "SubForm:" + type_;
        }

        #region makers

        /// <summary>
        /// Sets up a dialog: an empty button string becomes a single default button, so the split
        /// array has at least one entry; Update uses its length as the modulus for left/right
        /// moves.
        /// </summary>
        public void InitDialog(string text, string buttons) {
            x_ = 0;
            y_ = 0;
            select_ = 0;

            text_ = text;
            if (StringEx.Length(buttons) == 0) {
                buttons = "了解";
            }

            // TABで結合されたボタンを分解して保存。
            selectButtons_ = StringUtil.Split(buttons, "\t");
        }

        /// <summary>
        /// InitDialog resets select_ to 0, so any default selection must be applied after this
        /// call, as the three-argument overload does.
        /// </summary>
        public static SubForm MakeDialog(string text, string buttons)
        {
            SubForm sub = new SubForm();
            sub.type_ = TYPE_DIALOG;
            sub.InitDialog(text,buttons);
            return sub;
        }
        public static SubForm MakeDialog( string text )
        {
            SubForm sub = MakeDialog(text, string.Empty);
            return sub;
        }
        /// <summary>
        /// defaultSelect is not compared with the button count; _draw highlights a button only when
        /// its index equals select_.
        /// </summary>
        public static SubForm MakeDialog(string text, string buttons, int defaultSelect)
        {
            SubForm sub = MakeDialog(text, buttons);
            sub.select_ = defaultSelect;
            return sub;
        }
        /// <summary>
        /// Switches type_ after building a yes/no dialog, so in Update choosing button 0 also opens
        /// a browser page picked by the Jp() language check.
        /// </summary>
        public static SubForm MakeNoMymenu( string text )
        {
            SubForm sub = MakeDialog(text, BUTTONSTR_HAI_IIE);
            sub.type_ = TYPE_NO_MYMENU;
            return sub;
        }

        /// <summary>
        /// The argument goes to wait_, not value1_; see wait_ for how the hidden frames and the pop
        /// are counted.
        /// </summary>
        public static SubForm MakeWait( int wait )
        {
            SubForm sub = new SubForm(TYPE_WAIT);
            sub.wait_ = wait;
            return sub;
        }

        #endregion

        /// <summary>
        /// Clears any pending jingle and the frame counter, then sets soft labels for the current
        /// type.
        /// </summary>
        public override bool Init()
        {
            base.Init();
            jingle_ = -1;

            frame_ = 0;

            // Row lookup by type_; a type_ outside the four rows of configData_ throws here.
            int menu = configData_[type_][0];
            int button = configData_[type_][1];

            // トライアル版
            if (Config.TRIAL_VERSION) {
                // Trial builds show soft label index 9 on the first label whenever GameForm is in
                // menu mode.
                if (IsMenu()) {
                    menu = 9;
                }
            }


            // TYPE_FORMS copies the game form's current soft labels so the keys keep their meaning
            // while this form is on top.
            if (type_ != TYPE_FORMS) {
                SetSoftLabel(main.AppData.softLabels_[menu], main.AppData.softLabels_[button], null, null);// フォームのType
            }
            else {
                // GameFormから引き継ぎ
                SetSoftLabel(GameForm.SoftLabel1, GameForm.SoftLabel2, null, null);
            }

            return true;
        }


        /// <summary>
        /// Centers a 240x240 layout in the game view, e.g. a 320x480 view gives origin (40, 120);
        /// the finally block restores the origin even when drawing throws, then clears touch
        /// components during the 500 ms window after touchInvalidTime_.
        /// </summary>
        public override void Draw( Graphics g ) {
            base.Draw(g);
            g.SetOrigin((view_.GetGameWidth() - 240)/2, (view_.GetGameHeight() - 240)/2);
            try {
                _draw(g);
            }
            catch (System.Exception e) {
                // err処理を可能にするため例外はそのまま通しておく. subformを背景にしてdialogを表示する場合があるが、
                // それがsubform自体が呼ばれている場合 無限ループに陥り Appがフリーズしたように見えるので
                // 必ず本家まで戻す. この処理は速度劣化等の副作用があるので、最低限にしたい

                throw e;
            }
            finally {
                g.SetOrigin(0, 0);
                if (touchInvalidTime_ != 0 && JSystem.CurrentTimeMillis() - touchInvalidTime_ < 500) {
                    surface.GameView.GetInstance().ClearTouchComponent();
                }
            }
        }


        /// <summary>
        /// Decides whether this form is visible and draws the dialog or delegates TYPE_FORMS
        /// drawing; every early return leaves the screen to other forms.
        /// </summary>
        void _draw(Graphics g) {
            if (untilActiveHide_)
            {
                return;
            }
            if( wait_ > 0 )
            {
                return;
            }
            // When no menu is open and this form is not on top, it draws only under another
            // SubForm of the same type, and only if every form between them is a SubForm in menu
            // mode.
            if (!IsMenu() && !apdat_.IsTopForm ( this ) ) {
                FormBase top = formMan_.GetTopForm();

                // 別画面描画中
                if (top.GetId() != FORM_ID) {
                    return;
                }

                // 上の画面がメニュー以外でtypeが違うなら表示しない
                SubForm subForm = (SubForm)top;
                if (!subForm.IsMenu() && subForm.type_ != type_) {
                    return;
                }

                // 上が2つメニュー状態なら表示しない
                for (int id = formMan_.GetFormsNum() - 2; id >= 0; id--) {
                    top = formMan_.GetForm(id);
                    if (top == this) break;
                    if (top.GetId()!= FORM_ID || !((SubForm)top).IsMenu()) {
                        return;
                    }
                }
            }
            // In menu mode only the active form draws.
            if( IsMenu() && !Active() ) {
                return;
            }

            Font font = g.GetFont(null);
            
            if ( type_ == TYPE_DIALOG || type_ == TYPE_NO_MYMENU)
            {
                // Window
                DrawWindow( g, 210, 110, 0, "メッセージ" );

                // 枠
                DrawBox(g, 26, 90, 26 + 187, 90 + 58);

                // text
                TextLayout.Draw(g, text_, 26, 105, 187, 32, Graphics.GetColorOfRGB(37, 35, 54),
                    6,
                    Graphics.HCENTER | Graphics.VCENTER
                );

                // ボタンの表示

                // ボタンの中で最大幅のもの
                float maxButtonWidth = 0;
                // Widest label, so every button highlight and touch box shares one width.
                for( int i = 0; i < selectButtons_.Length; i++ )
                {
                    float w = font.StringWidthF(selectButtons_[i]);
                    if( maxButtonWidth < w )maxButtonWidth = w;
                }
                // 前後に１pxづつ余白
                maxButtonWidth += 2;

                for (int i = 0; i < selectButtons_.Length; i++)
                {
                    // Buttons are 65 px apart and centered on x=120: with two buttons (1*65)/2 is
                    // 32, giving centers 88 and 153.
                    int sx = 120 - (selectButtons_.Length - 1) * 65 / 2 + i * 65;

                    // ボタンフレーム描画
                    if (i == select_)
                    {
                        // The highlight reaches 9 px left of the label edge and is 18 px wider, 4
                        // px more on each side than the touch box registered below.
                        g.SetColor(0x9F, 0xBD, 0xFF);
                        g.FillRect(
                            sx - maxButtonWidth / 2 - 5 - 4,
                            153,
                            maxButtonWidth + 10 + 8,
                            16);

                    }


                    // 文字描画
                    g.SetColor(Graphics.GetColorOfRGB(37, 35, 54));
                    g.DrawString(selectButtons_[i], sx,
                        155,
                        Graphics.HCENTER);


                    // With one button no per-button rectangle is registered; with several, each
                    // rectangle carries TYPE_iLIST_SELECT plus its index, which SetTouchValue
                    // writes into select_.
                    if (selectButtons_.Length == 1)
                    {
                        surface.GameView.AddTouch(2);
                    }
                    else
                    {
                        surface.GameView.AddTouch(g, 2,
                            (int)(sx - maxButtonWidth / 2 - 5),
                            154,
                            (int)(maxButtonWidth + 10),
                            14, TYPE_iLIST_SELECT | i);
                    }
                }

            }
            else if (type_ == TYPE_FORMS )
            {
                DrawForms(g);
            }
        }
        
        public override bool Finish()
        {
            base.Finish();
            return true;
        }

        public override bool Resume()
        {
            base.Resume();
            return true;
        }


        /// <summary>
        /// ユーザーによる入力をupdateする
        /// </summary>
        public override bool Update()
        {
            // Per-frame input and state step; returning true keeps the form running, while the Pop
            // paths remove it from the form manager.
            base.Update();

            FormManager mgr = FormManager.GetInstance();

            // Cleared here so the next Draw after the first Update shows the form.
            untilActiveHide_ = false;
            // While waiting, the whole stack is redrawn and this method returns before any input
            // is read; the frame that reaches zero continues normally.
            if( wait_ > 0 )
            {
                formMan_.DrawAllForms();
                wait_--;
                if( wait_ > 0 )
                {
                    return true;
                }
            }

            // パットが同時に２つの方向に押されることはない
            int count = 0;
            // Two or more directions held at once clear the key buffer before any of this frame's
            // key checks.
            if( canvas_.CheckKeyState(KEY_UP))count++;
            if( canvas_.CheckKeyState(KEY_DOWN))count++;
            if( canvas_.CheckKeyState(KEY_LEFT))count++;
            if( canvas_.CheckKeyState(KEY_RIGHT))count++;
            if( count > 1 )
            {
                canvas_.ClearKeyBuffer();
            }

            // Modulo keeps the counter non-negative: int.MaxValue - 1 plus 1 is int.MaxValue,
            // which wraps to 0.
            loopCounter_ = (loopCounter_ + 1) % int.MaxValue;

            // Plays a pending jingle once and clears it, so each queued jingle sounds a single
            // time.
            if( jingle_ != -1 )
            {
                apdat_.PlayJingle(jingle_);
            }
            jingle_ = -1;

            // KeyAnimeT, read by cursor bobbing such as DrawMenu's (KeyAnimeT / 9) % 2, advances
            // every Update in menu mode, for the listed ModeForm values, or when no form mode is
            // set; other positive ModeForm values advance it on even loopCounter_ only. It wraps
            // at 100000.
            if (GameForm.ModeMenu == 1) {
                GameForm.KeyAnimeT++;
                GameForm.KeyAnimeT %= 100000;
            }
                // View画面でSubFormを表示した場合、標準短でループするとSubFormが終了しないのでぱぱっと
            else if (GameForm.ModeForm == 14 ||
                GameForm.ModeForm == 25 ||
                GameForm.ModeForm == 27 ||
                GameForm.ModeForm == 43 ||
                (GameForm.ModeForm == 47 && GameForm.FormPageNow == 1) ||
                GameForm.ModeForm == 49) {
                GameForm.KeyAnimeT++;
                GameForm.KeyAnimeT %= 100000;
            }
            else if (GameForm.ModeForm > 0) {
                if (loopCounter_ % 2 == 0) {
                    GameForm.KeyAnimeT++;
                    GameForm.KeyAnimeT %= 100000;
                }
            }
            else
            {
                GameForm.KeyAnimeT++;
                GameForm.KeyAnimeT %= 100000;
            }

            // Left and right cycle the buttons, center (or the debug key) confirms, and soft label
            // 3 closes without a choice.
            if (type_ == TYPE_DIALOG || type_ == TYPE_NO_MYMENU )
            {
                if (canvas_.CheckKeyRepeat(KEY_RIGHT))//右移動
                {
                    // Wraps around: with two buttons, right from 1 gives 0 and left from 0 gives
                    // (0 - 1 + 2) % 2 = 1.
                    select_ = (select_ + 1) % selectButtons_.Length;
                }
                else if (canvas_.CheckKeyRepeat(KEY_LEFT))
                {
                    select_ = (select_ - 1 + selectButtons_.Length) % selectButtons_.Length;
                }
                else if (canvas_.CheckKeyPulse(KEY_CENTER) ||
                    Config.DEBUG_CMD && canvas_.CheckKeyState(KEY_GAME_C) ) { // DEBUG
                    // result_ is set before Pop, so whoever reads it after the form closes sees
                    // the chosen index; closing by soft label 3 leaves it at -1 unless set
                    // earlier.
                    result_ = select_;
                    mgr.Pop();

                    // Only the first button of the no-menu dialog opens a page, with the Japanese
                    // or English version chosen by Jp().
                    if (type_ == TYPE_NO_MYMENU && result_ == 0)
                    {
                        if (Jp())
                        {
                            Canvas.OpenBrowser("http://vendor.example/android/faq.html#licence");
                        }
                        else
                        {
                            Canvas.OpenBrowser("http://vendor.example/android/en/faq.html#licence");
                        }
                    }

                }
                else if (apdat_.IsPushSoftLabel(3) )
                {
                    mgr.Pop();
                }

            }
            else if (type_ == TYPE_WAIT)
            {
                // The wait type counts value1_ down once per Update and pops at zero or below.
                value1_--;
                if (value1_ <= 0)
                {
                    return Pop();
                }
            }
            else if (type_ == TYPE_FORMS )
            {
                // One key poll, then one game frame (or eight in debug builds while Enter is
                // held), a soft label refresh and a full redraw.
                UpdateKey();
                int multiLoop = 1;
                if (Config.DEBUG && canvas_.CheckKeyState(KEY_ENTER) ) {
                    multiLoop = 8;
                }
                for (int loop = 0; loop < multiLoop; loop++) {
                    MainProcess();
                }

                // ソフトラベルを変更あり
                apdat_.frmGame_.SoftKeyChange();
                formMan_.DrawAllForms();

                // This form closes once the game form has left both form mode and menu mode.
                if( GameForm.ModeForm == 0 && GameForm.ModeMenu == 0 ) {
                    return Pop();
                }
            }

            return true;
        }

        /// <summary>
        /// Up and down wrap around, e.g. with num 5 and select_ 0, up gives (0 - 1 + 5) % 5 = 4;
        /// the scroll window then follows the selection.
        /// </summary>
        void ScrollControl(int num, int showMax)
        {
            // An empty list returns here, before any modulo by num.
            if (num <= 0) return;

            if (canvas_.CheckKeyRepeat(KEY_UP))
            {
                select_ = (select_ - 1 + num) % num;
            }
            else if (canvas_.CheckKeyRepeat(KEY_DOWN))
            {
                select_ = (select_ + 1) % num;
            }

            ScrollUpdate(num, showMax);
        }
        /// <summary>
        /// select_で更新
        /// </summary>
        public void ScrollUpdate(int num, int showMax)
        {
            ScrollUpdate(num, showMax, select_);
        }
        /// <summary>
        /// viewがスクロール時の対象から視界に入る様に表示位置取得
        /// </summary>
        public void ScrollUpdate(int num, int showMax, int value)
        {
            // Moves the window just enough to show value, then pulls it back so it never runs past
            // the end. Example: num 10, showMax 4, scrollValue_ 0, value 6 gives 3 (rows 3..6);
            // value 2 then gives 2. With num 5, showMax 4 and scrollValue_ 3, the loop lowers it
            // to 1; it stops at 0 when num is below showMax.
            if (num <= 0) return;

            if (value >= scrollValue_ + showMax)
            {
                scrollValue_ = value - (showMax - 1);
            }
            if (value < scrollValue_)
            {
                scrollValue_ = value;
            }
            while (scrollValue_ > 0 && num < scrollValue_ + showMax)
            {
                scrollValue_--;
            }
        }

        /// <summary>
        /// 吹き出しの外にあるスクロールエリアの描画
        /// selectValueTypeはサブクラスが身勝手に解釈して良い用
        /// </summary>
        /// <param name="num">項目数</param>
        /// <param name="showMax">表示数</param>
        /// <param name="selectValueType">値を反映させる変数の種類</param>
        void DrawScroll(Graphics g, int[] wnd, int num, int showMax, int expand, int selectValueType)
        {
            // Registers a 3 px wide touch strip just right of the window box, as tall as the box
            // interior plus expand; the option carries num, showMax and selectValueType for the
            // touch handler.
            surface.GameView.AddTouch(g, 12,
                wnd[WNDRET_BOX_RIGHT] + 2,
                wnd[WNDRET_BOX_TOP] + 1,
                3, wnd[WNDRET_BOX_BOTTOM] - wnd[WNDRET_BOX_TOP] - 2 + expand,
                TYPE_SCROLL_BAR, TouchOption.Create(new int[] { num, showMax, selectValueType } ) );
        }


        /// <summary>
        /// Reads only static GameForm state, so every SubForm gives the same answer at a given
        /// moment.
        /// </summary>
        public bool IsMenu()
        {
            return GameForm.ModeMenu != 0;
        }

        /// <summary>
        /// Overloads default anchor to 0 and margin to 1; all end in AppData.DrawCommand with this
        /// form and loopCounter_ for animation.
        /// </summary>
        public int[] DrawCommand(Graphics g, string str, int x, int y, bool active, bool cursor) {
            return DrawCommand(g, str, x, y, 0, active, 1, cursor);
        }
        public int[] DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, bool cursor) {
            return DrawCommand(g, str, x, y, anchor, active, 1, cursor);
        }
        public int[] DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor) {
            return apdat_.DrawCommand(g, str, x, y, anchor, active, margin, cursor, this, loopCounter_);
            
        }


        /// <summary>
        /// Defaults: 40 ticks, filled from the left.
        /// </summary>
        void DrawMeter(Graphics g, int x, int y, int value, int max) {
            DrawMeter(g, x, y, value, max, 40);
        }
        void DrawMeter(Graphics g, int x, int y, int value, int max, int scaleNum) {
            DrawMeter(g, x, y, value, max, scaleNum, false);
        }
        void DrawMeter(Graphics g, int x, int y, int value, int max, int scaleNum, bool rev) {
            // Draws scaleNum ticks 1 px wide at 2 px spacing, each worth max / scaleNum, so max
            // must be at least scaleNum because that quotient is a divisor. Example: max 200, 40
            // ticks gives 5 per tick; value 12 fills two ticks fully (heights 9 and 5, clamped to
            // 4), the third 1 px (2*4/5), and the fourth gets a negative height and is skipped.
            value = main.AppData.Clamp(value, 0, max);
            // These offsets are added back in the FillRect calls, so the outer frame starts at the
            // passed x and y.
            x -= 28;
            y -= 2;
            g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
            g.FillRect(x + 28, y + 2, scaleNum * 2 + 3, 8);
            g.SetColor(Graphics.GetColorOfRGB(64, 64, 64));
            g.FillRect(x + 29, y + 3, scaleNum * 2 + 1, 6);
            int dspValue = max / scaleNum;
            int startValue = value;
            int offset = x + 30;
            // Reversed meters start at the rightmost tick and fill leftward.
            if (rev) {
                offset += (scaleNum - 1) * 2;
            }
            for (int i = 0; i < scaleNum; i++) {
                g.SetColor(Graphics.GetColorOfRGB(32, 32, 32));
                g.FillRect(offset, y + 4, 1, 4);
                int height = main.AppData.ClampMax(startValue * 4 / dspValue, 4);
                if (height > 0) {
                    g.SetColor(Graphics.GetColorOfRGB(64, 255, 128));
                    g.FillRect(offset, y + 4 + 4 - height, 1, height);
                }
                startValue -= dspValue;
                if (rev) {
                    offset -= 2;
                }
                else {
                    offset += 2;
                }
            }
        }

        /**
     * タッチデータのうちタイプごとにif分岐してはならないという決りため subFormで取得してください
     */
        public override int GetTouchValue(int type, int index) {
            // Only the category bits choose the field, e.g. 0x20003 returns select_ regardless of
            // the low index; TYPE_INPUT_STATUS uses index 0 for StatusX and any other index for
            // StatusY, and unknown categories fall to the base class.
            type = (int)(type & TYPE_MASK);
            switch (type) {
                case TYPE_MAIN_MENU:
                    return GameForm.MenuSubY;
                case TYPE_iLIST_SELECT:// 汎用リストビューの選択肢
                    return select_;
                case TYPE_YES_NO:
                    return GameForm.YesNoX;
                case TYPE_STATUS_Y:
                    return GameForm.StatusY;
                case TYPE_STATUS_X:
                    return GameForm.StatusX;
                case TYPE_INPUT_STATUS:
                    return index == 0 ? GameForm.StatusX : GameForm.StatusY;
                case TYPE_ON_FORM:
                    return GameForm.FormY;
                case TYPE_EVENT_YESNO:
                    return GameForm.EventYesNo;
                case TYPE_TAP_MODE_FOR:
                    return GameForm.ModeForm;
                case TYPE_MENU_SUB_Y:
                    return GameForm.MenuSubY;
                case TYPE_SCROLL_MODE:
                    return apdat_.frmGame_.bottomBarScrollMode_ ? 1 : 0;
                case TYPE_GAME_SPEED:
                    return GameForm.GameSpeed;
                case TYPE_MENU_VOL_BGM:
                    return GameForm.SoundVolume[0];
                case TYPE_MENU_VOL_SE:
                    return GameForm.SoundVolume[1];
                case TYPE_MENU_PIXELIZE:
                    return apdat_.sysSave_.ints[14];
            }
            return base.GetTouchValue(type, index);
        }

        /**
         * タッチデータのうちタイプごとにif分岐してはならないという決りため subFormで取得してください
         */
        public override void SetTouchValue(int type, int value) {
            // Mirror of GetTouchValue; setting TYPE_MAIN_MENU also zeroes MenuSubTime, so
            // DrawMenu's grow animation restarts from size 0.
            type = (int)(type & TYPE_MASK);
            switch (type) {
                case TYPE_MAIN_MENU:
                    GameForm.MenuSubY = value;
                    GameForm.MenuSubTime = 0;
                    break;
                case TYPE_iLIST_SELECT:// 汎用リストビューの選択肢
                    select_ = value;
                    break;
                case TYPE_YES_NO:
                    GameForm.YesNoX = value;
                    break;
                case TYPE_STATUS_Y:
                    GameForm.StatusY = value;
                    break;
                case TYPE_STATUS_X:
                    GameForm.StatusX = value;
                    break;
                case TYPE_INPUT_STATUS:
                    // Packed value: high byte is X, low byte is Y, e.g. 0x0302 gives StatusX 3 and
                    // StatusY 2.
                    GameForm.StatusX = (value & 0xFF00) >> 8;
                    GameForm.StatusY = (value & 0xFF);
                    break;
                case TYPE_ON_FORM:
                    GameForm.FormY = value;
                    break;
                case TYPE_EVENT_YESNO:
                    GameForm.EventYesNo = value;
                    break;
                case TYPE_TAP_MODE_FOR:
                    GameForm.ModeForm = value;
                    break;
                case TYPE_MENU_SUB_Y:
                    GameForm.MenuSubY = value;
                    break;
                case TYPE_SCROLL_MODE:
                    apdat_.frmGame_.bottomBarScrollMode_ = value == 1;
                    break;
                case TYPE_GAME_SPEED:
                    GameForm.GameSpeed = value;
                    break;
                case TYPE_MENU_VOL_BGM:
                    // Audio is touched only when the level changes; the player volume is level
                    // times 51 (level 5 gives 255) and level 0 mutes the channel.
                    if (GameForm.SoundVolume[0] != value) {
                        GameForm.SoundVolume[0] = value;
                        bririlin.unity.ui.SoundPlayer.GetInstance().SetVolume(0, GameForm.SoundVolume[0] * 51);
                        bririlin.unity.ui.SoundPlayer.GetInstance().SetMute(0, GameForm.SoundVolume[0] == 0);
                        bririlin.unity.ui.SoundPlayer.GetInstance().ReflectVolumeAndMute();
                    }
                    break;
                case TYPE_MENU_VOL_SE:
                    if (GameForm.SoundVolume[1] != value) {
                        GameForm.SoundVolume[1] = value;
                        bririlin.unity.ui.SoundPlayer.GetInstance().SetVolume(1, GameForm.SoundVolume[1] * 51);
                        bririlin.unity.ui.SoundPlayer.GetInstance().SetMute(1, GameForm.SoundVolume[1] == 0);
                        bririlin.unity.ui.SoundPlayer.GetInstance().ReflectVolumeAndMute();
                        apdat_.frmGame_.SoundPlay(1, 3);
                    }
                    break;
                case TYPE_MENU_PIXELIZE:
                    // System save slot 14 holds this setting; value 1 turns on linear filtering,
                    // and the save is written at once.
                    apdat_.sysSave_.ints[14] = value;
                    canvas_.SetLinearFilterEnable(apdat_.sysSave_.ints[14] == 1);
                    apdat_.frmGame_.SaveSystemData();
                    break;
                default:
                    base.SetTouchValue(type, value);
                    break;

            }
        }

        /// <summary>
        /// サブフォームへのタッチイベント
        /// </summary>
        public override bool OnTouchEvent(TouchEvent e) {
            // Returns true for every event without reading it.
            return true;
        }


        /// <summary>
        /// Edges are excluded: with rcx 0 and rcw 10, x = 0 and x = 10 miss while 1..9 hit.
        /// </summary>
        public bool CheckHitPointRect(int x, int y, int rcx, int rcy, int rcw, int rch) {
            return rcx < x && x < rcx + rcw
                        && rcy < y && y < rcy + rch;
        }

        /// <summary>
        /// For the listed ModeForm values, if the last touch lies on one of the five main-menu rows
        /// (sized by MenuTime[0] / 3) and Left repeats, nothing is drawn this frame. MenuSubTime
        /// then grows by one per call up to 3, and the frame and row sizes scale by MenuSubTime / 3
        /// to animate the menu opening.
        /// </summary>
        public void DrawMenu(Graphics g, string[] T_Menu, int tx, int ty, int TStatusY, int width)
        {
            int CursorX = 5;
            int CursorY = 25;
            if (GameForm.ModeForm == 5 || GameForm.ModeForm == 18 || GameForm.ModeForm == 6 || GameForm.ModeForm == 8 || GameForm.ModeForm == 29)
            {
                for (int i = 0; i < 5; i++)
                {
                    bool onMainMenu = CheckHitPointRect(view_.lastTouchX, view_.lastTouchY, CursorX + 1, CursorY + 1 + 25 * i, 76 * GameForm.MenuTime[0] / 3, 26 * GameForm.MenuTime[0] / 3);
                    if (onMainMenu)
                    {
                        if (canvas_.CheckKeyRepeat(KEY_LEFT))//←効かなくする
                        {
                            return;
                        }
                        break;
                    }
                }
            }

            GameForm.MenuSubTime++;
            if (GameForm.MenuSubTime > 3) GameForm.MenuSubTime = 3;


            // Each row is 25 px plus 3 px of border, e.g. four rows give 103.
            int menuHeight = 3 + T_Menu.Length * 25;
            
            g.ClearClip();
            g.SetColor(72, 76, 79);
            g.DrawRect(tx, ty, width * GameForm.MenuTime[0] / 3 - 1, menuHeight * GameForm.MenuSubTime / 3 - 1);
            g.SetColor(135, 147, 156);
            g.DrawRect(tx + 1, ty + 1, (width - 2) * GameForm.MenuTime[0] / 3 - 1, (menuHeight - 2) * GameForm.MenuSubTime / 3 - 1);
            
            for (int row = 0; row < T_Menu.Length; row++)
            {
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, tx + 1, ty + 1 + row * 25, (width - 2) * GameForm.MenuSubTime / 3, 26 * GameForm.MenuSubTime / 3, 58, 10, 73 * GameForm.MenuSubTime / 3, 20 * GameForm.MenuSubTime / 3);
                g.ClearClip();
                // Each row's touch code is TYPE_STATUS_Y | row, so tapping a row writes that row
                // into GameForm.StatusY through SetTouchValue.
                surface.GameView.AddTouch(g, 9,
                    tx + 1, ty + 1 + row * 25,
                    (width - 2) * GameForm.MenuSubTime / 3,
                    26 * GameForm.MenuSubTime / 3,
                    TYPE_STATUS_Y | row, TouchOption.Create(8));
            }


            g.SetColor(159, 189, 255);
            // Highlight for the selected row TStatusY, drawn at full size regardless of the
            // opening animation.
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, tx + 1, ty + 1 + 25 * TStatusY, width - 2, 26, 58, 30, 73, 20);
            g.SetColor(23, 40, 91);
            for (int row = 0; row < T_Menu.Length; row++)
            {
                if (Language.Japanese())
                {
                    apdat_.frmGame_.DrawString(g, T_Menu[row], tx + 10, ty + 20 - 19 + 3 + 25 * row + 12 + 4);
                }
                else
                {
                    // Outside Japanese, three specific text entries, matched by string content,
                    // are drawn with DrawStringS.
                    if (T_Menu[row] == GameForm.TextFile[1774]
                    || T_Menu[row] == GameForm.TextFile[1566]
                        || T_Menu[row] == GameForm.TextFile[1567])
                    {
                        apdat_.frmGame_.DrawStringS(g, T_Menu[row], tx + 39 - 2, ty + 20 - 19 + 3 + 25 * row + 12 + 4, -1);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, T_Menu[row], tx + 39 - 2, ty + 20 - 19 + 3 + 25 * row + 12 + 4, -1);
                    }
                }
            }

            // Cursor image at the right of the selected row, shifted 1 px back and forth as
            // KeyAnimeT / 9 alternates parity.
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, tx - 52 + 120 + (GameForm.KeyAnimeT / 9) % 2 + (width - 75), ty + 1 + TStatusY * 25 + 4, 66, 0, 16, 10);

        }

        /**
         * ネットランキング (画面 100) の NetPage 1..3。0 (記録) と同じ窓と枠で描く
         * 1: 4つのランキング (TextFile[1787..1790]) から StatusY で選ぶ
         * 2: NetMode のランキングの NetPageNow ページ (NetListName/NetListKazu の6行) と自分の順位 NetRank
         * 3: 取得の失敗
         */
        void DrawNetRank(Graphics g) {
            if (GameForm.NetPage == 1) {
                DrawWindow(g, 180, 140, 0, GameForm.TextFile[1786]);
                apdat_.frmGame_.DrawHuman(g, 45, 72, 32, 20, 4);
                apdat_.frmGame_.DrawHuman(g, 179, 69, 33, 24, 8);
                DrawBox(g, 39, 93, 201, 182);
                g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                apdat_.frmGame_.FillRect(g, 50, 98 + 21 * GameForm.StatusY, 140, 16);
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 174 + GameForm.KeyAnimeT / 3 % 2, 101 + 21 * GameForm.StatusY, 66, 0, 16, 10);
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                for (int i = 0; i < 4; i++) {
                    apdat_.frmGame_.DrawString(g, GameForm.TextFile[1787 + i], 112, 111 + 21 * i, -1);
                }
            } else if (GameForm.NetPage == 2) {
                DrawWindow(g, 180, 140, 0, GameForm.TextFile[1787 + GameForm.NetMode] + " " + (GameForm.NetPageNow + 1));
                DrawBox(g, 39, 72, 201, 170);
                // Six rows per page; the rank shown is NetPageNow * 6 + i + 1, e.g. page 2 row 0
                // is 13, and an empty name ends the list early.
                for (int i = 0; i < 6; i++) {
                    int y = 88 + 15 * i;
                    string no = JString.ValueOf(GameForm.NetPageNow * 6 + i + 1);
                    if (GameForm.NetListName[i].Length == 0) break;
                    // Rows are matched to the player's rank by comparing the rank text with
                    // NetRank as strings.
                    if (no == GameForm.NetRank) {
                        // 自分の会社の行
                        g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                        apdat_.frmGame_.FillRect(g, 43, y - 12, 154, 14);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    apdat_.frmGame_.DrawString(g, no, 60, y, 1);
                    g.SetColor(Graphics.GetColorOfRGB(0, 0, 60));
                    apdat_.frmGame_.DrawString(g, GameForm.NetListName[i], 66, y);
                    g.SetColor(Graphics.GetColorOfRGB(200, 100, 60));
                    apdat_.frmGame_.DrawString(g, GameForm.NetListKazu[i], 196, y, 1);
                }
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                // With a known rank, NetRank is inserted into a template text; an empty NetRank
                // shows the other message.
                apdat_.frmGame_.DrawString(g, GameForm.NetRank.Length > 0 ? StringUtil.Replace(GameForm.TextFile[1791], GameForm.NetRank) : GameForm.TextFile[1792], 120, 184, -1);
            } else if (GameForm.NetPage == 3) {
                DrawWindow(g, 180, 140, 0, GameForm.TextFile[1786]);
                DrawBox(g, 39, 93, 201, 182);
                g.SetColor(Graphics.GetColorOfRGB(0, 0, 60));
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[1793], 120, 138, -1);
            }
        }
        
        public void DrawFan(Graphics g) {

            DrawBox(g, 18, 85, 18 + 202, 85 + 110);

            // The two figures are clipped to a 17 px band at y=88, then the clip goes back to the
            // full 240x240 area.
            g.SetClip(0, 88, 240, 17);
            apdat_.frmGame_.DrawHuman(g, 82, 88, 23, 8, 4);
            apdat_.frmGame_.DrawHuman(g, 148, 88, 10, 2, 4);
            g.SetClip(0, 0, 240, 240);

            g.SetColor(60, 100, 200);
            apdat_.frmGame_.DrawString(g, GameForm.TextFile[40], 109, 103);
            apdat_.frmGame_.DrawString(g, GameForm.TextFile[41], 175, 103);

            g.SetColor(60, 100, 200);
            // Japanese labels start at x=32; other languages draw an extra "Age" heading and pass
            // anchor 1 at x=64.
            if (Language.Japanese())
            {
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[45], 32, 119);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[46], 32, 136);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[47], 32, 153);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[48], 32, 170);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[49], 32, 187);
            }
            else
            {
                apdat_.frmGame_.DrawString(g, "Age", 64, 103, 1);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[45], 64, 119, 1);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[46], 64, 136, 1);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[47], 64, 153, 1);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[48], 64, 170, 1);
                apdat_.frmGame_.DrawString(g, GameForm.TextFile[49], 64, 187, 1);

            }
        }

        /**
         * 外枠を書く外枠を書く
         * @param g
         * @param BoxX1
         * @param BoxY1
         * @param BoxX2
         * @param BoxY2
         */
        public void DrawBox(Graphics g, int BoxX1, int BoxY1, int BoxX2, int BoxY2) {
            // White fill, a light outline inset by 1 px, the four corners repainted, then 4x4
            // corner pieces from imgMain laid over them.
            g.SetColor(255, 255, 255);
            g.FillRect(BoxX1, BoxY1, BoxX2 - BoxX1, BoxY2 - BoxY1);
            g.SetColor(202, 212, 244);
            g.DrawRect(BoxX1 + 1, BoxY1 + 1, BoxX2 - BoxX1 - 3, BoxY2 - BoxY1 - 3);
            g.SetColor(240, 242, 250);
            g.FillRect(BoxX1, BoxY1, 4, 4);
            g.FillRect(BoxX2 - 4, BoxY1, 4, 4);
            g.FillRect(BoxX2 - 4, BoxY2 - 4, 4, 4);
            g.FillRect(BoxX1, BoxY2 - 4, 4, 4);
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, BoxX1, BoxY1, 8, 0, 4, 4);
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, BoxX2 - 4, BoxY1, 12, 0, 4, 4);
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, BoxX2 - 4, BoxY2 - 4, 12, 4, 4, 4);
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, BoxX1, BoxY2 - 4, 8, 4, 4, 4);
        }

        /**
         * ゲーム内ウィンドウ
         * @param g
         * @param GWidth
         * @param GHeight
         * @param GTop
         * @param T_S
         */
        public void DrawWindow(Graphics g, int GWidth, int GHeight, int GTop, string T_S) {
            // Window centered in 240x240 and shifted down by GTop: GWidth 210, GHeight 110, GTop 0
            // gives an inner area at (15, 65); a 16 px title image sits at the top, a 1 px
            // separator below it, and the title text is centered by font width.
            int screenW = 240;
            int screenH = 240;
            g.SetColor(70, 84, 79);
            g.FillRect(screenW / 2 - GWidth / 2 - 2, screenH / 2 - GHeight / 2 - 2 + GTop, GWidth + 5, GHeight + 5 - 1);
            g.SetColor(160, 177, 240);
            g.FillRect(screenW / 2 - GWidth / 2 - 1, screenH / 2 - GHeight / 2 - 1 + GTop, GWidth + 2, GHeight + 2 - 1);
            g.SetColor(240, 242, 250);
            g.FillRect(screenW / 2 - GWidth / 2, screenH / 2 - GHeight / 2 + GTop, GWidth, GHeight - 1);
            g.SetColor(146, 173, 213);
            g.FillRect(screenW / 2 - GWidth / 2, screenH / 2 - GHeight / 2 + GTop + 16, GWidth + 1, 1);

            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, screenW / 2 - GWidth / 2, screenH / 2 - GHeight / 2 + GTop, 0, 52, GWidth - 2, 16);
	        
            // タイトル文字列、ウィンドウ幅-2で描いておいて、更に右側は120横幅で描く。
            if (GWidth - 1 >= 120) {
                // A second title strip drawn from 120 px in covers windows wider than the first
                // strip reaches.
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, screenW / 2 - GWidth / 2 + 120, screenH / 2 - GHeight / 2 + GTop, 0, 52, GWidth - 120, 16);
            }

            //文字
            g.SetColor(0, 0, 100);
            apdat_.frmGame_.DrawString(g, T_S, screenW / 2 - GameForm.font.StringWidth(T_S) / 2, screenH / 2 - GHeight / 2 + GTop + 15 - 1);
            g.SetColor(0, 0, 0);
        }

        /**
         * キー入力 (TYPE_FORMS): GameForm.ProcessEvent で KeyFlag にして SubKeyEvent へ
         */
        void UpdateKey() {
            // A skipped poll also resets oldKey_ to 0, so the next poll starts with no previous
            // key state.
            if (skipUpdateKey_) {
                skipUpdateKey_ = false;
                oldKey_ = 0;
                return;
            }
            // PollKey gets the previous state and SubKeyEvent as callback; its result is kept for
            // the next frame's comparison.
            oldKey_ = apdat_.frmGame_.PollKey(oldKey_, SubKeyEvent);
        }

        /**
         * 1フレーム分のゲームの進行
         */
        void MainProcess() {
            // One game frame, run by the game form; Update may call this several times per frame
            // in debug builds.
            apdat_.frmGame_.MainProcess();
        }

        /**
         * イベントの絵 (EventGChange(4, graphic) で読んだ imgEvent の 198x86) と、右下で動く人物 (35x47 の2コマ、
         * imgEvent の x=198 の列。EventHyouzyou が 1 なら下の2コマの表情、喜び (graphic 0) は跳ねる)
         */
        void DrawEvent(Graphics g, int x, int y, int graphic) {
            // EventGraphAnime[0] rises by one per call, so the figure changes frame every 8 calls;
            // with graphic 0 the second frame is raised 3 px. The source row is 47 * (frame + 2 *
            // EventHyouzyou), e.g. expression 1 and frame 1 read y=141, and the figure sits at (x
            // + 159, y + 39).
            apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x, y, 0, 0, 198, 86);
            GameForm.EventGraphAnime[0]++;
            int frame = GameForm.EventGraphAnime[0] / 8 % 2;
            int jump = (graphic == 0 && frame == 1) ? -3 : 0;
            apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x + 198 - 35 - 4, y + 86 - 47 + jump, 198, 47 * (frame + 2 * GameForm.EventHyouzyou), 35, 47);
        }
    }
}
