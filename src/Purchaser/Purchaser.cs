/*
 * Declares an empty product enum and a purchase-result callback delegate.
 */
namespace Purchaser
{
    public enum IAPProduct { }
    public delegate void PurchaseResultDelegator(IAPProduct product, bool success);
}
