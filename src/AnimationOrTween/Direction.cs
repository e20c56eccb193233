/*
 * Play direction as a signed integer: Reverse is -1, Toggle 0 and Forward 1.
 */
namespace AnimationOrTween {
    [DoNotObfuscateNGUI]
    public enum Direction : int {
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }
}
