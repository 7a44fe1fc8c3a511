using UnityEngine;

public class Pause : MonoBehaviour
{
    public int Num;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnMouseDown()
    {
        // State 0 stops the timer from rescheduling itself; PauseOptions then opens the pause menu
        // on the level.
        SendMessageUpwards("ChangeTimerState", 0, SendMessageOptions.DontRequireReceiver);
        SendMessageUpwards("PauseOptions" , SendMessageOptions.DontRequireReceiver);

    }
}
