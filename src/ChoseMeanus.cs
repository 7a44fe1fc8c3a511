/*
 * Builds a two-button menu under this object for one of three outcomes chosen by an integer code:
 * a resume, next-level or restart button at x = 3, each paired with a level-select button at x =
 * -3. The stored level number is broadcast right after the next-level or restart button is made,
 * so that button knows which scene to load. A resume click reaches back here through Countinue,
 * which removes the whole menu.
 */
using UnityEngine;

public class ChoseMeanus : MonoBehaviour
{
    protected GameObject Pre_Botton;
    protected Vector2 newPlace;
    protected int levelNum;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void CreateMeanus(int type,int levelNum)
    {
        // Zero or a negative number, as the pause menu passes, leaves the stored level untouched.
        if(levelNum>0)
            this.levelNum = levelNum;
        // Codes other than 1, 2 and 3 build nothing.
        if (type == 1) CreatePauseMeanus();
        if (type == 2) CreateEndMeanus();
        if (type == 3) CreateFailMeanus();
    }

    void CreatePauseMeanus()
    {
        Pre_Botton = Resources.Load<GameObject>("Botton/Countinue");
        newPlace.x = 3f;
        newPlace.y = 0f;
        GameObject gameObject = Instantiate(Pre_Botton,
           newPlace, Quaternion.identity, this.transform);
        Countinue botton = gameObject.GetComponent<Countinue>();

        Pre_Botton = Resources.Load<GameObject>("Botton/LevelChose");
        newPlace.x = -3f;
        newPlace.y = 0f;
        gameObject = Instantiate(Pre_Botton,
            newPlace, Quaternion.identity, this.transform);
        LevelCHose botton2 = gameObject.GetComponent<LevelCHose>();
    }

    void CreateEndMeanus()
    {
        Pre_Botton = Resources.Load<GameObject>("Botton/NextLevel");
        newPlace.x = 3f;
        newPlace.y = 0f;
        GameObject gameObject = Instantiate(Pre_Botton,
            newPlace, Quaternion.identity, this.transform);
        NextLevel botton = gameObject.GetComponent<NextLevel>();
        // The broadcast runs at once, so it reaches the button just instantiated but not the
        // level-select one made next; NextLevel adds one, so level 3 gives scene Level4.
        BroadcastMessage("GetLevelNum", levelNum, SendMessageOptions.DontRequireReceiver);

        Pre_Botton = Resources.Load<GameObject>("Botton/LevelChose");
        newPlace.x = -3f;
        newPlace.y = 0f;
       gameObject = Instantiate(Pre_Botton,
            newPlace, Quaternion.identity, this.transform);
        LevelCHose botton2 = gameObject.GetComponent<LevelCHose>();
    }
    void CreateFailMeanus()
    {
        Pre_Botton = Resources.Load<GameObject>("Botton/ReStart");
        newPlace.x = 3f;
        newPlace.y = 0f;
        GameObject gameObject = Instantiate(Pre_Botton ,
            newPlace, Quaternion.identity, this.transform);
        ReStart botton = gameObject.GetComponent<ReStart>();
        // ReStart keeps the number as it is, so level 3 reloads Level3.
        BroadcastMessage("GetLevelNum", levelNum, SendMessageOptions.DontRequireReceiver);

        Pre_Botton = Resources.Load<GameObject>("Botton/LevelChose");
        newPlace.x = -3f;
        newPlace.y = 0f;
        gameObject = Instantiate(Pre_Botton,
            newPlace, Quaternion.identity, this.transform);
        LevelCHose botton2 = gameObject.GetComponent<LevelCHose>();
    }
    /// <summary>
    /// Reached by message from the resume button, after it has already restarted the timer.
    /// </summary>
    void Countinue()
    {
        Object.Destroy(gameObject);
    }
}
