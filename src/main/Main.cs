using System;

using bririlin.common.cfg;
using bririlin.unity.surface;
using bririlin.unity.ui;

using form;
using surface;

namespace main
{
	/**
	 * アプリ (シーンに置くコンポーネント)。毎フレームの処理は IApplication が行う
	 */
	public class Main : IApplication
	{
		protected override void Awake()
		{
			base.Awake();

			// MyConfig は同名の値で隠しているだけなので Config に写す
			Config.DEBUG = MyConfig.DEBUG;
			Config.PRINT = MyConfig.PRINT;
			Config.COUNT_ENABLE = MyConfig.COUNT_ENABLE;
			Config.LOCALIZE_FONT_SCALE = MyConfig.LOCALIZE_FONT_SCALE;
			Config.UNITY_EDITOR = MyConfig.UNITY_EDITOR;
			Config.TRIAL_VERSION = MyConfig.TRIAL_VERSION;
			Config.DEBUG_CMD = MyConfig.DEBUG_CMD;
			Config.SHOW_DEBUG = MyConfig.SHOW_DEBUG;
			Config.REGIST_ENABLE = MyConfig.REGIST_ENABLE;

			Canvas canvas = new Canvas();
			SurfaceManagerBase surfaceManager = new SurfaceManagerBase();
			surfaceManager.AddSurface(new GameView());
			surfaceManager.AddSurface(new GamePad());
			canvas.SetSurfaceManager(surfaceManager);
			surfaceManager.AdjustSurfaceLayout();

			new SoundPlayer();
			new FormManager();
		}

		protected void Start()
		{
			new AppData();
			FormManager.GetInstance().Push(new BootForm());
		}
	}
}
