/*
 * Sets the truck material's main texture on awake, choosing the texture by an index saved in
 * player preferences.
 */
using UnityEngine;

public class ChangeMaterialOfTruck : MonoBehaviour {
    public Texture[] Trucktextues;

    public Material TruckMaterial;

    private void Awake()
    {
        // With no saved key, GetInt returns 0, so the first texture is used.
        TruckMaterial.mainTexture = Trucktextues[PlayerPrefs.GetInt("SlectedWeaponIndex")];
    }

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
