/*
 * Runs one round of a card-matching game. A subclass supplies positions, card types, card count
 * and level number, then calls InitLevel, which shuffles the types, places one card per slot, adds
 * a pause button and starts a countdown. Cards report clicks to GetChildCard, which pairs two
 * picks, and CheckSame then removes both or turns them back down by broadcasting to every card.
 * The timer reports its value through GetTime and calls FailEnd at zero, and clearing the board
 * opens an outcome menu.
 */
using System.Collections;
using UnityEngine;

public class Level : MonoBehaviour
{
    /// <summary>
    /// IDs of the first and second pick of the current pair; -1 means that pick is still open.
    /// </summary>
    protected int cardID1 = -1;
    protected int cardID2 = -1;
    protected GameObject Pre_Cards;
    protected Vector2 newPlace;
    protected double[] xNum;
    protected double[] yNum;
    protected int[] cardTypeArr;
    /// <summary>
    /// Starts as the total card count and drops by two per match, so it also counts the cards left.
    /// </summary>
    protected int cardNum;
    protected int LevelNum;
    /// <summary>
    /// Stays -1 until the first card click, and that click is what sets the countdown running.
    /// </summary>
    protected float starttime=-1f;
    protected float endtime;
    protected float time;

    protected ArrayList ClickResult = new ArrayList();
    // Start is called before the first frame update
    void Start()
    {
            Pre_Cards = Resources.Load<GameObject>("Cards");

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    protected void InitLevel()
    {
        Pre_Cards = Resources.Load<GameObject>("Cards");
        // The bound is drawn again on each pass, and each pass swaps a random slot with slot 0;
        // drawing slot 0 leaves the array as it is. With 8 cards, a roll of 13 gives index 5.
        for (int a = 0; a < UnityEngine.Random.Range(50, 100); a++)
        {
            int index = UnityEngine.Random.Range(1, 100) % cardNum;
            int temp;
            temp = cardTypeArr[index];
            cardTypeArr[index] = cardTypeArr[0];
            cardTypeArr[0]= temp;
            

        }

            // Card IDs are slot indices, which lets CheckSame look up types by ID, so the array
            // must not be reordered after this point.
            for (int a = 0; a < cardNum ; a++)
        {
            
            newPlace.x = (float)xNum[a] ;
            newPlace.y = (float)yNum[a];
            CrateCard(cardTypeArr[a], a);
        }
        GameObject Pre_Botton;
        Pre_Botton = Resources.Load<GameObject>("Botton/Pause");
        this.newPlace.x = 11.5f;
        this.newPlace.y = 6f;
        GameObject gameObject = Instantiate(Pre_Botton,
            this.newPlace, Quaternion.identity, this.transform);
        Pause botton1 = gameObject.GetComponent<Pause>();
        InitTimer();
    }

    public Cards CrateCard(int cardType, int cardID)
    {
        GameObject gameObject = Instantiate(Pre_Cards, 
            this.newPlace, Quaternion.identity, this.transform);
        Cards card = gameObject.GetComponent<Cards>();
        card.InitCard(cardType, cardID);
        
        return card;
    }

    void GetChildCard(int info)
    {
        
        
        if (starttime == -1f)
        {
            starttime=time;
            ChangeTimerState(1);
        }
        if(cardID1 == -1)
        {
            cardID1 = info;
            
        }
        else
        {
            cardID2 = info;
            CheckSame();
        }
    }
    public int CheckSame()
    {
        if (cardTypeArr[cardID1] == cardTypeArr[cardID2])
        {
            ClickResult.Add(1);
            BroadcastMessage("GetDestoryMessage", cardID1,SendMessageOptions.DontRequireReceiver);
            BroadcastMessage("GetDestoryMessage", cardID2, SendMessageOptions.DontRequireReceiver);
            cardID1 = -1;
            cardID2 = -1;
            // Level 1 starts at 8, so the fourth match brings this to 0 and ends the round.
            cardNum -= 2;
            if (cardNum <= 0) {
                endtime = time;
                NewChoseOptions();
                ChangeTimerState(0);
            }
        }
        else
        {
            ClickResult.Add(0);
            // Every card gets this message, which flips the face-up cards not yet matched back down.
            BroadcastMessage("GetChangeStateZeroMessage" , SendMessageOptions.DontRequireReceiver);
            cardID1 = -1;
            cardID2 = -1;
        }
        return 0;
    }

    void DestoryLevel()
    {
        Object.Destroy(gameObject);
    }
    void NewChoseOptions()
    {
        GameObject Pre_meanus;
        Pre_meanus = Resources.Load<GameObject>("ChoseMeanus");
        Vector2 newPlace;
        newPlace.x = 0f;
        newPlace.y = 0f;
        GameObject gameObject =Instantiate(Pre_meanus, 
            newPlace, Quaternion.identity, this.transform);
        ChoseMeanus meanus = gameObject.GetComponent<ChoseMeanus>();
        // Level 6 gets the menu with the restart button in place of the next-level one.
        if(LevelNum != 6)
            meanus.CreateMeanus(2, LevelNum);
        else
            meanus.CreateMeanus(3, LevelNum);
        }
    void InitTimer()
    {
        GameObject Pre_Timer;
        Pre_Timer = Resources.Load<GameObject>("Timer");
        Vector2 newPlace;
        newPlace.x = 0;
        newPlace.y = 0;
        TimeMeter timeMeter = Instantiate(Pre_Timer,
        newPlace, Quaternion.identity, this.transform).GetComponent<TimeMeter>();
        // The countdown is 20 plus the cube of the level: 21 for level 1, 28 for level 2 and 236
        // for level 6.
        timeMeter.Init(20+LevelNum*LevelNum*LevelNum);
    }

    void ChangeTimerState(int info)
    {
        BroadcastMessage("ChangeRunState", info , SendMessageOptions.DontRequireReceiver);
    }
    /// <summary>
    /// Reached by a message from the timer when its count reaches zero.
    /// </summary>
    void FailEnd()
    {
        GameObject Pre_meanus;
        Pre_meanus = Resources.Load<GameObject>("ChoseMeanus");
        Vector2 newPlace;
        newPlace.x = 0f;
        newPlace.y = 0f;
        GameObject gameObject = Instantiate(Pre_meanus,
            newPlace, Quaternion.identity, this.transform);
        ChoseMeanus meanus = gameObject.GetComponent<ChoseMeanus>();
        meanus.CreateMeanus(3 ,LevelNum);
    }
        void PauseOptions()
    {
        GameObject Pre_meanus;
        Pre_meanus = Resources.Load<GameObject>("ChoseMeanus");
        Vector2 newPlace;
        newPlace.x = 0f;
        newPlace.y = 0f;
        GameObject gameObject = Instantiate(Pre_meanus,
            newPlace, Quaternion.identity, this.transform);
        ChoseMeanus meanus = gameObject.GetComponent<ChoseMeanus>();
        // Passing 0 leaves the menu's stored level number unset.
        meanus.CreateMeanus(1 , 0);
    }
    /// <summary>
    /// Receives the timer's value before it is decremented; starttime and endtime are copied from
    /// this.
    /// </summary>
    void GetTime(float time) {
        this.time = time;
        Debug.Log(this.time);
    }
    protected void setxNum(double[] xNum)
    {
        this.xNum = xNum;
    }
    protected void setyNum(double[] yNum)
    {
        this.yNum = yNum;
    }
    protected void setcardTypeArr(int[] cardTypeArr)
    {
        this.cardTypeArr = cardTypeArr;
    }
    protected void setcardNum(  int cardNum)
    {
        this.cardNum = cardNum;
    }
    protected void setLevelNum(int LevelNum)
    {
        this.LevelNum = LevelNum;
    }
}
