/*
 * Shows or hides the assigned menu panel by setting its active state.
 */
using UnityEngine;

public class ShowPanels : MonoBehaviour
{
    public GameObject menuPanel;

    public void ShowMenu(){
        menuPanel.SetActive(true);
    }

    public void HideMenu(){
        menuPanel.SetActive(false);
    }
}
