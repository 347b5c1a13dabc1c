using Android.Gms.Ads.Purchase;
using Android.Runtime;
using Xunit;

namespace Tests
{
	public class PlayStorePurchaseListenerTests
	{
		const string IsValidPurchase = "(Ljava/lang/String;)Z";
		const string OnInAppPurchaseFinished = "(Lcom/google/android/gms/ads/purchase/InAppPurchaseResult;)V";
		/// <summary>
		/// A class with no methods is enough for a result, since the result interface declares
		/// none.
		/// </summary>
		static readonly JavaClass InAppPurchaseResult = new JavaClass("com/google/android/gms/ads/purchase/InAppPurchaseResult");

		class Listener : Java.Lang.Object, IPlayStorePurchaseListener
		{
			public string Asked;
			public IInAppPurchaseResult Finished;

			public bool IsValidPurchase(string productId)
			{
				Asked = productId;
				return productId == "coins";
			}

			public void OnInAppPurchaseFinished(IInAppPurchaseResult inAppPurchaseResult)
			{
				Finished = inAppPurchaseResult;
			}
		}

		[Fact]
		public void JavaCallsReachTheManagedListenerThroughItsConnectors()
		{
			var listener = new Listener();
			// "coins" is the only product this listener accepts, so this call gives true and the
			// "gems" call gives false.
			Assert.True((bool)JavaVM.CallMethod(listener.Handle, "isValidPurchase", IsValidPurchase, JavaVM.NewRef("coins")));
			Assert.Equal("coins", listener.Asked);
			Assert.False((bool)JavaVM.CallMethod(listener.Handle, "isValidPurchase", IsValidPurchase, JavaVM.NewRef("gems")));

			var result = new JavaObject(InAppPurchaseResult);
			JavaVM.CallMethod(listener.Handle, "onInAppPurchaseFinished", OnInAppPurchaseFinished, JavaVM.NewRef(result));
			// The listener does not receive the JavaObject itself but an invoker around it, whose
			// handle refers to that same object, as the next line checks.
			Assert.Equal("Android.Gms.Ads.Purchase.IInAppPurchaseResultInvoker", listener.Finished.GetType().FullName);
			Assert.Same(result, JavaVM.Target(listener.Finished.Handle));
		}

		[Fact]
		public void JavaListenerIsWrappedByItsInvoker()
		{
			object finished = null;
			var javaClass = new JavaClass("com/google/android/gms/ads/purchase/PlayStorePurchaseListener")
				.Method("isValidPurchase", IsValidPurchase, (self, args) => (string)JavaVM.Target(args[0]) == "coins")
				.Method("onInAppPurchaseFinished", OnInAppPurchaseFinished, (self, args) => finished = JavaVM.Target(args[0]));
			var handle = JavaVM.NewRef(new JavaObject(javaClass));

			// The handle refers to a Java-side object, not a managed peer, so GetObject gives an
			// invoker; the assertion checks that it is the listener invoker.
			var listener = Java.Lang.Object.GetObject<IPlayStorePurchaseListener>(handle, JniHandleOwnership.DoNotTransfer);
			Assert.Equal("Android.Gms.Ads.Purchase.IPlayStorePurchaseListenerInvoker", listener.GetType().FullName);
			Assert.True(listener.IsValidPurchase("coins"));
			Assert.False(listener.IsValidPurchase("gems"));

			var result = new JavaObject(InAppPurchaseResult);
			// The result is wrapped before it is passed; the lambda then receives the object
			// behind the reference that the invoker sends, which must be the original one.
			listener.OnInAppPurchaseFinished(Java.Lang.Object.GetObject<IInAppPurchaseResult>(JavaVM.NewRef(result), JniHandleOwnership.DoNotTransfer));
			Assert.Same(result, finished);
		}
	}
}
