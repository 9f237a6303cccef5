/// <summary>
/// 可回收再用的组件: 回收时停止表现, 再用时重置
/// </summary>
public interface IRecycle
{
    void Recycled();
    void RecycleReset();
}
