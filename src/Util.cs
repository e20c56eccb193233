using UnityEngine;

// 화면 좌표(세로 720x1280, 픽셀)와 유니티 좌표(화면 높이 2, 가운데 0) 사이.
public class Util
{
    private static Util _instance;

    public static Util instance
    {
        get
        {
            if (_instance == null)
                _instance = new Util();
            return _instance;
        }
    }

    public Vector3 UserToUnityPosition(Vector3 position)
    {
        return new Vector3((position.x - 360.0f) / 640.0f, (position.y - 640.0f) / 640.0f, position.z);
    }

    // 화면의 왼쪽과 오른쪽 끝 사이에 있는지.
    public bool isObjectInScreen(Transform rect)
    {
        float x = rect.position.x;
        return x >= UserToUnityPosition(Vector3.zero).x && x <= UserToUnityPosition(new Vector3(720, 0, 0)).x;
    }
}
