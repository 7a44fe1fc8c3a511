/*
 * A clickable level tile that shows a number sprite and loads the scene named after its level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class LevelNum : MonoBehaviour
{
    private int levelNum;
    private int levelState = 1;
    string LevelName = "Level";

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void LevelNumCreate(int LevelN) {
        this.levelNum = LevelN;
        string spritePath = "Image/number_";
        spritePath += (LevelN-1).ToString();
        // This appends to the name, so it must run only once per tile; level 3 gives sprite
        // number_2 and scene Level3.
        this.LevelName += levelNum.ToString();
        GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(spritePath);
    }
    public void OnMouseDown() {
        if (levelState != 0)
        {
            SceneManager.LoadScene(LevelName);
        }
    }
}
