using UnityEngine;

public class Level4 : Level
{
    // Start is called before the first frame update
    void Start()
    {
        // Twenty cards sit in 4 rows of 5, starting at x -6. For example, index 19 is placed at
        // (6, 2.5). Each type appears twice.
        int cardNum = 20;
        double[] xNum = new double[cardNum];
        double[] yNum = new double[cardNum];

        for (int a = 0; a < cardNum; a++)
        {
            xNum[a] = -6 + 3 * (a % 5);
            yNum[a] = -5 + 2.5 * (a / 5);
        }
        int[] cardTypeArr = { 1, 1, 2, 2,   3, 3, 4, 4, 5, 5,
            6, 6, 7, 7, 8, 8,   9, 9, 10, 10 };


        setxNum(xNum);
        setyNum(yNum);
        setcardTypeArr(cardTypeArr);
        setcardNum(cardNum);
        setLevelNum(4);

        InitLevel();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
