/// <summary>
/// Purchase worker contract: SetPurchaseCallback takes a Purchaser.PurchaseResultDelegator, Price
/// returns a string for a product, BuyProduct starts a purchase, and Update takes no arguments.
/// </summary>
internal interface PurchaserWorker {
    void SetPurchaseCallback(Purchaser.PurchaseResultDelegator cb);
    string Price(Purchaser.IAPProduct item);
    void BuyProduct(Purchaser.IAPProduct product);
    void Update();
}
