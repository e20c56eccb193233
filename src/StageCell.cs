using UnityEngine;

public class StageCell : MonoBehaviour
{
    public Transform CellTrans = null;
    public int Index = 0;
    public StageObject[] StageObjects = null;

    public GameObject[] PrevNextWorldObjects = null;
    public UILabel[] PrevNextWorldLabels = null;        //이동했을때 스테이지 명.

    // Use this for initialization
    void Start()
    {        
    }

    // Update is called once per frame
    void Update()
    {
    }
}
