/*
 * Reuses instances of T. Acquire pops a free item, first creating mExtensionCount new ones through
 * createObjectCallback when none are idle. Release pushes an item back unless the free stack is
 * already at mMaxReleasedObjectCount, in which case destroyObjectCallback disposes of it. Clear
 * destroys every idle item. createObjectCallback must be set before the first Acquire or
 * AddFreeItems, and only idle items are tracked, so items that are handed out are never reached by
 * Clear.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 对象池: 取出时没有空闲对象就按扩展数量创建, 回收时空闲对象超过上限就销毁
/// </summary>
public class ObjectPool<T> where T : class
{
    public Func<T> createObjectCallback;
    public Action<T> destroyObjectCallback;

    private int mExtensionCount = 1;//每次扩展创建的数量
    private int mMaxReleasedObjectCount = int.MaxValue;//空闲对象的上限
    /// <summary>
    /// LIFO, so the item released last is the first handed out again.
    /// </summary>
    private Stack<T> mFreeItems = new Stack<T>();

    public ObjectPool()
    {
    }

    public ObjectPool(int iExtensionCount, int iMaxReleasedObjectCount)
    {
        // Clamped so a batch always tries at least one creation; for example, 0 becomes 1.
        mExtensionCount = Math.Max(1, iExtensionCount);
        mMaxReleasedObjectCount = iMaxReleasedObjectCount;
    }

    /// <summary>
    /// 创建iCount个空闲对象, iIsLimit为true时不超过空闲上限
    /// </summary>
    public void AddFreeItems(int iCount, bool iIsLimit)
    {
        for (int i = 0; i < iCount; i++)
        {
            if (iIsLimit && mFreeItems.Count >= mMaxReleasedObjectCount)
            {
                return;
            }
            T item = createObjectCallback();
            if (item != null)
            {
                mFreeItems.Push(item);
            }
        }
    }

    public T Acquire()
    {
        if (mFreeItems.Count == 0)
        {
            // The cap is ignored here so a batch is made even when the cap is low. Null results
            // from the callback are dropped, so the stack can still be empty afterwards.
            AddFreeItems(mExtensionCount, false);
        }
        if (mFreeItems.Count == 0)
        {
            return null;
        }
        return mFreeItems.Pop();
    }

    public void Release(T item)
    {
        if (item == null)
        {
            return;
        }
        // With the default cap of int.MaxValue this never fires; with a cap of 0 or less every
        // release is destroyed.
        if (mFreeItems.Count >= mMaxReleasedObjectCount)
        {
            if (destroyObjectCallback != null)
            {
                destroyObjectCallback(item);
            }
            return;
        }
        mFreeItems.Push(item);
    }

    public void Clear()
    {
        while (mFreeItems.Count > 0)
        {
            T item = mFreeItems.Pop();
            if (destroyObjectCallback != null)
            {
                destroyObjectCallback(item);
            }
        }
    }
}
