/// <summary>
/// Callback type and interface for handing one received network message to logic code.
/// </summary>
public delegate void OnHandleOneMessage(CNetRecvMsg msg);

public interface ILogicHandleMessage
{
    void ClientHandleMessage(CNetRecvMsg msg);
}
