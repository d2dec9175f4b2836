/*
 * Shows or hides this object's sprite every frame according to the ShowMeIf script of its
 * DisplayCondition entry, so story variable changes take effect on the next frame.
 */
using Articy.LanveNor;
using Articy.Unity;
using UnityEngine;




[AttachBehaviourByTemplate("DisplayCondition")]
public class SceneImageElement : MonoBehaviour
{
    private DisplayCondition imageObject;
    private SpriteRenderer spriteRenderer;

    // Start is called before the first frame update
    void Start()
    {
        imageObject = GetComponent<ArticyReference>().GetObject<DisplayCondition>();
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        spriteRenderer.enabled = imageObject.Template.DisplayCondition.ShowMeIf.CallScript();
    }
}
