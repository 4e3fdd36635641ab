// Stand-in for the Unity engine (UnityEngine.Video): plain, nothing is played; only the playing state is kept.
namespace UnityEngine.Video
{
    public sealed class VideoPlayer : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
    }
}
