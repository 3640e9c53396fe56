using UnityEngine;

public class trailerAttached : MonoBehaviour
{
    public bool attached;
    public RCC_Camera mCamera;
    public float height;
    public float distance;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    
    /// <summary>
    /// Overwrites the chase camera's third-person values; nothing here restores the previous ones.
    /// </summary>
    public void setCamera()
    {
        mCamera.TPSHeight = height;
        mCamera.TPSDistance = distance;
    }
}
