/*
 * When cargo hits an env-tagged collider, it is unparented and retagged so later hits are ignored.
 * The reset button is hidden, and the level fails three seconds later.
 */
using UnityEngine;

public class iamDown : MonoBehaviour {
    public GameObject resetbtn;

    // Use this for initialization
    void Start () {
       resetbtn = GameObject.Find("reset");
    }
	
    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "env" && gameObject.tag == "cargo")
        {
            gameObject.transform.parent = null;

            gameObject.tag = "change";
            if (resetbtn)
            {
                resetbtn.SetActive(false);
            }
            Invoke("fail", 3f);
        }

    }
    public void fail()
    {
        GameManager.instance.levelFailed();
    }
}
