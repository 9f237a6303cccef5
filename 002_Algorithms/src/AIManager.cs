using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// AI管理器.
/// AI File不動態加載,在第一次啟動時一次載入
/// </summary>
public class AIManager : Singleton<AIManager>
{
	//dictionary<aiID,list<State>>
	Dictionary<int, List<DataAIState>> dataList = new Dictionary<int, List<DataAIState>>();

	public void Destroy()
	{
		dataList.Clear();
	}

    /// <summary>
    /// Load all AI from "Resource/ai/" forlder
    /// </summary>
	public bool Load()
	{
		TextAsset asset = null;

        var objs = Resources.LoadAll("ai", typeof(TextAsset));
        for (int i = 0; i < objs.Length; i++)
        {
            asset = (TextAsset)objs[i];
            if (asset == null)
            {
                Debug.LogError(string.Empty);
                return false;
            }
            Load(GetFileID(asset.name), asset.bytes);
        }

		return true;
	}

    /// <summary>
    /// Load specified ai path file.
    /// </summary>
    /// <param name="ai_id">Ai I.</param>
    /// <param name="array">Array.</param>
	public bool Load(int ai_id, byte[] array)
	{
		if (array == null)
		{
			Debug.LogError(string.Empty);
			return false;
		}

		if (dataList.ContainsKey(ai_id))
		{
			Debug.LogError(string.Empty);
			return false;
		}

		List<DataAIState> list = new List<DataAIState>();

		XMLParser parser = new XMLParser();
		XMLNode root = parser.Parse(Utility.ToString(array));
		XMLNode node_root = Utility.SelectSingleNode(root, "root");

		XMLNodeList node_list = node_root.GetNodeList("state");
		foreach (XMLNode node_current in node_list)
		{
			DataAIState state = DataAIState.ReadyLoad(node_current);
			if (state == null)
			{
				Debug.LogError(string.Empty);
				continue;
			}

			AddStateByPriority(list, state);
		}

		if (list.Count > 0)
		{
			dataList.Add(ai_id, list);
		}
		else
		{
			Debug.LogError("AI文件<" + ai_id.ToString() + ">数据加载失败!");
		}

		return true;
	}

    /// <summary>
    /// Add the state to specified state List by sorted.
    /// Higher Priority in front place, lower Priority behaind.
    /// </summary>
    /// <returns>The state by priority.</returns>
    /// <param name="add_state">Add_state, the new state the going to add.</param>
	private void AddStateByPriority(List<DataAIState> list, DataAIState add_state)
	{
		int pri_add = add_state.priority;
		for (int i = 0; i < list.Count; i++)
		{
			DataAIState node_state = list[i];
			int pri_current = node_state.priority;
			if (pri_add < pri_current)
			{
				list.Insert(i, add_state);
				return;
			}
		}

		list.Add(add_state);
	}

    /// <summary>
    /// Gets a list of AI State by AI_ID  .
    /// </summary>
    /// <returns>The AI state list.</returns>
    /// <param name="ai_id">Ai I.</param>
	public List<DataAIState> GetAIStateList(int ai_id)
	{
		if (!dataList.ContainsKey(ai_id))
		{
			Debug.LogError("file not find, name = ai_" + ai_id);
			return null;
		}

		return dataList[ai_id];
	}

	public void LogicAIState(int deltaTime, GameActor actor)
	{
		if (actor == null)
		{
			return;
		}
		//检查执行AI条件,并取出符合条件的Execute
		if (!CheckAIExecute(actor))
		{
			return;
		}
		//检查当前执行的AI
		if (actor.CurExeAIState!= null)
		{
			actor.CurExeAIState.Logic(deltaTime);
			if (actor.CurExeAIState.IsOver())
			{
				actor.CurExeAIState = null;
			}
		}
	}

	/// <summary>
	/// Checks the AI execute.
	/// 为优化性能,只检查优先级比当前正在执行中的AIState,优先级高的AIState
	/// ex:正在执行的AI優先級是5,則只需去檢查優先級為1,2,3,4的AI,不需要從1開始
	/// 所以在AIList中,优先级数据越小越在前(priority).
	/// </summary>
	/// <returns><c>true</c>, if AI execute was checked, <c>false</c> otherwise.</returns>
	/// <param name="actor">Actor.</param>
	public bool CheckAIExecute(GameActor actor)
	{
		int cur_period = int.MaxValue;
		//先检查是不是执行中
		if (actor.CurExeAIState!= null)
		{
			cur_period = actor.CurExeAIState.GetPriority();
			//如果不是可中断执行状态,则不检查新的条件,继续执行
			if (!actor.CurExeAIState.IsInterrupt())
			{
				return true;
			}
		}

		List<DataAIState> lstState = actor.DataAIStateList;
		if (lstState == null || lstState.Count <= 0)
		{
			return false;
		}

		for (int i = 0; i < lstState.Count; i++)
		{
			DataAIState state = lstState[i];
			//后面的范策级都会低,判断当前正在执行的吧.
			if (state.priority >= cur_period)
			{
				continue;
			}
			CreateAIStateData input_data;
			//检查状态条件是否满足
			if (state.CheckTrigger(actor, out input_data))
			{
				//杀死正在执行的任务
				if (actor.CurExeAIState != null)
				{
					actor.ForceStopAIState();
				}
				//建至执行状态
				state.CreateAIExecute(actor, input_data.target);
				return true;
			}
		}
		//有原本就在执行的状态
		bool bResult = (actor.CurExeAIState != null);

		return bResult;
	}

	private int GetFileID(string name)
	{
		int _Index = name.IndexOf('_');
		if (_Index > 0)
		{
			return int.Parse(name.Substring(_Index + 1, name.Length - _Index - 1));
		}

		return int.Parse(name);
	}
}
