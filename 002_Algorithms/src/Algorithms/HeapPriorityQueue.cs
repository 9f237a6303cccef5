/*
 * A binary min-heap priority queue kept in a list: index i has children 2i+1 and 2i+2, and the
 * item the comparer ranks smallest sits at index 0. Push appends and sifts up, and returns the
 * index where the item settled. Pop moves the last item to the root and sifts down. Update
 * re-sifts one index, trying up first and down only if the item did not rise.
 */
using System.Collections.Generic;

namespace Algorithms
{
    /// <summary>
    /// 二叉堆实现的优先队列, comparer比较结果小的在堆顶
    /// </summary>
    public class HeapPriorityQueue<T> : IPriorityQueue<T>
    {
        private List<T> mItems = new List<T>();
        private IComparer<T> mComparer;

        public HeapPriorityQueue(IComparer<T> comparer)
        {
            mComparer = comparer;
        }

        public int Count
        {
            get { return mItems.Count; }
        }

        public T Peek()
        {
            // On an empty queue this indexes an empty list and throws, as Pop does too.
            return mItems[0];
        }

        public T Pop()
        {
            T result = mItems[0];
            int last = mItems.Count - 1;
            mItems[0] = mItems[last];
            mItems.RemoveAt(last);
            // If the popped item was the only one, the list is now empty and there is nothing to
            // sift.
            if (mItems.Count > 0)
            {
                SiftDown(0);
            }
            return result;
        }

        public int Push(T item)
        {
            mItems.Add(item);
            // The returned index can go stale, because later pushes and pops swap items around.
            return SiftUp(mItems.Count - 1);
        }

        public void Update(int i)
        {
            if (i < 0 || i >= mItems.Count)
            {
                return;
            }
            // SiftUp returns i unchanged only when the item did not rise, so only then can it need
            // to sink.
            if (SiftUp(i) == i)
            {
                SiftDown(i);
            }
        }

        private int SiftUp(int i)
        {
            while (i > 0)
            {
                // For example, indices 5 and 6 both have parent 2.
                int parent = (i - 1) / 2;
                // Equal keys stop the climb, so equal items are not swapped.
                if (mComparer.Compare(mItems[i], mItems[parent]) >= 0)
                {
                    break;
                }
                Swap(i, parent);
                i = parent;
            }
            return i;
        }

        private void SiftDown(int i)
        {
            while (true)
            {
                int smallest = i;
                int left = i * 2 + 1;
                int right = left + 1;
                if (left < mItems.Count && mComparer.Compare(mItems[left], mItems[smallest]) < 0)
                {
                    smallest = left;
                }
                // Right is compared against the current smallest, so the smaller of the two
                // children wins.
                if (right < mItems.Count && mComparer.Compare(mItems[right], mItems[smallest]) < 0)
                {
                    smallest = right;
                }
                if (smallest == i)
                {
                    return;
                }
                Swap(i, smallest);
                i = smallest;
            }
        }

        private void Swap(int a, int b)
        {
            T temp = mItems[a];
            mItems[a] = mItems[b];
            mItems[b] = temp;
        }
    }
}
