using UnityEngine;
using UnityEngine.SceneManagement;
public class NextLevel : MonoBehaviour
{
     string levelName;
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
        SceneManager.LoadScene(levelName);

    }
    /// <summary>
    /// Stores the scene name of the level after the given one. For example, info 3 gives "Level4".
    /// </summary>
    public void GetLevelNum(int info)
    {
        string sceneName = "Level";
        sceneName += (info+1).ToString();

        this.levelName = sceneName;
    }
}
