// Stand-in for Prime31's Google Play billing plugin: the purchase record handed to purchase callbacks.
namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
	}
}
