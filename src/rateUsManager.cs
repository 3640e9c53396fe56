/*
 * Runs a star-rating popup: tapping a star lights it and every star before it. OK then either just
 * closes the popup or, at or above yourLimit, opens the store page and records rate as 1 in
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class rateUsManager : MonoBehaviour {
    public Sprite yellowStar, blackStar;
    public Button[] btns;
    public int yourLimit;//through this variable a user will give you a review according to your limit
    int ratedStars;
    public string rateLink;
    public bool press;
    void Start()
    {
        for (int i = 0; i < btns.Length; i++)
        {
                btns[i].image.sprite = blackStar;

        }
    }

    void Update()
    {


    }
    public void ok()
    {
        // press stays false until a star is chosen, so OK does nothing before that.
        if(press)
        {
        if (ratedStars < yourLimit)//if stars LESS than your limit like,4<5, it'll just close.
        {
            this.gameObject.SetActive(false);
            press = false;
        }
        else
        {
            Application.OpenURL(rateLink + Application.identifier);
            this.gameObject.SetActive(false);
            PlayerPrefs.SetInt("rate",1);
            press = false;

        }
        }
    }
    public void remindMeLater()
    {
        this.gameObject.SetActive(false);
    }

    public void rateUs(int star)
    {
        press = true;
        ratedStars = star;
        for (int i = 0; i < btns.Length; i++)
        {
            // star is a zero-based button index: star 3 lights four stars, and with yourLimit 4
            // that rating still only closes the popup.
            if (i <= star)
            {
                btns[i].image.sprite = yellowStar;
            }
            else
            {
                btns[i].image.sprite = blackStar;

            }

        }
    }
}
