using UnityEngine;

public class ShowPanels : MonoBehaviour
{
}
