/// <summary>
/// heap based priority queue
/// </summary>

namespace Algorithms
{
    public interface IPriorityQueue<T>
    {
        /// <summary>
        /// Take a look at the top of the queue, top being defined as the element that would be 
        /// returned when Pop is called 
        /// </summary>
        T Peek();

        /// <summary>
        /// Pop the next item off the queue
        /// </summary>
        T Pop();

        /// <summary>
        /// Push an element onto the queue
        /// </summary>
        int Push(T item);

        /// <summary>
        /// If the given node's location is not in the heap currently, it is added. 
        /// If it is in the heap, its new priority is compared to the old. 
        /// If it's higher or equal, it's location is moved to its new spot, otherwise it is ignored.
        /// </summary>
        void Update(int i);
    }
}
