/*
 * Offers a rewarded video ad and shows purchase status in the advert panel. Start pulses whichever
 * purchase button still applies, finds the RestartManager and SoundManager, refreshes the restart
 * count and writes a status message. ShowAd relies on those references, so Start must have run
 * first. A finished ad plays the success sound and starts the RestartManager's reward animation.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class AdvertController : MonoBehaviour {

private RestartManager rm;
private SoundManager sndMan;
public Text AdMsg;
public GameObject watchAdBtn, buyGameBtn, buyGameAndProBtn, goProBtn;

/// <summary>
/// Ads are offered only while the restart count is at or below this, so a count of 40 still gets an
/// ad and 41 does not.
/// </summary>
private int maxRestarts = 40;

void Start()
    {
            // At most one button pulses: buy-game until the game is bought, then go-pro until the
            // player is pro.
            if (ObscuredPrefs.GetInt("hasBoughtGame") != 1)
                {
                LeanTween.scaleX(buyGameAndProBtn, 0.8f, 0.6f).setEase (LeanTweenType.easeInOutSine).setLoopPingPong (0);
                LeanTween.scaleY(buyGameAndProBtn, 0.8f, 0.6f).setEase (LeanTweenType.easeInOutSine).setLoopPingPong (0);
                }	

            if (ObscuredPrefs.GetInt("hasBoughtGame") == 1 && ObscuredPrefs.GetInt("hasGonePro") != 1)
                {
                    LeanTween.scaleX(goProBtn, 0.8f, 0.6f).setEase (LeanTweenType.easeInOutSine).setLoopPingPong (0);
                LeanTween.scaleY(goProBtn, 0.8f, 0.6f).setEase (LeanTweenType.easeInOutSine).setLoopPingPong (0);
                }
        
        rm = FindObjectOfType<RestartManager>();
        sndMan = FindObjectOfType<SoundManager>();
        // Refreshed here so that ShowAd compares an up-to-date restartCount against maxRestarts.
        rm.UpdateRestartCount ();
        if (ObscuredPrefs.GetInt("hasBoughtGame") == 1)
            {
            AdMsg.text = ("You bought the game!");
            }
        // Checked after the bought message so that a pro player sees this text instead.
        if (ObscuredPrefs.GetInt("hasGonePro") == 1)
            {
            AdMsg.text = ("You are a pro not golfer!");
            }
    }

public void ShowAd(){

        // A bought game blocks ads before readiness or the restart limit are checked.
        if (ObscuredPrefs.GetInt("hasBoughtGame") == 1)
        {
            AdMsg.text = ("You already bought the game!");
            sndMan.PlayRed();
        }
        else if (Advertisement.IsReady("rewardedVideo") && rm.restartCount <= maxRestarts){
                    var options = new ShowOptions { resultCallback = HandleShowResult };
                    Advertisement.Show("rewardedVideo", options);
                }
                else{
                        AdMsg.text = ("No ads to show. Please try again later.");
                        sndMan.PlayRed ();
                    }
    }

/// <summary>
/// Result callback passed to Advertisement.Show; only Finished grants the reward, while Skipped and
/// Failed show a message and play the error sound.
/// </summary>
void HandleShowResult(ShowResult result)
{
    
    switch (result)
    {
            case ShowResult.Finished:
                    AdMsg.text = ("Thanks for watching!");
                    RewardProcess ();
                break;
            case ShowResult.Skipped:
                    AdMsg.text = ("Oops... something went wrong.");
                    sndMan.PlayRed ();
                break;
            case ShowResult.Failed:
                    AdMsg.text = ("Check internet connection or try again later.");
                    sndMan.PlayRed ();
                    break;
    }
}
public void RewardProcess(){
    sndMan.PlayGreen ();
    // The coroutine runs on this behaviour, so it stops if this object is disabled or destroyed.
    StartCoroutine(rm.AnimateReward ());
}

}
