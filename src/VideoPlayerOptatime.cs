/*
 * Plays a VideoPlayer while this object's renderer is visible to any camera, and pauses it when
 * the renderer is not visible.
 */
using UnityEngine;
using UnityEngine.Video;

public class VideoPlayerOptatime : MonoBehaviour
{
    public VideoPlayer videoPlayer;
    // Use this for initialization
    public void Start()
    {
        videoPlayer = this.GetComponent<VideoPlayer>();
        // If there is no VideoPlayer here, one is added to the object holding the first
        // VideoPlayer found in the scene, or to this object if the scene has none.
        if(videoPlayer == null)
        {
            VideoPlayer scenePlayer = FindObjectOfType<VideoPlayer>();
            if (scenePlayer == null)
            {
                videoPlayer = gameObject.AddComponent<VideoPlayer>();
            }
            else
            {
                videoPlayer = scenePlayer.gameObject.AddComponent<VideoPlayer>();
            }
        }
    }

    public void OnBecameVisible()
    {
        videoPlayer.Play();
    }
    
    public void OnBecameInvisible()
    {
        videoPlayer.Pause();
    }
}
