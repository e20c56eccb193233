/*
 * Six tab kinds numbered 0 to 5, with no count member.
 */
namespace DefineEnum {
    public enum ActiveTabType : int {
        Story = 0,
        Character = 1,
        Skill = 2,
        Equipment = 3,
        Store = 4,
        Achievement = 5,
    }
}
