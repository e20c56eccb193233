/*
 * Two game modes: Single is the zero default and Boss is 1.
 */
namespace DefineEnum {
    public enum GameMode : int {
        Single = 0,
        Boss = 1,
    }
}
