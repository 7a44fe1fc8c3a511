/*
 * Fills the level-select screen with six numbered tiles in two rows of three, telling each tile
 * its level number from 1 to 6.
 */
using UnityEngine;

public class LevelManger : MonoBehaviour
{
    protected GameObject Pre_Level;
    protected Vector2 newPlace;
    // Start is called before the first frame update
    void Start()
    {
        float[] xNum = { -7, -1, 5 ,-7,-1,5};
        float[] yNum = { 3 , 3, 3 ,-3,-3,-3};
        int[] levelType = { 1, 2,3 ,4 ,5 ,6 };
        // Slot 4 lands at (-1, -3) and becomes level 5.
        for (int a = 0; a < 6; a++)
        {
            Pre_Level = Resources.Load<GameObject>("LevelNum");
            newPlace.x = xNum[a];
            newPlace.y = yNum[a];
            GameObject gameObject = Instantiate(Pre_Level, 
                newPlace, Quaternion.identity, this.transform);
            LevelNum levelNum = gameObject.GetComponent<LevelNum>();
            // The tile uses this number both for its sprite and for its scene name.
            levelNum.LevelNumCreate(a+1);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
}
