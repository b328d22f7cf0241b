/*
 * Drives the paddle tagged Racket to the left while a pointer holds this UI element, and stops it
 * when that same pointer lifts. The file also declares contracts for ad clients, ad events and
 * in-app purchases, plus the Gender and AdPosition enums, none of which TouchPad itself uses. A
 * press records which pointer started the hold, so only that pointer's release can end it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Declares how a full-screen ad is created, loaded with a request, checked for readiness,
    /// shown and torn down, and how a purchase listener is registered together with an Android
    /// public key.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);
        void LoadAd(AdRequest request);
        bool IsLoaded();
        void ShowInterstitial();
        void DestroyInterstitial();
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }
}
namespace GoogleMobileAds.Api
{
 public interface IInAppPurchaseResult
 {
  void FinishPurchase();
  string ProductId { get; }
 }
}
namespace GoogleMobileAds.Common
{
 /// <summary>
 /// Mirrors IInAppPurchaseHandler's finished and validity callbacks, without the key property.
 /// </summary>
 internal interface IInAppPurchaseListener
 {
  void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);
  bool FireIsValidPurchase(string sku);
 }
}
namespace GoogleMobileAds.Api
{
 public interface IInAppPurchaseHandler
 {
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);
        string AndroidPublicKey { get; }
        bool IsValidPurchase(string sku);
 }

 public enum Gender
 {
            Unknown,
            Male,
            Female
 }
}
namespace GoogleMobileAds.Common{
    /// <summary>
    /// Lists the callbacks raised over an ad's lifecycle. Only the failure callback carries data, a
    /// message string.
    /// </summary>
    internal interface IAdListener{
        void FireAdLoaded ();
        void FireAdFailedToLoad (string message);
        void FireAdOpened ();
        void FireAdClosing ();
        void FireAdClosed ();
        void FireAdLeftApplication ();
    }
}
namespace GoogleMobileAds.Api
{
 public enum AdPosition
        {
            Top,
            Bottom,
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight
        }
}
namespace GoogleMobileAds.Common
{
 /// <summary>
 /// Unlike the interstitial client, size and position are fixed when the banner is created, and it
 /// offers show and hide instead of a readiness check.
 /// </summary>
 internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        void LoadAd(AdRequest request);
        void ShowBannerView();
        void HideBannerView();
        void DestroyBannerView();
    }
}
public class TouchPad : MonoBehaviour , IPointerDownHandler, IPointerUpHandler
{
    /// <summary>
    /// Sets the paddle's horizontal speed on its Rigidbody2D. RightTouchPad has its own field, so
    /// the two directions can use different speeds.
    /// </summary>
    public float moveSpeed = 5f;

    /// <summary>
    /// Stays true for the whole hold, so further presses are ignored until the recorded pointer
    /// lifts.
    /// </summary>
    private bool touched;
    private int pointerID;

    private void Awake()
    {
        touched = false;
    }


    public void OnPointerDown(PointerEventData data)
    {
        if (!touched)
        {
            touched = true;
            pointerID = data.pointerId;
            // Looks the paddle up by tag on every press. If no object has the tag, the hold still
            // starts but nothing moves.
            GameObject racket = GameObject.FindGameObjectWithTag("Racket");
            if(racket != null)
            {
                racket.GetComponent<Rigidbody2D>().velocity = Vector2.left * moveSpeed;
            }
        }
    }

    public void OnPointerUp(PointerEventData data)
    {
        // Ignores releases from other pointers, so touched stays true until the recorded pointer
        // lifts.
        if(data.pointerId == pointerID)
        {
            GameObject racket = GameObject.FindGameObjectWithTag("Racket");
            if (racket != null && racket.GetComponent<Rigidbody2D>().velocity.x < 0f)
            {
                // Lifting stops the paddle unless a later right press moves it.
                racket.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            }
            // Resets the hold even when the paddle was left moving right, so this pad can be
            // pressed again.
            touched = false;
            
        }
    }
}
