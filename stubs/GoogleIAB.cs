// Stand-in for the Google Play billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase): no store
// is reached and nothing is paid, so every purchase fails, and before init it fails as not
// initialised. Only a test's own call can switch it to paid.
using System;
using System.Linq;

public class GooglePurchase
{
	public string productId;
}

public static class GoogleIABManager
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;

	internal static void Succeed(string sku) { purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku }); }
	internal static void Fail(string error) { purchaseFailedEvent?.Invoke(error, 1); }
}

public static class GoogleIAB
{
	static string key;
	static string[] skus = new string[0];
	internal static bool paid;

	public static void init(string publicKey)
	{
		key = publicKey;
		Console.WriteLine("Billing initialised with key " + publicKey);
	}

	public static void queryInventory(string[] skus)
	{
		GoogleIAB.skus = skus;
		Console.WriteLine("Billing inventory: " + string.Join(", ", skus));
	}

	public static void purchaseProduct(string sku)
	{
		if (key == null) GoogleIABManager.Fail("Billing is not initialised");
		else if (!skus.Contains(sku)) GoogleIABManager.Fail("Unknown product " + sku);
		else if (!paid) GoogleIABManager.Fail("Payment of " + sku + " declined");
		else GoogleIABManager.Succeed(sku);
	}
}
