/*
 * Shows the time-of-day clock by loading a sprite from a Resources folder named Orologio, chosen
 * by the articy GameState.orologio string, once at Start and again on each change.
 */
using Articy.Unity;
using UnityEngine;
using UnityEngine.UI;

public class OrologioUI : MonoBehaviour
{
    public Image imgOrologio;
    // Start is called before the first frame update
    void Start()
    {
        string orologio = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<string>("GameState.orologio", true);

        SetOrologioSprite(orologio);
        ArticyDatabase.DefaultGlobalVariables.Notifications.AddListener("GameState.orologio", OnOrologioChanged);

    }

    void OnDestroy()
    {
        ArticyDatabase.DefaultGlobalVariables.Notifications.RemoveListener("GameState.orologio", OnOrologioChanged);
    }

    void OnOrologioChanged(string aVariable, object aValue)
    {
        SetOrologioSprite(aValue.ToString());
    }

    void SetOrologioSprite(string spriteName)
    {
        // Resources.Load takes names without extensions, so any .png is removed: sera.png loads
        // Orologio/sera; a missing sprite leaves the Image with a null sprite.
        Sprite sprite = Resources.Load<Sprite>(string.Format("Orologio/{0}", spriteName.Replace(".png", "")));
        imgOrologio.sprite = sprite;
    }
}
