/*
 * Messages that ask UITelefono to open or close the phone, or one named app. Each Create call
 * builds a new instance with an optional completion callback.
 */
using PubSubSystem;
using UnityEngine.Events;

[System.Serializable]
public class OpenTelephoneUI : IMessage
{
    public bool opening;
    public UnityAction callback;

    public static OpenTelephoneUI Create (bool opening, UnityAction callback = null)
    {
        return new OpenTelephoneUI() {  opening = opening, callback = callback };
    }
}

[System.Serializable]
public class OpenTelephoneAppUI : IMessage
{
    public bool opening;
    public string appName;
    public UnityAction callback;

    /// <summary>
    /// The empty default name means OpenSpecificApp opens no app.
    /// </summary>
    public static OpenTelephoneAppUI Create(bool opening, string appName = "", UnityAction callback = null)
    {
        return new OpenTelephoneAppUI() { opening = opening, appName = appName, callback = callback };
    }
}
