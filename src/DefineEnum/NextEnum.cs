/*
 * States None, GettingPath, Complete and Error at 0 to 3; Max 4 counts them.
 */
namespace DefineEnum {
    public enum NextEnum : int {
        None = 0,
        GettingPath = 1,
        Complete = 2,
        Error = 3,
        Max = 4,
    }
}
