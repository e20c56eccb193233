/*
 * Market kinds Google 0, Apple 1 and Onestore 2; Max 3 is their count.
 */
namespace DefineEnum {
    public enum MarketType : int {
        Google = 0,
        Apple = 1,
        Onestore = 2,
        Max = 3,
    }
}
