using UnityEngine;
using UnityEngine.SceneManagement;
public class LevelCHose : MonoBehaviour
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
        // Loads the scene at build index 1, the same scene the start button loads.
        SceneManager.LoadScene(1);

    }
}
