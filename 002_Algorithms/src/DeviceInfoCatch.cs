/*
 * Mirrors Unity log messages to an optional callback and, when IsSaveLocal is set, to a text file
 * named for the day of the week under the persistent data folder. It also gathers hardware and
 * player details into JSON for posting to a server. Awake prepares the folder and opens the
 * writer. OnEnable and OnDisable attach and detach OnLog as the global log handler, and OnDestroy
 * closes the writer. The static posting path needs no instance of this component: it builds the
 * JSON, starts the upload on GameWorld.main, and then sets a push tag from the language.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using LitJson;

/// <summary>
/// 设备信息获取
/// </summary>
public class DeviceInfoCatch : MonoBehaviour {

	/// <summary>
	/// 是否保存到本地
	/// </summary>
	private bool IsSaveLocal;

	//文件
	private StreamWriter LogFileWriter;

	//日志保存的路径
	private string logPath = string.Empty;

	/// <summary>
	/// 当日志回调的函数
	/// </summary>
	public LogCallBack OnLogCallBack;

	/// <summary>
	/// Unity runs Awake before OnEnable on the same object, so the folder exists and any writer is
	/// open before the first message can reach OnLog.
	/// </summary>
	void Awake() {

		logPath = Path.Combine(Application.persistentDataPath,"Log");
		//文件夹是否存在
		if (!Directory.Exists(logPath)) {
			Directory.CreateDirectory(logPath);
		}

		//创建Log,Writer
		CreateLogWriter();
	}
	/// <summary>
	/// 创建文件流
	/// </summary>
	private void CreateLogWriter() {
		// Nothing is opened unless IsSaveLocal is true. In that case LogFileWriter stays null and
		// OnLog skips file output.
		if (IsSaveLocal) {
			// Files are named by weekday, such as Monday.txt, so an existing file for today's
			// weekday is appended to instead of replaced.
			FileInfo lLog = new FileInfo(logPath + "/" + System.DateTime.Now.DayOfWeek + ".txt");
			if (lLog.Exists) {
				//追加
				LogFileWriter = lLog.AppendText();
			}
			else {
				LogFileWriter = lLog.CreateText();
			}

			//删除三天前的日志
			int lDayOfWeek = (int)(Mathf.Repeat(((float)System.DateTime.Now.DayOfWeek - 3), 7));
			// lDayOfWeek is today's weekday minus three, wrapped into 0 to 6 by Mathf.Repeat. On
			// Monday (1) that gives Repeat(-2, 7) = 5, so Friday.txt is the file checked and
			// deleted.
			FileInfo lDelLog = new FileInfo(logPath + "/" + ((System.DayOfWeek)lDayOfWeek) + ".txt");
			if (lDelLog.Exists) {
				lDelLog.Delete();
			}

		}
	}
	/// <summary>
	/// 销毁文件
	/// </summary>
	private void DestroyLogWriter() {
		// Close and Dispose run only when a writer exists, so a component that never opened a file
		// is torn down without touching the stream.
		if (IsSaveLocal) {
			if (LogFileWriter != null) {
				LogFileWriter.Close();
				LogFileWriter.Dispose();
			}
		}
	}

	void OnDestroy() {
		//关闭文件
		DestroyLogWriter();
	}

	/// <summary>
	/// Passing null removes whatever single handler is registered through this call, including one
	/// set elsewhere.
	/// </summary>
	void OnDisable() {
		Application.RegisterLogCallback(null);
	}

	/// <summary>
	/// RegisterLogCallback holds one handler, so enabling this component replaces any handler
	/// registered before it.
	/// </summary>
	void OnEnable() {
		Application.RegisterLogCallback(OnLog);
	}


	/// <summary>
	/// 打印Log
	/// </summary>
	private void OnLog(string condition, string stackTrace, LogType type) {
		// Listeners receive every message, whether or not it is also saved to file.
		if (OnLogCallBack != null) {
			OnLogCallBack(condition, stackTrace, type);
		}
		if (IsSaveLocal) {
			// Each entry is the message and its stack trace joined by a colon. Flushing after
			// every write puts the entry on disk at once instead of leaving it in the buffer.
			string lContext = condition + ": " + stackTrace;
			if (LogFileWriter != null) {
				LogFileWriter.Write(lContext);
				LogFileWriter.Flush();

			}
		}
	}

	//测试Shader是否符合规定
	private string CheckShader(string shaderName) {

		// The result is the shader name, a colon and a status. For a shader named X, it is "X:not
		// find" when Shader.Find returns null, "X:OK" when the shader is supported on this device,
		// and "X:NO" otherwise.
		string msg = shaderName + ":";
		//查找Shader
		Shader theShader = Shader.Find(shaderName);
		//查找不到就是没找到
		if (theShader == null) {
			return msg + "not find";
		}
		else {
			if (theShader.isSupported) {
				return msg + "OK";
			}
			else {
				return msg + "NO";
			}
		}
	}


	void Start() {
	}

	/// <summary>
	/// 发送消息提交到服务器
	/// </summary>
	public static void PostDeviceInfoToServer() {

		// Only posts when SettingManager.Local is true; otherwise it returns before building
		// anything.
		if (!SettingManager.Local) {
			return;
		}
		//创建JSonData
		JsonData lJsonData = new JsonData();
		lJsonData["deviceUniqueIdentifier"] = SystemInfo.deviceUniqueIdentifier;
		// Non-string values are turned into strings by concatenating with an empty string, so
		// these fields are sent as JSON strings. For example, a processor count of 4 is sent as
		// "4".
		lJsonData["StartCount"] = "" + DataManager.GameStartCount;
		lJsonData["GameLevel"] = "" + DataManager.GamePlayerLevel;
		lJsonData["Language"] = "" + SettingManager.Language;


		lJsonData["deviceModel"] = SystemInfo.deviceModel;
		lJsonData["deviceName"] = SystemInfo.deviceName;
		lJsonData["deviceType"] = "" + SystemInfo.deviceType;
		lJsonData["graphicsDeviceID"] = "" + SystemInfo.graphicsDeviceID;
		lJsonData["graphicsDeviceName"] = SystemInfo.graphicsDeviceName;
		lJsonData["graphicsDeviceVendor"] = SystemInfo.graphicsDeviceVendor;
		lJsonData["graphicsDeviceVendorID"] = "" + SystemInfo.graphicsDeviceVendorID;
		lJsonData["graphicsDeviceVersion"] = SystemInfo.graphicsDeviceVersion;
		lJsonData["graphicsMemorySize"] = "" + SystemInfo.graphicsMemorySize;
		lJsonData["graphicsPixelFillrate"] = "" + SystemInfo.graphicsPixelFillrate;
		lJsonData["graphicsShaderLevel"] = "" + SystemInfo.graphicsShaderLevel;
		lJsonData["maxTextureSize"] = "" + SystemInfo.maxTextureSize;
		lJsonData["npotSupport"] = "" + SystemInfo.npotSupport;
		lJsonData["operatingSystem"] = SystemInfo.operatingSystem;
		lJsonData["processorCount"] = "" + SystemInfo.processorCount;
		lJsonData["processorType"] = SystemInfo.processorType;
		lJsonData["supportedRenderTargetCount"] = "" + SystemInfo.supportedRenderTargetCount;
		lJsonData["supports3DTextures"] = "" + SystemInfo.supports3DTextures;
		lJsonData["supportsAccelerometer"] = "" + SystemInfo.supportsAccelerometer;
		lJsonData["supportsComputeShaders"] = "" + SystemInfo.supportsComputeShaders;
		lJsonData["supportsGyroscope"] = "" + SystemInfo.supportsGyroscope;
		lJsonData["supportsImageEffects"] = "" + SystemInfo.supportsImageEffects;
		lJsonData["supportsInstancing"] = "" + SystemInfo.supportsInstancing;
		lJsonData["supportsLocationService"] = "" + SystemInfo.supportsLocationService;

		lJsonData["supportsRenderTextures"] = "" + SystemInfo.supportsRenderTextures;
		lJsonData["supportsRenderToCubemap"] = "" + SystemInfo.supportsRenderToCubemap;
		lJsonData["supportsShadows"] = "" + SystemInfo.supportsShadows;
		lJsonData["supportsSparseTextures"] = "" + SystemInfo.supportsSparseTextures;
		lJsonData["supportsStencil"] = "" + SystemInfo.supportsStencil;
		lJsonData["supportsVertexPrograms"] = "" + SystemInfo.supportsVertexPrograms;
		lJsonData["supportsVibration"] = "" + SystemInfo.supportsVibration;
		lJsonData["systemMemorySize"] = "" + SystemInfo.systemMemorySize;

		string lFormJson = JsonMapper.ToJson(lJsonData);

		Debug.Log(lFormJson);
		// A static method cannot start a coroutine itself, so the upload runs on GameWorld.main
		// and depends on that object staying active.
		GameWorld.main.StartCoroutine(PostToLocalServer(lFormJson));
		// The push tag is set right after the upload starts, without waiting for the request to
		// finish.
		W2DeviveExterns.SetPushTag(SettingManager.Language.ToString());

	}

	/// <summary>
	/// Sends the JSON as one form field named data; a WWW built with a WWWForm issues a POST. The
	/// yield waits for the request to complete, but the response is not examined.
	/// </summary>
	static IEnumerator PostToLocalServer(string jsonStr) {

		WWWForm lForm = new WWWForm();
		lForm.AddField("data", jsonStr);
		WWW lWWW = new WWW(SettingManager.DeviceInfoCatchUrl, lForm);
		yield return lWWW;
	}

	/// <summary>
	/// 打印日志发生改变后的回调
	/// </summary>
	public delegate void LogCallBack(string condition, string stackTrace, LogType type);
}
