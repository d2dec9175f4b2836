/*
 * Opens a loaded phone app by name on the sibling UITelefono. Empty names and unmatched names do
 * nothing, and SingleOrDefault throws if two loaded apps share a name.
 */
using System.Linq;
using UnityEngine;

[RequireComponent(typeof(UITelefono))]
public class ForceAppOpening : MonoBehaviour
{
    private UITelefono telefono;

    private void Start()
    {
        telefono = GetComponent<UITelefono>();
    }

    public void ForceOpen(string appName)
    {
        if (string.IsNullOrEmpty(appName)) return;

        var app = telefono.loadedApps.SingleOrDefault(a => a.appName == appName);
        if (app != null)
        {
            app.Opening();
        }
    }
}
