/*
 * Holds an app icon's button and the notifica object that PhoneApp.Notifica shows or hides.
 */
using UnityEngine;
using UnityEngine.UI;

public class AppIcon : MonoBehaviour
{
    public Button button;
    public GameObject notifica;
}
