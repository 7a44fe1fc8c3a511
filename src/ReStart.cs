using UnityEngine;
using UnityEngine.SceneManagement;
public class ReStart : MonoBehaviour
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
    /// Stores the scene name of the given level itself, so a restart reloads it. For example, info
    /// 3 gives "Level3".
    /// </summary>
    public void GetLevelNum(int info)
    {
        string sceneName = "Level";
        sceneName += info.ToString();

        this.levelName = sceneName;
    }
}
