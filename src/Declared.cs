// Types that the game's scripts only name (fields, lists, events); nothing in this part of the game uses their members.
using UnityEngine;

public class HDStorageObject<T> { }
public class CoinObject : MonoBehaviour { }
public class BonusMissile : MonoBehaviour { }
public class HeroMissile : MonoBehaviour { }
public class MineObject : MonoBehaviour { }
public class ItemObject : MonoBehaviour { }
public class RuneObject : MonoBehaviour { }
public class TicketObject : MonoBehaviour { }
public class couponObject { }
public class SkillButtonObject : MonoBehaviour { }
public class WaveButtonObject : MonoBehaviour { }
public class SuperAttackSkillObject : MonoBehaviour { }
public class AchievementObject : MonoBehaviour { }
public class StageObject : MonoBehaviour { }
public enum HDCountryCode { }
public enum SceneType { None }
