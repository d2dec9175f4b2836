/// <summary>
/// Static string constants defining all location names used throughout the game.
/// These identifiers are used to navigate between different story scenes and locations.
/// </summary>
public static class NomiLocation
{
    /// <summary>
    /// Fields are static but not readonly, so any code can reassign them; DataManager.Update
    /// compares scene names against StartScreen.
    /// </summary>
    public static string StartScreen = "Loc_StartScreen";
    public static string StanzaAndreaGiorno = "Loc_StanzaAndreaGiorno";
    public static string EsternoScuola = "Loc_EsternoScuolaNEW";
    public static string Corridoio = "Loc_Corridoio";
    /// <summary>
    /// Values must match scene and articy object names exactly, spelling included.
    /// </summary>
    public static string Segreteria = "Loc_Segreteria";
    public static string BagnoFemminile = "Loc_BagnoFemminile";
    public static string AulaScienze = "Loc_AulaScienze";
    public static string Caffetteria = "Loc_Caffetteria";
    public static string Palestra = "Loc_Palestra";
    public static string Sgabuzzino = "Loc_Sgabuzzino";
    public static string StanzaAndreaNotte = "Loc_StanzaAndreaNotte";
}
