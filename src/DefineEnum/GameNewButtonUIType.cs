/*
 * Three new-button kinds numbered 0 to 2; MAX 3 is their count.
 */
namespace DefineEnum {
    public enum GameNewButtonUIType : int {
        EQUIPMENT = 0,
        MISSION = 1,
        DRONE = 2,
        MAX = 3,
    }
}
