// Stand-in for Unity's coroutine types (YieldInstruction, Coroutine, AsyncOperation): a coroutine is a stack of
// IEnumerators stepped once a frame by UnityHost; it waits on an AsyncOperation or another Coroutine it yields.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public class AsyncOperation : YieldInstruction
    {
        public virtual bool isDone { get; internal set; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        private readonly MonoBehaviour owner;
        private readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        private object waitingOn;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal bool Done => stack.Count == 0;

        internal void Step()
        {
            if (Done) return;
            if (owner == null)
            {
                stack.Clear();
                return;
            }
            if (waitingOn is AsyncOperation op && !op.isDone) return;
            if (waitingOn is Coroutine c && !c.Done) return;
            waitingOn = null;
            try
            {
                while (stack.Count > 0)
                {
                    var top = stack.Peek();
                    if (!top.MoveNext())
                    {
                        stack.Pop();
                        continue;
                    }
                    if (top.Current is IEnumerator nested)
                    {
                        stack.Push(nested);
                        continue;
                    }
                    waitingOn = top.Current;
                    return;
                }
            }
            catch (Exception e)
            {
                // As in Unity, an exception is logged and ends the coroutine.
                stack.Clear();
                Debug.LogException(e);
            }
        }
    }
}
