/*
 * Lock kinds numbered 0 to 6 with no count member; CharacterTab is the zero default.
 */
namespace DefineEnum {
    public enum LockType : int {
        CharacterTab = 0,
        SkillTab = 1,
        SkillUse = 2,
        EquipmentTab = 3,
        Posion = 4,
        AutoUpgrad = 5,
        AutoEquipment = 6,
    }
}
