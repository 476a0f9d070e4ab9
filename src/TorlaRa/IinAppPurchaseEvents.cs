/*
 * Declares an event interface that reports a successful purchase by its SKU string.
 */
namespace TorlaRa
{
	public interface IinAppPurchaseEvents
	{
		void PurchaseSuccessful(string SKU); 
	}
}
