// Stand-in for the Unity engine: Time, Screen, Application, PlayerPrefs, SystemInfo, QualitySettings, RenderSettings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace UnityEngine
{
    public static class Time
    {
        internal const float Step = 1f / 60f;
        public static float time { get; private set; }
        /// <summary>
        /// Always one sixtieth of a second; Unity measures the real time the last frame took.
        /// </summary>
        public static float deltaTime { get { return Step; } }
        /// <summary>
        /// The same simulated clock as time, one step per frame; Unity's counts real seconds since
        /// the player started, paused or not.
        /// </summary>
        public static float realtimeSinceStartup { get { return time; } }
        public static int frameCount { get; private set; }

        internal static void Advance() { frameCount++; time += Step; }
        internal static void Reset() { time = 0f; frameCount = 0; }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1136;
        public static int height { get; private set; } = 640;
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
    }

    public enum RuntimePlatform { WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public enum SystemLanguage
    {
        Chinese = 6, English = 10, French = 14, German = 15, Indonesian = 20, Italian = 21, Korean = 23, Polish = 27,
        Portuguese = 28, Russian = 30, Spanish = 34, Turkish = 37, Vietnamese = 39, Unknown = 42
    }

    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        internal static LogCallback s_LogCallback;
        public static void RegisterLogCallback(LogCallback handler) { s_LogCallback = handler; }
        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            s_LogCallback?.Invoke(condition, stackTrace, type);
        }

        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(EngineHost.PersistentDataPath); return EngineHost.PersistentDataPath; }
        }
        /// <summary>
        /// Fixed at LinuxPlayer whatever the machine runs; Unity reports the platform the player
        /// runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// Unity reads this from the device and has no setter; here it starts as English and any
        /// code may change it.
        /// </summary>
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static void Quit() { EngineHost.QuitRequested = true; }
        /// <summary>
        /// Does nothing here; Unity hands the address to the system's browser.
        /// </summary>
        public static void OpenURL(string url) { }
    }

    // Kept in the file PlayerPrefs.xml of Application.persistentDataPath (the player's data folder): read at their first use,
    // written by Save and when the player quits, as Unity writes its preferences.
    public static class PlayerPrefs
    {
        const string FILE = "PlayerPrefs.xml";
        static Dictionary<string, object> s_Values;

        static Dictionary<string, object> Values
        {
            get
            {
                if (s_Values != null) return s_Values;
                s_Values = new Dictionary<string, object>();
                string path = Path.Combine(Application.persistentDataPath, FILE);
                if (File.Exists(path))
                    foreach (XElement pref in XElement.Load(path).Elements("pref"))
                        s_Values[(string)pref.Attribute("name")] = (string)pref.Attribute("type") == "int" ? (object)(int)pref : pref.Value;
                return s_Values;
            }
        }

        public static void SetInt(string key, int value) { Values[key] = value; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
        public static void SetString(string key, string value) { Values[key] = value; }
        public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
        public static void DeleteAll() { Values.Clear(); }
        public static void Save()
        {
            if (s_Values == null) return;
            new XElement("prefs", s_Values.Select(p => new XElement("pref", new XAttribute("name", p.Key),
                new XAttribute("type", p.Value is int ? "int" : "string"), p.Value))).Save(Path.Combine(Application.persistentDataPath, FILE));
        }

        // Forgets what was read: the next use reads the file again, as a new start of the player does.
        internal static void Reset() { s_Values = null; }
    }

    public enum DeviceType { Unknown = 0, Handheld = 1, Console = 2, Desktop = 3 }
    public enum NPOTSupport { None = 0, Restricted = 1, Full = 2 }

    public static class SystemInfo
    {
        /// <summary>
        /// Built from the machine name; Unity derives its identifier from the device's hardware or
        /// platform id.
        /// </summary>
        public static string deviceUniqueIdentifier { get { return "standin-" + Environment.MachineName; } }
        public static string deviceName { get { return Environment.MachineName; } }
        public static string deviceModel { get { return "PC"; } }
        public static DeviceType deviceType { get { return DeviceType.Desktop; } }
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static string processorType { get { return "CPU"; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        /// <summary>
        /// This and most values below are fixed; Unity reports the real device's memory and
        /// graphics.
        /// </summary>
        public static int systemMemorySize { get { return 4096; } }
        public static int graphicsMemorySize { get { return 1024; } }
        public static string graphicsDeviceName { get { return "Null Device"; } }
        public static string graphicsDeviceVendor { get { return "None"; } }
        public static int graphicsDeviceID { get { return 0; } }
        public static int graphicsDeviceVendorID { get { return 0; } }
        public static string graphicsDeviceVersion { get { return "NULL 1.0"; } }
        public static int graphicsShaderLevel { get { return 30; } }
        public static int graphicsPixelFillrate { get { return -1; } }
        public static int maxTextureSize { get { return 4096; } }
        public static NPOTSupport npotSupport { get { return NPOTSupport.Full; } }
        public static int supportedRenderTargetCount { get { return 1; } }
        public static bool supportsShadows { get { return true; } }
        public static bool supportsVibration { get { return false; } }
        public static bool supportsVertexPrograms { get { return true; } }
        public static int supportsStencil { get { return 1; } }
        public static bool supportsSparseTextures { get { return false; } }
        public static bool supportsRenderToCubemap { get { return true; } }
        public static bool supportsRenderTextures { get { return true; } }
        public static bool supportsLocationService { get { return false; } }
        public static bool supportsInstancing { get { return false; } }
        public static bool supportsImageEffects { get { return true; } }
        public static bool supportsGyroscope { get { return false; } }
        public static bool supportsComputeShaders { get { return false; } }
        public static bool supportsAccelerometer { get { return false; } }
        public static bool supports3DTextures { get { return true; } }
    }

    public enum AnisotropicFiltering { Disable = 0, Enable = 1, ForceEnable = 2 }
    public enum BlendWeights { OneBone = 1, TwoBones = 2, FourBones = 4 }
    public enum ShadowProjection { StableFit = 1 }

    public static class QualitySettings
    {
        // Nothing is rendered: a quality level changes nothing.
        public static void SetQualityLevel(int index) { }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { }
        public static int vSyncCount { get; set; }
        public static bool softVegetation { get; set; }
        public static ShadowProjection shadowProjection { get; set; }
        public static float shadowDistance { get; set; }
        public static int shadowCascades { get; set; }
        public static int pixelLightCount { get; set; }
        public static int particleRaycastBudget { get; set; }
        public static int maximumLODLevel { get; set; }
        public static float lodBias { get; set; } = 1f;
        public static BlendWeights blendWeights { get; set; }
        public static int antiAliasing { get; set; }
        public static AnisotropicFiltering anisotropicFiltering { get; set; }
    }

    public static class RenderSettings
    {
        public static bool fog { get; set; }
    }
}
