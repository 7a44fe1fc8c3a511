using UnityEngine;

public class Cards : MonoBehaviour
{
    public int cardState = 0;
    public int cardType;
    public int cardID;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void InitCard(int cardType,int cardID) {
        this.cardType = cardType;
        this.cardID = cardID;
        GetComponent<SpriteRenderer>().sprite = null ;
        ChangeImage();
    }

    /// <summary>
    /// The clip path comes from the card type. For example, type 5 loads "Music/Music (5)".
    /// </summary>
    public void OnMouseDown() {
        string clipPath = "Music/Music";
        clipPath += " (";
        clipPath += cardType.ToString();
        clipPath += ")";
        Debug.Log("Click:ID=" + cardID);
        GetComponent<AudioSource>().clip = Resources.Load<AudioClip>(clipPath);
        // The sound plays on every click, even on a face-up card.
        GetComponent<AudioSource>().Play();
        // Only a face-down card reports to the level, so one card cannot fill both pick slots.
        if (cardState == 0)
        {
            cardState = 1;
            ChangeImage();
            SendMessageUpwards("GetChildCard",cardID , SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// The card image is hidden after 1 s, so the player still sees the mismatched pair briefly.
    /// </summary>
    public void GetChangeStateZeroMessage()
    {
        if (cardState == 1)
            cardState = 0;
        Invoke("ChangeImage",1);

    }
    /// <summary>
    /// Every card receives this broadcast, but only the card with the matching ID leaves play at
    /// once (state 2) and is destroyed 1 s later.
    /// </summary>
    public void GetDestoryMessage(int info)
    {
        ChangeImage();
        if (cardID == info)
        {
            cardState = 2;
            Object.Destroy(gameObject, 1);
        }
    }
    /// <summary>
    /// Any state other than 0 or 1 leaves the sprite unchanged.
    /// </summary>
    void ChangeImage() {
        if(cardState == 0)
        {
            GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(null);
        }
        if(cardState == 1)
        {
            GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Image/MusicIcon");
        }
    }
}
