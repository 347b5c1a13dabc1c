/*
 * Declares the managed side of Java's InAppPurchaseResult, which has no members here, and the
 * invoker type that its Register attribute names for wrapping a Java-side result.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Ads.Purchase {
	[Register ("com/google/android/gms/ads/purchase/InAppPurchaseResult", "", "Android.Gms.Ads.Purchase.IInAppPurchaseResultInvoker")]
	public interface IInAppPurchaseResult : IJavaObject, IDisposable {
	}

	internal class IInAppPurchaseResultInvoker : global::Java.Lang.Object, IInAppPurchaseResult {

		public IInAppPurchaseResultInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
