// Stand-in for Xamarin.Essentials.MainThread: the main thread is the one that calls Run.
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class MainThread
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static Thread mainThread;
        static int running;

        public static bool IsMainThread => Thread.CurrentThread == mainThread;

        /// <summary>True when no work waits for the main thread or runs on it.</summary>
        public static bool IsIdle => queue.Count == 0 && running == 0;

        public static void BeginInvokeOnMainThread(Action action)
        {
            if (IsMainThread)
                action();
            else
                queue.Add(action);
        }

        public static Task InvokeOnMainThreadAsync(Action action) =>
            InvokeOnMainThreadAsync(() => { action(); return true; });

        public static Task<T> InvokeOnMainThreadAsync<T>(Func<T> func)
        {
            var source = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            BeginInvokeOnMainThread(() =>
            {
                try { source.SetResult(func()); }
                catch (Exception e) { source.SetException(e); }
            });
            return source.Task;
        }

        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask) =>
            InvokeOnMainThreadAsync<Task>(funcTask).Unwrap();

        /// <summary>The platform's main loop: runs the queued work on the calling thread, for ever.</summary>
        public static void Run()
        {
            mainThread = Thread.CurrentThread;
            foreach (var action in queue.GetConsumingEnumerable())
            {
                running = 1;
                try { action(); }
                catch (Exception e) { Console.WriteLine($"error: {e}"); }
                running = 0;
            }
        }
    }
}
