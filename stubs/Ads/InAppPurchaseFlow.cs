// Stand-in for the Java side of the ads SDK's in-app purchase flow; ads and billing are not rebuilt.
// It asks the app's PlayStorePurchaseListener whether a product may be bought and, only when it may,
// tells the listener the purchase finished, with a Java-side InAppPurchaseResult. It takes no payment
// and reports none.
using System;
using Android.Runtime;

namespace Ads
{
	public static class InAppPurchaseFlow
	{
		static readonly JavaClass InAppPurchaseResult = new JavaClass("com/google/android/gms/ads/purchase/InAppPurchaseResult");

		// Returns whether the listener was told the purchase finished.
		public static bool Start(IntPtr listener, string productId)
		{
			var product = JavaVM.NewRef(productId);
			var valid = (bool)JavaVM.CallMethod(listener, "isValidPurchase", "(Ljava/lang/String;)Z", product);
			JavaVM.DeleteRef(product);
			if (!valid)
				return false;
			var result = JavaVM.NewRef(new JavaObject(InAppPurchaseResult));
			JavaVM.CallMethod(listener, "onInAppPurchaseFinished", "(Lcom/google/android/gms/ads/purchase/InAppPurchaseResult;)V", result);
			JavaVM.DeleteRef(result);
			return true;
		}
	}
}
