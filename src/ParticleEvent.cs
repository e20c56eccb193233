/// <summary>
/// Particle events None 0 as the default, Attack 1 and UI 2.
/// </summary>
public enum ParticleEvent : int {
    None = 0,
    Attack = 1,
    UI = 2,
}
