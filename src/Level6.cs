/*
 * Sets up the sixth level as a 28-slot grid of seven columns by four rows, then hands the
 * positions, types and count to the shared level setup.
 */
using UnityEngine;

public class Level6 : Level
{
    // Start is called before the first frame update
    void Start()
    {
        int cardNum = 28;
        double[] xNum = new double[cardNum];
        double[] yNum = new double[cardNum];
        for (int a = 0; a < cardNum; a++)
        {
            // Slot 10 sits in column 3, row 1: x = -9 + 9 = 0 and y = -5 + 2.5 = -2.5.
            xNum[a] = -9 + 3 * (a % 7);
            yNum[a] = -5 + 2.5 * (a / 7);
        }
        int[] cardTypeArr = { 1, 1, 2, 2, 3, 3, 
            4, 4, 5, 5, 6, 6, 7, 7, 8, 8,
            9, 9, 10, 10, 11, 11, 12, 12,
            13, 13, 14, 14, 15, 15};
        setxNum(xNum);
        setyNum(yNum);
        setcardTypeArr(cardTypeArr);
        setcardNum(cardNum);
        setLevelNum(6);

        InitLevel();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
