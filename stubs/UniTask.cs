// Stand-in for Cysharp's UniTask (no registry here serves it): only what the project calls. The
// host stand-in does its work before it returns, so every UniTask here is already complete.
using System;
using System.Runtime.CompilerServices;

namespace Cysharp.Threading.Tasks
{
    public readonly struct UniTask
    {
        public UniTask(IntPtr pointer)
        {
        }

        public Awaiter GetAwaiter() => default;

        public readonly struct Awaiter : INotifyCompletion
        {
            public bool IsCompleted => true;

            public void GetResult()
            {
            }

            public void OnCompleted(Action continuation) => continuation();
        }
    }
}
