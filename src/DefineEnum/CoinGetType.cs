/*
 * Coin get kinds numbered 0 to 4, with None as the zero default and no count member.
 */
namespace DefineEnum {
    public enum CoinGetType : int {
        None = 0,
        Achievement = 1,
        MagicStone = 2,
        Store = 3,
        TreasureBox = 4,
    }
}
