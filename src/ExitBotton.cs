using UnityEngine;

public class ExitBotton : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public  void OnMouseDown()
    {
        // Application.Quit has no effect when running inside the Unity editor.
        Application.Quit(); //退出游戏

    }
}
