namespace DefineEnum {
    // 요정 비용대체 구매 상태.
    public enum FairyPurchaseState {
        None,
        Purchased,
    }
}
