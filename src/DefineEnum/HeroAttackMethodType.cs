/*
 * Hero attack methods numbered 0 to 9; All sits at 6 as an ordinary value, so loops up to Max 10
 * include it.
 */
namespace DefineEnum {
    public enum HeroAttackMethodType : int {
        Gun = 0,
        DroneAttack = 1,
        Mine = 2,
        Mine2 = 3,
        Mine3 = 4,
        MiniDroneAttack = 5,
        All = 6,
        Vaccine = 7,
        ShieldAttack = 8,
        DoubleAttack = 9,
        Max = 10,
    }
}
