using UnityEngine;
using UnityEngine.SceneManagement;
public class StartBotton : MonoBehaviour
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
        // Build index 1 is the same scene the level-choice button loads.
        SceneManager.LoadScene(1);

    }
}
