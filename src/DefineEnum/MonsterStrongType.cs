/*
 * Four strength tiers from Normal 0 to Best 3, with no count member.
 */
namespace DefineEnum {
    public enum MonsterStrongType : int {
        Normal = 0,
        Good = 1,
        Better = 2,
        Best = 3,
    }
}
