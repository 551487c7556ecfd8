// Stand-in for the GSSAndroidInApp in-app billing SDK, which can't be had here. It answers unpaid:
// a purchase succeeds only when a test's own call has set PayNextPurchase, and no start or setting
// can set it.
using UnityEngine;

namespace GSSAndroidInApp {

	public interface IinAppPurchaseEvents {
		void PurchaseSuccessful(string Id);
	}

	public static class AndroidInAppPurchases {
		/// <summary>
		/// Set only by a test; the next purchase consumes it.
		/// </summary>
		public static bool PayNextPurchase;

		public static void PurchaseItem(string id, IinAppPurchaseEvents listener) {
			Debug.Log("Billing asked for " + id);
			if (!PayNextPurchase) {
				Debug.Log("Billing: " + id + " not paid");
				return;
			}
			PayNextPurchase = false;
			listener.PurchaseSuccessful(id);
		}
	}
}
