using UnityEngine;

public class Level2 : Level
{
    // Start is called before the first frame update
    void Start()
    {
        // Twelve cards sit in 3 rows of 4. For example, index 11 is placed at (4.5, 2.5). Each
        // type appears exactly twice.
        int cardNum = 12;
        double[] xNum = new double[cardNum];
        double[] yNum = new double[cardNum];
        for (int a = 0; a < cardNum; a++)
        {
            xNum[a] = -4.5 + 3 * (a % 4);
            yNum[a] = -2.5 + 2.5 * (a / 4);
        }
        int[] cardTypeArr = { 1, 1, 2, 2, 3, 3, 4, 4 ,5,5,6,6};
        setxNum(xNum);
        setyNum(yNum);
        setcardTypeArr(cardTypeArr);
        setcardNum(cardNum);
        setLevelNum(2);
        InitLevel();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
