// Stand-in for a mobile ad service (reward and full-screen video ads): plain, no ad is fetched or shown;
// answers come later on another thread, as a real ad service's do.
using System;
using System.Threading;

namespace AdService
{
    public enum VideoAdKind { Reward, FullScreen }

    public enum VideoAdEvent { Shown, Rewarded, Closed }

    public static class VideoAdService
    {
        public const int ErrorEmptySlotId = -1;

        // Answers with the ad for a non-empty slot id, or with an error code and message.
        public static void Load(string slotId, VideoAdKind kind, Action<VideoAd> loaded, Action<int, string> failed)
        {
            ThreadPool.QueueUserWorkItem(_ =>
            {
                if (string.IsNullOrEmpty(slotId)) failed(ErrorEmptySlotId, "empty slot id");
                else loaded(new VideoAd(kind));
            });
        }
    }

    public sealed class VideoAd
    {
        readonly VideoAdKind m_Kind;
        bool m_Disposed;

        internal VideoAd(VideoAdKind kind) { m_Kind = kind; }

        // Reports, on another thread, that the ad showed, that the reward was earned (reward ads) and that it closed.
        public void Show(Action<VideoAdEvent> onEvent)
        {
            if (m_Disposed) throw new ObjectDisposedException(nameof(VideoAd));
            ThreadPool.QueueUserWorkItem(_ =>
            {
                onEvent(VideoAdEvent.Shown);
                if (m_Kind == VideoAdKind.Reward) onEvent(VideoAdEvent.Rewarded);
                onEvent(VideoAdEvent.Closed);
            });
        }

        public void Dispose() { m_Disposed = true; }
    }
}
