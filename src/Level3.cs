using UnityEngine;

public class Level3 : Level
{
    // Start is called before the first frame update
    void Start()
    {
        // Sixteen cards sit in 4 rows of 4, starting at y -5. For example, index 15 is placed at
        // (4.5, 2.5). Each type appears twice.
        int cardNum = 16;
        double[] xNum = new double[cardNum];
        double[] yNum = new double[cardNum];
        for (int a = 0; a < cardNum; a++)
        {
            xNum[a] = -4.5 + 3 * (a % 4);
            yNum[a] = -5 + 2.5 * (a / 4);
        }
        int[] cardTypeArr = { 1, 1, 2, 2,   3, 3, 4, 4 ,
            5, 5,   6, 6, 7, 7, 8, 8};

        setxNum(xNum);
        setyNum(yNum);
        setcardTypeArr(cardTypeArr);
        setcardNum(cardNum);
        setLevelNum(3);

        InitLevel();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
