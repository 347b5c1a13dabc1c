/*
 * Lets managed code call a Java-side purchase listener, and lets Java call a managed one. Outward,
 * each public method looks up its method ID once, on the class reference taken in the constructor,
 * and calls it through JNI on Handle. Inward, each static handler caches a delegate to its n_
 * method. That method resolves the managed listener and its arguments from raw references and
 * forwards the call. Every method lookup needs the class reference, which lives until Dispose.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Ads.Purchase {
	/// <summary>
	/// Wraps a Java-side PlayStorePurchaseListener, and holds the connectors through which Java calls a
	/// managed one.
	/// </summary>
	internal class IPlayStorePurchaseListenerInvoker : global::Java.Lang.Object, IPlayStorePurchaseListener {

		/// <summary>
		/// Global reference to the wrapped object's Java class; it is a global one so that it stays
		/// valid after the constructor, unlike the local reference it is made from.
		/// </summary>
		IntPtr class_ref;

		public IPlayStorePurchaseListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
			// GetObjectClass gives a local reference; it is promoted to a global one and the local
			// is deleted, so only the global is kept.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and reset keep a second Dispose from deleting the class reference
			// again; base.Dispose then releases the object's own handle.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static Delegate cb_isValidPurchase_Ljava_lang_String_;
		static Delegate GetIsValidPurchase_Ljava_lang_String_Handler ()
		{
			// The delegate is created on first request and reused afterwards, so every
			// registration gets the same delegate.
			if (cb_isValidPurchase_Ljava_lang_String_ == null)
				cb_isValidPurchase_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsValidPurchase_Ljava_lang_String_);
			return cb_isValidPurchase_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes the env, the listener's reference and the string's reference; neither
		/// reference is owned here (DoNotTransfer), so none is released.
		/// </summary>
		static bool n_IsValidPurchase_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_productId)
		{
			var __this = global::Java.Lang.Object.GetObject<IPlayStorePurchaseListener> (native__this, JniHandleOwnership.DoNotTransfer);
			string productId = JNIEnv.GetString (native_productId, JniHandleOwnership.DoNotTransfer);
			return __this.IsValidPurchase (productId);
		}

		IntPtr id_isValidPurchase_Ljava_lang_String_;
		public bool IsValidPurchase (string productId)
		{
			// Zero means the ID has not been looked up yet; once found, it is kept per instance.
			if (id_isValidPurchase_Ljava_lang_String_ == IntPtr.Zero)
				id_isValidPurchase_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isValidPurchase", "(Ljava/lang/String;)Z");
			// The Java string is a local reference, deleted once the call returns.
			IntPtr native_productId = JNIEnv.NewString (productId);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_isValidPurchase_Ljava_lang_String_, new JValue (native_productId));
			JNIEnv.DeleteLocalRef (native_productId);
			return __ret;
		}

		static Delegate cb_onInAppPurchaseFinished_Lcom_google_android_gms_ads_purchase_InAppPurchaseResult_;
		static Delegate GetOnInAppPurchaseFinished_Lcom_google_android_gms_ads_purchase_InAppPurchaseResult_Handler ()
		{
			if (cb_onInAppPurchaseFinished_Lcom_google_android_gms_ads_purchase_InAppPurchaseResult_ == null)
				cb_onInAppPurchaseFinished_Lcom_google_android_gms_ads_purchase_InAppPurchaseResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnInAppPurchaseFinished_Lcom_google_android_gms_ads_purchase_InAppPurchaseResult_);
			return cb_onInAppPurchaseFinished_Lcom_google_android_gms_ads_purchase_InAppPurchaseResult_;
		}

		static void n_OnInAppPurchaseFinished_Lcom_google_android_gms_ads_purchase_InAppPurchaseResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inAppPurchaseResult)
		{
			var __this = global::Java.Lang.Object.GetObject<IPlayStorePurchaseListener> (native__this, JniHandleOwnership.DoNotTransfer);
			var inAppPurchaseResult = global::Java.Lang.Object.GetObject<IInAppPurchaseResult> (native_inAppPurchaseResult, JniHandleOwnership.DoNotTransfer);
			__this.OnInAppPurchaseFinished (inAppPurchaseResult);
		}

		IntPtr id_onInAppPurchaseFinished_Lcom_google_android_gms_ads_purchase_InAppPurchaseResult_;
		public void OnInAppPurchaseFinished (IInAppPurchaseResult inAppPurchaseResult)
		{
			if (id_onInAppPurchaseFinished_Lcom_google_android_gms_ads_purchase_InAppPurchaseResult_ == IntPtr.Zero)
				id_onInAppPurchaseFinished_Lcom_google_android_gms_ads_purchase_InAppPurchaseResult_ = JNIEnv.GetMethodID (class_ref, "onInAppPurchaseFinished", "(Lcom/google/android/gms/ads/purchase/InAppPurchaseResult;)V");
			// A null result is passed to Java as a zero reference.
			JNIEnv.CallVoidMethod (Handle, id_onInAppPurchaseFinished_Lcom_google_android_gms_ads_purchase_InAppPurchaseResult_, new JValue (inAppPurchaseResult == null ? IntPtr.Zero : inAppPurchaseResult.Handle));
		}
	}
}
