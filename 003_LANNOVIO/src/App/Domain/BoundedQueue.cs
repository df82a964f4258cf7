/*
 * Holds items first-in first-out up to a fixed capacity; TryEnqueue rejects items once full and
 * Dequeue returns the default value when empty, with adds, removals and clearing locked on the
 * inner queue.
 */
namespace App.Domain
{
    using System.Collections.Generic;

    internal class BoundedQueue<T0>
    {
        private int capacity;

        private Queue<T0> queue;

        internal BoundedQueue(int capacity)
        {
            this.capacity = 1000;
            this.queue = new Queue<T0>();
            this.capacity = capacity;
        }

        /// <summary>
        /// With capacity 2 and two items held, this returns false; a zero or negative capacity
        /// rejects every item.
        /// </summary>
        internal bool TryEnqueue(T0 item)
        {
            lock (this.queue)
            {
                if (this.queue.Count < this.capacity)
                {
                    this.queue.Enqueue(item);
                    return true;
                }

                return false;
            }
        }

        internal T0 Dequeue()
        {
            lock (this.queue)
            {
                if (this.queue.Count > 0)
                {
                    return this.queue.Dequeue();
                }

                // An empty queue looks the same to callers as a stored default item, such as null.
                return default(T0);
            }
        }

        internal void Clear()
        {
            lock (this.queue)
            {
                this.queue.Clear();
            }
        }

        internal int Count()
        {
            return this.queue.Count;
        }
    }
}
