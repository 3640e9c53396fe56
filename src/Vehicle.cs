using UnityEngine;

[System.Serializable]
public class Vehicle
{
    public GameObject CarObject;
    public string Name;
    public int price;
    public bool isLocked;

    /// <summary>
    /// values between 0 to 100
    /// This values only will show in the garage menu
    /// </summary>
    [UnityEngine.Header("write between 0 to 100")]
    public float speed;
    public float power;
    /// <summary>
    /// Like speed, read only by the garage menu; keep within 0 to 100.
    /// </summary>
    public float handeling;
}
