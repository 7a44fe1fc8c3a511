using UnityEngine;

public class Countinue : MonoBehaviour
{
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
        // State 1 resumes the level timer; "Countinue" then reaches the parent menu, which
        // destroys itself along with this button.
        SendMessageUpwards("ChangeTimerState",1, SendMessageOptions.DontRequireReceiver);
        SendMessageUpwards("Countinue", SendMessageOptions.DontRequireReceiver);

    }
}
