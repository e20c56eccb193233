/*
 * Loading states ascending from None 0 to Complete 4.
 */
namespace DefineEnum {
    public enum MainLoadingState : int {
        None = 0,
        Loading1 = 1,
        Loading2 = 2,
        Loading3 = 3,
        Complete = 4,
    }
}
