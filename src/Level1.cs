using UnityEngine;

public class Level1 : Level
{
    // Start is called before the first frame update
    void Start()
    {
        // Eight cards sit in 4 columns 3 apart, in rows 2.5 apart. For example, index 5 is placed
        // at (-1.5, 0). Each type appears exactly twice.
        int cardNum = 8;
        double[] xNum = new double[cardNum];
        double[] yNum = new double[cardNum];
            for (int a = 0; a < cardNum; a++)
            {
                xNum[a] = -4.5 + 3 * (a % 4);
                yNum[a] = -2.5 + 2.5 * (a / 4);
            }
        int[] cardTypeArr = { 1, 1, 2, 2, 3, 3, 4, 4 };
        setxNum(xNum);
        setyNum(yNum);
        setcardTypeArr(cardTypeArr);
        setcardNum(cardNum);
        setLevelNum(1);

        InitLevel();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
