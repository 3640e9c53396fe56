using UnityEngine;

public class cargoManager : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    { 

        activeCargo();
    }


    // Update is called once per frame
    void Update()
    {
         
    }

    public void activeCargo()
    {
        // Child order must match level numbers; an index past the last child throws.
        this.transform.GetChild(PlayerPositionManager.currentLevel).gameObject.SetActive(true);
    }
}
