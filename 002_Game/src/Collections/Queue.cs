/*
 * Extends the framework queue with Add, which enqueues, so collection initializers such as new
 * Queue<int> { 1, 2 } fill it front to back.
 */
using System.Collections.Generic;

namespace Game.Collections
{
    public class Queue<T> : System.Collections.Generic.Queue<T>
    {
        public Queue() : base() { }
        public Queue(IEnumerable<T> collection) : base(collection) { }
        public Queue(int capacity) : base(capacity) { }
        
        public void Add(T v)
        {
            Enqueue(v);
        }
    }
}
