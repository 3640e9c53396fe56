/*
 * Toggles a two-state gear display by setting the scrollbar to 0 or 1 and showing the matching
 * image; Start selects the up state.
 */
using UnityEngine;
using UnityEngine.UI;

public class gearManager : MonoBehaviour {
    public RCC_UIDashboardButton uiDashboard;
    public Scrollbar gearSlider;
    /// <summary>
    /// Needs at least two entries: index 0 shows for up, index 1 for down.
    /// </summary>
    public Image[] imagee;
private void Start()
    {
        gearUp();
    }
private void Update()
    {
        
        
    }
    public void gearUp()
    {
        gearSlider.value = 0;
        imagee[0].gameObject.SetActive(true);
        imagee[1].gameObject.SetActive(false);
    }
    public void gearDown()
    {
        gearSlider.value = 1;
        imagee[0].gameObject.SetActive(false);
        imagee[1].gameObject.SetActive(true);
    }
}
