/*
 * Base class for one executable AI order. Init binds the order data to its owning ExeAIState, and
 * Logic runs the start handshake. exe_step moves to Execute when a subclass issues a controller
 * command through MarkExeOrder, and to Over through NotifyOver or a failed start. Subclasses keep
 * isExeAI true while a command is pending and clear it when the controller reports back.
 */
using UnityEngine;

public class ExeAIOrder
{
	protected DataAIOrder data_ai_order;
	protected ExeAIState exe_ai_state;
	protected AISingleExeStep exe_step;
    protected bool isExeAI;

	public ExeAIOrder() { }

	public virtual bool Init(DataAIOrder _ai_order, ExeAIState _exe_ai_state)
	{
		this.data_ai_order = _ai_order;
		this.exe_ai_state = _exe_ai_state;
		return true;
	}

	public virtual void Logic(int deltaTime)
	{
		// While exe_step stays Start, this branch runs on every tick and calls NotifyStartAI
		// again, until a subclass moves it on.
		switch (this.exe_step)
		{
		case AISingleExeStep.Start:
			this.exe_ai_state.NotifyAIOrderStart();
		
			if (null == this.data_ai_order || null == this.exe_ai_state)
			{
				Debug.LogError("AI数据对象为空");
                this.exe_step = AISingleExeStep.Over;
				return;
			}

			AIStartResult start_result = this.data_ai_order.NotifyStartAI(this, this.exe_ai_state.SelfController, this.exe_ai_state.TargetController);
			if (start_result != AIStartResult.Success)
			{
				this.exe_step = AISingleExeStep.Over;
				return;
			}
			break;
		case AISingleExeStep.Execute:
			break;
		case AISingleExeStep.Over:
			break;
		}
	}

    public virtual void NotifyOver()
    {
        this.exe_step = AISingleExeStep.Over; 
    }

    public void NotifyExecute()
    {
        this.exe_step = AISingleExeStep.Execute; 
    }

    public bool IsOver() 
    { 
        return (this.exe_step == AISingleExeStep.Over);
    }

    public AIOrderType GetAIOrderType()
    {
        return this.data_ai_order.type;
    }

    public override string ToString()
    {
        return "指令:" + GetAIOrderType();
    }

    protected void MarkExeOrder()
    {
        this.isExeAI = true;
        NotifyExecute();
        this.exe_ai_state.NotifyAIOrderStart();
    }

}
