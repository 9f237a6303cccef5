/*
 * Loads a list of AssetLoader objects one after another in a coroutine, tracking progress, the
 * loader in flight and a combined error message, then invokes loadingFinish. While the task is
 * running, adding IDs, Clear and StartLoad are all ignored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class BatchAssetLoader
{
	public string	error			= string.Empty;
	public object	userData		= null;

	public bool		isDone			= false;

	public float	progress		= 0f;

	/// <summary>
	/// 是否正在載入
	/// </summary>
	public bool		isLoading
	{
		get; private set;
	}

	/// <summary>
	/// 完成載入時候呼叫的Callback
	/// </summary>
	public Action<BatchAssetLoader>	loadingFinish;

	/// <summary>
	/// 紀錄正在下載的AssetLoader是哪一個
	/// </summary>
	public AssetLoader currentLoading
	{
		get; private set;
	}

	/// <summary>
	/// 記錄整批資源
	/// </summary>
	public List<AssetLoader> mAllAssetLoader = new List<AssetLoader>();

	/// <summary>
	/// 正在執行載入工作的IEnumerator
	/// </summary>
	private IEnumerator asycLoadingTask;

	/// <summary>
	/// 建構子
	/// </summary>
	public BatchAssetLoader() {}
	public BatchAssetLoader(int[] iAssetID)
	{
		if (iAssetID == null)
			return;

		foreach (int i in iAssetID)
			AddAssetID(i);
	}
	public BatchAssetLoader(AssetLoader[] iAssetLoader)
	{
		if (iAssetLoader == null)
			return;

		mAllAssetLoader.AddRange(iAssetLoader);
	}

	/// <summary>
	/// 為此管理員增加一個素材
	/// </summary>
	public AssetLoader AddAssetID(int iAssetID, int iPreloadCount = 0, object iUserData = null)
	{
		// IDs of zero or below are rejected with null.
		if (iAssetID <= 0)
			return null;

		// Loaders cannot be added while a load task is running.
		if (asycLoadingTask != null)
			return null;

		AssetLoader _AssetLoader = AssetLoader.CreateAssetLoader(iAssetID, iPreloadCount, iUserData);
		// 增加、初始化這個載入器
		AddAssetLoader(_AssetLoader);
		return _AssetLoader;
	}
	public void AddAssetID(int[] iAssetIDs)
	{
		if (asycLoadingTask != null)
			return;

		foreach (int id in iAssetIDs)
			AddAssetID(id);
	}

	/// <summary>
	/// 為此管理員增加一個素材
	/// </summary>
	public void AddAssetLoader(AssetLoader iAssetLoader)
	{
		if (iAssetLoader == null)
			return;

		mAllAssetLoader.Add(iAssetLoader);
	}

	/// <summary>
	/// 將此BatchAssetLoader的所有資料都解除釋放
	/// 真的執行會呼叫Resources.UnLoadAsset
	/// 解除引用
	/// </summary>
	public void Clear()
	{
		if (asycLoadingTask != null)
			return;

		foreach (AssetLoader _AssetLoader in mAllAssetLoader)
		{
			_AssetLoader.Clear();
		}
	}

	/// <summary>
	/// 批量載入資料
	/// </summary>
	public void StartLoad()
	{
		if (asycLoadingTask != null)
			return;

		isDone = false;
		// Keeping the task reference blocks adds, Clear and a second StartLoad until Done resets
		// it.
		asycLoadingTask = this.Loading();
		ScriptThread.Start(asycLoadingTask);
	}

	private IEnumerator Loading()
	{
		isLoading = true;

		List<string> _ErrorAssetID = new List<string>();

		// The count is a float, so progress avoids integer division: with 4 loaders, progress
		// after the second is 2 / 4 = 0.5.
		float _Count = mAllAssetLoader.Count;
        for (int i = 0; i < _Count; i++)
        {
			currentLoading = mAllAssetLoader[i];
            currentLoading.StartLoadAsset();
            
			while (currentLoading.isDone == false)
				yield return null;

			// A failing loader does not stop the batch; its ID is collected and named in the final
			// error text.
			if (string.IsNullOrEmpty(currentLoading.error) == false)
			{
				_ErrorAssetID.Add(currentLoading.assetID.ToString());
			}

			// 更新進度
			this.progress = (i + 1) / _Count;
        }
		if (_ErrorAssetID.Count != 0)
			this.Done(string.Format("載入這些AssetID的時候發生異常，詳細請閱讀該AssetInfo的Error。{0}", string.Join(",", _ErrorAssetID.ToArray())));
		else
			this.Done();

		isLoading = false;
	}
	private void Done(string iErrorMessage = "")
	{
		this.error = iErrorMessage;
		this.isDone = true;
		this.progress = 1f;
		// The task is cleared before loadingFinish runs, so the callback may start a new load,
		// although isLoading stays true until after it returns.
		asycLoadingTask = null;

		// 完成回傳
		if (loadingFinish != null)
			loadingFinish(this);
	}
}
