/*
 * Binds a Java purchase listener interface to .NET, and each Register attribute pairs a member
 * with its Java name, JNI signature and an invoker handler that carries calls between the two
 * runtimes.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Ads.Purchase {
	[Register ("com/google/android/gms/ads/purchase/PlayStorePurchaseListener", "", "Android.Gms.Ads.Purchase.IPlayStorePurchaseListenerInvoker")]
	public interface IPlayStorePurchaseListener : IJavaObject, IDisposable {
		/// <summary>
		/// The JNI signature takes a Java String and returns a boolean (Z).
		/// </summary>
		[Register ("isValidPurchase", "(Ljava/lang/String;)Z", "GetIsValidPurchase_Ljava_lang_String_Handler:Android.Gms.Ads.Purchase.IPlayStorePurchaseListenerInvoker, Xamarin.GooglePlayServices.Ads")] 
		bool IsValidPurchase (string productId);

		/// <summary>
		/// Returns void (V), and the result argument crosses over as the Java InAppPurchaseResult
		/// type.
		/// </summary>
		[Register ("onInAppPurchaseFinished", "(Lcom/google/android/gms/ads/purchase/InAppPurchaseResult;)V", "GetOnInAppPurchaseFinished_Lcom_google_android_gms_ads_purchase_InAppPurchaseResult_Handler:Android.Gms.Ads.Purchase.IPlayStorePurchaseListenerInvoker, Xamarin.GooglePlayServices.Ads")] 
		void OnInAppPurchaseFinished (Android.Gms.Ads.Purchase.IInAppPurchaseResult inAppPurchaseResult);

	}
}
