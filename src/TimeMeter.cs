/*
 * Counts down once a second while running, shows the count in a UI text and reports it upward,
 * then ends the level through FailEnd at zero.
 */
using UnityEngine;
using UnityEngine.UI;
public class TimeMeter : MonoBehaviour
{
    int state = 0;
    float max_time = 1;
    Text text;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void ChangeRunState(int state) {
        this.state = state;
        if (state == 1)
        {
            // Cancelling first means a repeated request to run still leaves a single Timer chain.
            CancelInvoke("Timer");
            Invoke("Timer",0.5f);
        }
            
    }

    public void Init(float max_time) {
        this.max_time = max_time;
        text = GameObject.Find("Canvas/Text").GetComponent<Text>();
        text.text = this.max_time.ToString();
        Invoke("Timer", 1f);
    }

    void Timer()
    {

        SendMessageUpwards("GetTime", this.max_time , SendMessageOptions.DontRequireReceiver);
        this.max_time --;
        if (state == 1)
        {
            Invoke("Timer", 1f);
        }
            text.text = max_time.ToString();
        if (this.max_time <= 0)
        {
            SendMessageUpwards("FailEnd", SendMessageOptions.DontRequireReceiver);
            // This removes only the component; the game object stays.
            Object.Destroy(this);
        }
    }

}
