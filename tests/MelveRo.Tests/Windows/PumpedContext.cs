using System.Collections.Concurrent;

namespace MelveRo.Tests.Windows
{
    /// <summary>
    /// A synchronization context whose posts the test's pumping runs, so the windows' async handlers
    /// resume on the test's thread. Mono's window context, which each new control would otherwise
    /// install, posts to the thread that first made one, not necessarily the test's.
    /// </summary>
    internal sealed class PumpedContext : SynchronizationContext
    {
        private readonly ConcurrentQueue<(SendOrPostCallback Callback, object? State)> posts = new();

        public override void Post(SendOrPostCallback d, object? state) => posts.Enqueue((d, state));

        public void RunPosts()
        {
            while (posts.TryDequeue(out var post))
                post.Callback(post.State);
        }
    }
}
