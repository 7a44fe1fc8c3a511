using UnityEngine;

public class Level5 : Level
{
    // Start is called before the first frame update
    void Start()
    {
        // Twenty-four cards sit in 4 rows of 6, starting at x -7. For example, index 23 is placed
        // at (8, 2.5). Each type appears twice.
        int cardNum = 24;
        double[] xNum = new double[cardNum];
        double[] yNum = new double[cardNum];
        for (int a = 0; a < cardNum; a++)
        {
            xNum[a] = -7 + 3 * (a % 6);
            yNum[a] = -5 + 2.5 * (a / 6);
        }
        int[] cardTypeArr = { 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6,
            7, 7, 8, 8, 9, 9, 10, 10, 11, 11, 12, 12 };


        setxNum(xNum);
        setyNum(yNum);
        setcardTypeArr(cardTypeArr);
        setcardNum(cardNum);
        setLevelNum(5);

        InitLevel();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
