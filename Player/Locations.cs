using System.Reflection;
using Articy.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The location scenes the start knows: one for each name of NomiLocation but the start screen. A
/// location scene holds its ArticyLocation, pointing at the articy location of the same technical
/// name, and the GameLocation that starts the location's opening dialogue.
/// </summary>
public static partial class Program
{
    static partial void RegisterLocations()
    {
        foreach (FieldInfo field in typeof(NomiLocation).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            string name = (string)field.GetValue(null);
            if (name != NomiLocation.StartScreen)
            {
                SceneManager.RegisterScene(name, () => BuildLocation(name));
            }
        }
    }

    /// <summary>Builds a location scene's objects.</summary>
    private static void BuildLocation(string name)
    {
        GameObject location = new GameObject(name);
        ArticyLocation articyLocation = location.AddComponent<ArticyLocation>();
        articyLocation.location.SetObject(ArticyDatabase.GetObject(name));
        location.AddComponent<GameLocation>();
    }
}
