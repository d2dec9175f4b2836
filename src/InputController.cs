using PubSubSystem;
using UnityEngine;

public class InputController : MonoBehaviour
{
    /// <summary>
    /// A single message instance is reused for every Escape press.
    /// </summary>
    OpenMenu openMenuMessage;

    private bool canOpenMenu = true;

    private void Awake()
    {
        openMenuMessage = OpenMenu.Create(false);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && canOpenMenu)
        {
            PubSub.Publish(openMenuMessage);
        }
    }

    // Wrap the value since it is used only in the MainMenu scene.
    public void SetCanOpenMenu(bool value)
    {
        // The stored value is the inverse of the argument, so passing true blocks the menu.
        canOpenMenu = !value;
    }
}
