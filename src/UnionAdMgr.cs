using System;
using System.Collections.Generic;
using UnityEngine;
using AdService;

/// <summary>
/// The game's ad manager: reward video and full-screen video ads from the ad service. The service answers on
/// its own threads, so each answer is queued on unionQueue and run on the main thread by UpdateCheck, which
/// raises the handler with a code (0 loaded, 1 shown, 2 rewarded, 3 closed, or the service's error code).
/// </summary>
public class UnionAdMgr
{
	public delegate void UnionRewardAdHandler(int code, string message);
	public delegate void UnionFullScreenHandler(int code, string message);

	const int Loaded = 0;
	const int Shown = 1;
	static UnionAdMgr instance;
	public static Queue<Action> unionQueue = new Queue<Action>();

	public string RewardAdID = "";
	public string FullScreenVideoID = "";
	public event UnionRewardAdHandler unionRewardAdHandler;
	public event UnionFullScreenHandler unionFullScreenHandler;
	VideoAd rewardAd;
	VideoAd fullScreenAd;

	public static UnionAdMgr Instance()
	{
		if (instance == null)
		{
			instance = new UnionAdMgr();
		}
		return instance;
	}

	// Called by the game once a frame on the main thread: runs what the service's answers queued.
	public static void UpdateCheck()
	{
		while (true)
		{
			Action action;
			lock (unionQueue)
			{
				if (unionQueue.Count == 0) return;
				action = unionQueue.Dequeue();
			}
			action();
		}
	}

	static void Post(Action action)
	{
		lock (unionQueue) unionQueue.Enqueue(action);
	}

	static void Load(string slotId, VideoAdKind kind, Action<VideoAd> keep, Action<int, string> raise)
	{
		VideoAdService.Load(slotId, kind, ad => Post(() => { keep(ad); raise(Loaded, "loaded"); }),
			(code, message) => Post(() => raise(code, message)));
	}

	static void Show(VideoAd ad, Action<int, string> raise)
	{
		if (ad != null) ad.Show(e => Post(() => raise(Shown + (int)e, e.ToString())));
	}

	void KeepRewardAd(VideoAd ad)
	{
		rewardAd = ad;
	}

	void KeepFullScreenAd(VideoAd ad)
	{
		fullScreenAd = ad;
	}

	public void LoadRewardAd()
	{
		Load(RewardAdID, VideoAdKind.Reward, KeepRewardAd, UnionRewardAdHandlerLoaded);
	}

	public void LoadFullScreenVideoAd()
	{
		Load(FullScreenVideoID, VideoAdKind.FullScreen, KeepFullScreenAd, FullScreenVideoAdLoaded);
	}

	public void UnionRewardAdHandlerLoaded(int code, string message)
	{
		if (unionRewardAdHandler != null)
		{
			unionRewardAdHandler(code, message);
		}
	}

	public void FullScreenVideoAdLoaded(int code, string message)
	{
		if (unionFullScreenHandler != null)
		{
			unionFullScreenHandler(code, message);
		}
	}

	public bool RewardADReady()
	{
		return rewardAd != null;
	}

	public bool FullScreeVideoReady()
	{
		return fullScreenAd != null;
	}

	public void ShowRewardAd()
	{
		Show(rewardAd, UnionRewardAdHandlerLoaded);
	}

	public void ShowFullScreenVideoAd()
	{
		Show(fullScreenAd, FullScreenVideoAdLoaded);
	}

	public void DisposeRewardAds()
	{
		if (rewardAd != null)
		{
			rewardAd.Dispose();
		}
		rewardAd = null;
	}

	public void DisposeFullScreenVideoAd()
	{
		if (fullScreenAd != null)
		{
			fullScreenAd.Dispose();
		}
		fullScreenAd = null;
	}

	public void PrintLog(string message)
	{
		Debug.Log(message);
	}
}
