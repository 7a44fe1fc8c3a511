using UnityEngine;

public class ChoseOptions : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Passes the level number to every child that has a GetLevelNum receiver.
    /// </summary>
    public  void InitOptions(int Num)
    {
        BroadcastMessage("GetLevelNum", Num, SendMessageOptions.DontRequireReceiver);
    }
}
