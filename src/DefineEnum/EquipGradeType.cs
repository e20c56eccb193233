/*
 * Five star grades at 0 to 4, so OneStar is the zero default; Max 5 is their count.
 */
namespace DefineEnum {
    public enum EquipGradeType : int {
        OneStar = 0,
        TwoStar = 1,
        ThreeStar = 2,
        FourStar = 3,
        FiveStar = 4,
        Max = 5,
    }
}
