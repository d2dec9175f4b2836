/*
 * Drives a UI Slider from the articy SaluteMentale variables: it reads the maximum and the current
 * value once at Start, then follows later changes to the current value and to visibility through
 * articy notifications.
 */
using Articy.LanveNor;
using Articy.Unity;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Slider))]
public class ArticySaluteMentaleBar : MonoBehaviour
{
    private Slider saluteMentaleBar; //barra che esprime il valore di salute mentale
    private int saluteMentaleSogliaStress;
    void Start()
    {
        saluteMentaleBar = GetComponent<Slider>();
        InitBar();
    }

    void OnDestroy()
    {
        ArticyDatabase.DefaultGlobalVariables.Notifications.RemoveListener("SaluteMentale.Attuale", OnSaluteMentaleAttualeChanged);
        ArticyDatabase.DefaultGlobalVariables.Notifications.RemoveListener("SaluteMentale.Visibile", OnSaluteMentaleVisibileChanged);
    }

    void InitBar()
    {
        saluteMentaleSogliaStress = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("SaluteMentale.SogliaStress", true);
        saluteMentaleBar.maxValue = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("SaluteMentale.Massima", true);
        // maxValue is set before value because a Slider clamps value to its range; with Massima
        // 100 and Attuale 80 this order keeps 80 instead of clamping it to the default maximum of
        // 1.
        saluteMentaleBar.value = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("SaluteMentale.Attuale", true);

        ArticyDatabase.DefaultGlobalVariables.Notifications.AddListener("SaluteMentale.Attuale", OnSaluteMentaleAttualeChanged);
        ArticyDatabase.DefaultGlobalVariables.Notifications.AddListener("SaluteMentale.Visibile", OnSaluteMentaleVisibileChanged);
    }

    void OnSaluteMentaleAttualeChanged(string aVariable, object aValue)
    {
        // The notification must carry a boxed int; any other type makes this cast throw
        // InvalidCastException.
        saluteMentaleBar.value = (int)aValue;
    }

    void OnSaluteMentaleVisibileChanged(string aVariable, object aValue)
    {
        saluteMentaleBar.gameObject.SetActive((bool)aValue);
    }
}
