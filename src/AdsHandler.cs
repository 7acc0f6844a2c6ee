/*
 * Shows a banner when a level loads and hides it when the game ends, and shows interstitial or
 * rewarded ads on request only if DalmevanChinese reports one available. While a full-screen ad
 * runs, Time.timeScale is 0, and either callback sets it back to 1. Instance is set on every
 * enable.
 */
using System;
using ScriptableObjectArchitecture;
using TMPro;
using UniRx;
using UnityEngine;
using UnityEngine.UI;

public class AdsHandler : MonoBehaviour
{
    [SerializeField] private GameEvent onLevelLoaded;
    [SerializeField] private GameEvent onGameEnded;
    public static AdsHandler Instance;
    
    private void OnEnable()
    {
        Instance = this;
        
        // AddTo(this) binds both subscriptions to this component's lifetime.
        this.onLevelLoaded.Subscribe(unit =>
        {
            ShowBanner();
        }).AddTo(this);
        this.onGameEnded.Subscribe(unit =>
        {
            HideBanner();
        }).AddTo(this);
    }

    private void Start()
    {
        DalmevanChinese.SetInterstitialAdsDisplayConditions(25, 35, 1, -1);
    }

    public void ShowBanner()
    {
        DalmevanChinese.ShowBanner(null);
    }

    public void HideBanner()
    {
        DalmevanChinese.HideBanner();
    }
    
    public void ShowInterstitial()
    {
        if (DalmevanChinese.IsInterstitialAvailable())
        {
            // Pausing relies on one of the two callbacks below to restore time scale.
            Time.timeScale = 0;
            DalmevanChinese.ShowInterstitial(
                () =>
                {
                    Time.timeScale = 1;
                },
                () =>
                {
                    Time.timeScale = 1;
                }, false, null);
        }
    }

    public void ShowRewardedVideo(Action onComplete)
    {
        // With no video available, onComplete is never called and time keeps running.
        if (DalmevanChinese.IsRewardedVideoAvailable())
        {
            Time.timeScale = 0;
            // The reward runs only for a finished video, before time scale is restored.
            DalmevanChinese.ShowRewardedVideo(finished =>
            {
                if (finished) onComplete?.Invoke();
                Time.timeScale = 1;
            }, 
            () =>
            {
                Time.timeScale = 1;
            }, null);
        }
    }

}
