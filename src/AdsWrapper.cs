/*
 * Abstract base for one ad provider. Subclasses implement loading, availability checks, showing,
 * pause/resume handling and reloading, while the shared fields track the ad type, result state,
 * play count and failure count.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public abstract class AdsWrapper
{
	public int m_playCount;
	public DefineEnum.AdsType mAdsType;
	
	public DefineEnum.AdsResultType mAdsState ;
	public int mFailedCount;
	protected AdsWrapper() {}

	public int PlayCount
	{
		get { return m_playCount; }
	}

	public abstract void InitAds(string Version );
	public abstract bool IsAvailable();
	public abstract bool TryShow();
	public abstract void onPause ();
	public abstract void onResume();
	public abstract string getName ();
	public abstract bool IsLoading ();
	public abstract void ReLoad();
	
}
