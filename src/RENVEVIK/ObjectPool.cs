/*
 * Keeps reusable items on a stack: the constructor fills it with count items from the generator,
 * Rent pops one and Return pushes one back. Which items are out is not tracked, so returning an
 * item twice stores it twice.
 */
using System;
using System.Collections.Generic;

namespace RENVEVIK
{
    public interface IPool<T>
    {
        bool Return(T item);
        bool Rent(out T item);
        int Count { get; }
    }

    public class ObjectPool<T> : IPool<T>
    {
        protected int expand;
        protected Func<T> generator;
        protected Stack<T> stack = new Stack<T>();

        public ObjectPool(int count, int expand, Func<T> func)
        {
            this.expand = expand;
            this.generator = func;

            if (func == null)
            {
                throw new Exception("func is null!");
            }

            for (int i = 0; i < count; ++i)
            {
                stack.Push(func());
            }
        }

        public bool Return(T item)
        {
            if (item != null)
            {
                stack.Push(item);
                return true;
            }

            throw new Exception("item is null");
        }

        /// <summary>
        /// An empty pool is refilled with expand new items before popping; if expand is 0 or less,
        /// Pop on the empty Stack throws InvalidOperationException.
        /// </summary>
        public bool Rent(out T item)
        {
            if (stack.Count == 0)
            {
                for (int i = 0; i < expand; ++i)
                {
                    stack.Push(generator());
                }
            }

            item = stack.Pop();

            return true;
        }

        public int Count
        {
            get { return stack.Count; }
        }

        public void Clear()
        {
            stack.Clear();
        }
    }
}
