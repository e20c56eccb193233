/*
 * Four equipment slots numbered 0 to 3; MAX 4 is their count.
 */
namespace DefineEnum {
    public enum EquipmentType : int {
        Weapon = 0,
        Armor = 1,
        Shield = 2,
        Helmet = 3,
        MAX = 4,
    }
}
