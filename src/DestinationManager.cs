/*
 * Marks arrival of an object carrying the configured tag at this destination. On trigger entry it
 * swaps to the destination camera, shows fireworks and plays sounds, then freezes that object's
 * Rigidbody after one second and reports level completion after seven; a solid collision reports
 * completion immediately.
 */
using UnityEngine;

public class DestinationManager : MonoBehaviour
{
    private GameManager mGameManager;
    private Rigidbody  playerRigidbody;

   
    public GameObject fireWorks;
    public GameObject carCamra; 
    public GameObject DestinationCamra; 
    public string Tag;
    

      /// <summary>
      /// Hidden at wake so they appear only once the tagged object arrives.
      /// </summary>
      private void Awake() {

           fireWorks.SetActive(false);
           DestinationCamra.SetActive(false);


      }

      void Start()
      {
           // Both collision and trigger handlers rely on this lookup.
           mGameManager = FindObjectOfType(typeof(GameManager)) as GameManager;

      }

    void OnCollisionEnter(Collision col)
    { 
         if (col.gameObject.CompareTag(Tag))
         {
                Debug.Log("inside the CollsionEnter" + col.gameObject.name);
                mGameManager.levelComplete();
          }
             
    }
    
    private void gameComplete()
    {
          mGameManager.levelComplete();

    }
    private void showFireWorks()
    {
        
         // the destination camra will shwo the fire works
         DestinationCamra.SetActive(true);
         carCamra.SetActive(false);
         fireWorks.SetActive(true);
         mGameManager.playLevelCompleteSounds();

     }
    
    private void stopTheTruck()
    {
        // Kinematic makes the body ignore forces, halting the vehicle.
        playerRigidbody.isKinematic  = true;
     }

    private void OnTriggerEnter(Collider col)
    {
         if (col.gameObject.CompareTag(Tag))
         {
               Debug.Log("inside the triggerEnter" + col.gameObject.name);
               showFireWorks();
               playerRigidbody = col.gameObject.transform.GetComponent<Rigidbody>();
               // Invoke finds methods by name string, so renaming stopTheTruck or gameComplete
               // breaks these delayed calls.
               Invoke("stopTheTruck" , 1.0f);
               Invoke("gameComplete", 7.0f);

          }

          

      }

    
    
}
