/*
 * Unity entry-point component that forwards the engine lifecycle callbacks to the static
 * MainController. Each call is wrapped in try/catch, so an exception is logged with its stack
 * trace instead of escaping the callback. Awake registers GameWorld.main, sets a 60 fps target,
 * and wires click handlers that toggle fog, switch quality level or change resolution. Start keeps
 * the object alive across scene loads and adds the input component and an optional test component.
 * Pause handling treats a resume after at least a day away as a new session.
 */
using UnityEngine;
using System;
using LitJson;

public class Main : MonoBehaviour
{
    public float bgmVolume = 1;
	public float seVolume = 1;

    private bool isStarted = false;
    private DateTime pauseTime;
    private int defaultScreenWidth;
    private int defaultScreenHeight;

    public GameObject H;
    public GameObject N;
    public GameObject L;
public GameObject Auto;
public GameObject Back;

	void Awake(){
		GameWorld.main = this;
		Singleton<SettingManager>.Instance.SetTargetFrameRate(60);

        defaultScreenWidth = Screen.width;
        defaultScreenHeight = Screen.height;

         // Each click flips RenderSettings.fog and shows its new value in a MessageBox.
         UIEventListener.Get(this.H).onClick += delegate(GameObject go)
        {
            RenderSettings.fog = !RenderSettings.fog;
           var msg = new MessageBox();
            msg.Show("RenderSettings.fog:"+RenderSettings.fog);
        };

        UIEventListener.Get(this.N).onClick += delegate(GameObject go)
        {
		QualitySettings.SetQualityLevel(1);
        };

		 UIEventListener.Get(this.L).onClick += delegate(GameObject go)
        {
			 QualitySettings.SetQualityLevel(0);
        };

UIEventListener.Get(this.Auto).onClick += delegate(GameObject go)
        {
			// This handler passes a 1136 by 640 size to PerformanceManager.AutoSetResolution,
			// while the Back handler restores a scale of 1.
			PerformanceManager.AutoSetResolution(1136, 640);
        };

UIEventListener.Get(this.Back).onClick += delegate(GameObject go)
        {
            PerformanceManager.ScaleResolution(1f);
        };

        // Set here so that a resume arriving before any pause still has a starting point to
        // measure from.
        pauseTime = System.DateTime.Now;
	}

    void Start()
    {
        UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
        this.gameObject.AddComponent<GamepadInput>();
        try
        {
            if (!MainController.Start())
            {
                Debug.LogError("Main Start failed.");
            }
        }
        catch (Exception exc)
        {
            Debug.LogError("app start exception: " + exc.Message + " " + exc.StackTrace);
        }

        if (SettingManager.IsTestCity)
        {
            this.gameObject.AddComponent<TestScene>();
        }

        // Set last, even when MainController.Start failed or threw. OnApplicationPause reads it
        // before saving start-count data.
        isStarted = true;
    }

    void FixedUpdate()
    {
        try
        {
            MainController.FixedUpdate();
        }
        catch (Exception exc)
        {
            Debug.LogError("app FixedUpdate exception: " + exc.Message + " " + exc.StackTrace);
        }
    }

    void Update()
    {
        try
        {
            MainController.Update();
        }
        catch (Exception exc)
        {
            Debug.LogError("app start exception: " + exc.Message + " " + exc.StackTrace);
        }
    }

    void LateUpdate()
    {
        try {
            MainController.LateUpdate();
        }
        catch (Exception exc)
        {
            Debug.LogError("app LateUpdate exception: " + exc.Message + " " + exc.StackTrace);
        }
    }

    void OnDestroy()
    {
        try {
            MainController.OnDestroy();
        }
        catch (Exception exc)
        {
            Debug.LogError("app OnDestroy exception: " + exc.Message + " " + exc.StackTrace);
        }
    }

    void OnLevelWasLoaded(int level)
    {
        try {
            MainController.OnLevelWasLoaded(level);
        }
        catch (Exception exc)
        {
            Debug.LogError("app OnLevelWasLoaded exception: " + exc.Message + exc.StackTrace);
        }
    }

    void OnApplicationFocus(bool focus)
    {
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus) {
            pauseTime = DateTime.Now;
        }
        else {
            // Example: paused at 10:00 and resumed at 11:00 the next day gives 25 hours, which
            // reaches the one-day span. A resume after 23 hours changes nothing.
            TimeSpan ts = DateTime.Now - pauseTime;
            TimeSpan span = new TimeSpan(1, 0, 0, 0);
            if (ts >= span) {
                pauseTime = System.DateTime.Now;
                if (isStarted) {
                    Singleton<DataManager>.Instance.SaveAndIncreaseStartCountData();
                    DeviceInfoCatch.PostDeviceInfoToServer();
                }
                // Runs after any day-long gap, whether or not Start has completed.
                Singleton<UIManager>.Instance.DisplayNotice(false);
            }
        }
    }

    void OnApplicationQuit()
    {
        try {
            MainController.OnApplicationQuit();
        }
        catch (Exception exc)
        {
            Debug.LogError("app OnApplicationQuit exception: " + exc.Message + " " + exc.StackTrace);
        }
    }
}
