/*
 * Moves this object right every frame at a speed scaled by the game speed. Once it passes a fixed
 * x-limit, it is placed just above the first hero and deactivated. When it touches a monster that
 * is neither dying nor dead, it passes that monster to DataManager's attack routine.
 */
using UnityEngine;

public class SwordEnegy : MonoBehaviour
{
    private Transform m_transform;

    private Vector3 EndPosition;

    void Awake()
    {
        m_transform = transform;
        // Only the x of this converted point (user x = 720) is used, as the right-hand limit.
        EndPosition = Util.instance.UserToUnityPosition(new Vector3(720, 0, 0));
    }

    void Update()
    {
        float distance = 1f * DataManager.instance.GameSpeed * Time.deltaTime;
        m_transform.localPosition 
            = new Vector3(m_transform.localPosition.x + distance,
                               m_transform.localPosition.y,
                               m_transform.localPosition.z);

        if (m_transform.localPosition.x > EndPosition.x)
        {
            // The position is reset before deactivation, so the object sits 0.02 above hero 0
            // while inactive.
            transform.localPosition = new Vector3(DataManager.instance.HeroManager[0].transform.localPosition.x, DataManager.instance.HeroManager[0].transform.localPosition.y + 0.02f, 0);
            gameObject.SetActive(false);
        }
    }


    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Monster") == true)
        {
            MonsterObject monsterObject 
                = other.gameObject.GetComponent<MonsterObject>();

            // Monsters already in DYING or DIE state are skipped, so they are not attacked again.
            if( monsterObject.Stat.CharacterState != DefineEnum.CharacterState.DYING && monsterObject.Stat.CharacterState != DefineEnum.CharacterState.DIE)
            {
                DataManager.instance.AttackMonster(monsterObject);
            }
        }
    }
}
