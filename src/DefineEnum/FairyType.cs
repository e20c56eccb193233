/*
 * Fairy kinds Healer 0 and Attaker 1; Max 2 is their count.
 */
namespace DefineEnum {
    public enum FairyType : int {
        Healer = 0,
        Attaker = 1,
        Max = 2,
    }
}
