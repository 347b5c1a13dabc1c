// The binding's example: an app's purchase listener, called by the ads SDK (here its stand-in) for one
// product that the listener sells and one that it does not.
using System;
using Ads;
using Android.Gms.Ads.Purchase;

namespace PlayStorePurchase
{
	class ProductListener : Java.Lang.Object, IPlayStorePurchaseListener
	{
		readonly string[] products;

		public ProductListener(params string[] products)
		{
			this.products = products;
		}

		public bool IsValidPurchase(string productId)
		{
			var valid = Array.IndexOf(products, productId) >= 0;
			Console.WriteLine("isValidPurchase(\"" + productId + "\") -> " + valid);
			return valid;
		}

		public void OnInAppPurchaseFinished(IInAppPurchaseResult inAppPurchaseResult)
		{
			Console.WriteLine("onInAppPurchaseFinished(" + inAppPurchaseResult.GetType().FullName + ")");
		}
	}

	static class Program
	{
		static void Main()
		{
			var listener = new ProductListener("gold_coins");
			InAppPurchaseFlow.Start(listener.Handle, "gold_coins");
			InAppPurchaseFlow.Start(listener.Handle, "unknown_product");
		}
	}
}
