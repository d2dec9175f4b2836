/*
 * Chooses what plays when the headphones change state, based on which character the story has
 * reached. HandleMusic reacts only to CuffieInterazione messages and gets the current character
 * from GetActorName, which reads articy quest variables. It then either publishes
 * PlayBackgroundMusic with a track index or plays or stops the Dea feedback. Taking the headphones
 * off restores the main track held by backgroundMusicHandler.
 */
using MoreMountains.Feedbacks;
using PubSubSystem;
using UnityEngine;

public class MusicaCuffieHandler : MonoBehaviour
{
    public BackgroundMusicHandler backgroundMusicHandler;
    public MMF_Player piantoDeaFeedback;
    public MMF_Player beatriceFeedback;

    private string currentActor;

    public void HandleMusic(IMessage message)
    {
        if(message is(CuffieInterazione cuffieInterazione)){
            // Looked up again on every message, because quest variables change between toggles.
            currentActor = GetActorName();
            
            if (cuffieInterazione.headphoneOn == true)
            {
                // When no actor matches, GetActorName returns an empty string and nothing happens
                // as the headphones go on.
                if (currentActor == Actors.Paolo)
                    PubSub.Publish(new PlayBackgroundMusic(){ changeMain = true, index = 3 });       
                else if (currentActor == Actors.Dea)
                {
                    piantoDeaFeedback.ResetFeedbacks();
                    piantoDeaFeedback.PlayFeedbacks();
                }
                else if (currentActor == Actors.Gio)
                    PubSub.Publish(new PlayBackgroundMusic(){ changeMain = true, index = 6 });
                else if (currentActor == Actors.Beatrice)
                {          
                    // GameObject.Find returns null when an object is missing or inactive, so both
                    // objects must be active in a loaded scene before this branch runs.
                    GameObject showMinigameTat = GameObject.Find("MinigameBeatriceTatuaggi");
                    GameObject showMinigameTatZone = GameObject.Find("BeatriceClickableZone");
                    showMinigameTat.transform.position = showMinigameTatZone.transform.position;
                    PubSub.Publish(new PlayBackgroundMusic(){ changeMain = true, index = 7 });
                }
            }
            else
            {
                // Dea has only a feedback and no track, so only that feedback stops. Every other
                // case, including no actor, republishes currentMainMusic.
                if (currentActor == Actors.Dea)
                    piantoDeaFeedback.StopFeedbacks();
                else
                    PubSub.Publish(new PlayBackgroundMusic() { changeMain = true, index = this.backgroundMusicHandler.currentMainMusic });
            }

        }
    }

    private string GetActorName()
    {
        // This stays the empty string when no condition below matches.
        string actor= string.Empty;
        // Example: QST_05 at 2 and QST_06 at 0 makes paolo true.
        bool paolo = Articy.Unity.ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Quest.QST_05_TrovaSgabuzzino", true) == 2 && Articy.Unity.ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Quest.QST_06_TrovaLaBenda", true) == 0;
        // This is true whenever QST_08 is not 2. For example, QST_07 at 0 with QST_08 at 0 still
        // selects Dea, unless Paolo matched first.
        bool dea = Articy.Unity.ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Quest.QST_07_TrovaBagnoFemminile", true) == 1
            || Articy.Unity.ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Quest.QST_08_CercaDea", true) != 2;
        bool gio = Articy.Unity.ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Quest.QST_11_TrovaAulaScienze", true) == 1;
        bool beatrice = Articy.Unity.ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Quest.QST_15_TrovaCaffetteria", true) == 1
            || Articy.Unity.ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Quest.QST_16_ParlaConBeatrice", true) != 2;

        // The checks run in the fixed order Paolo, Dea, Gio, Beatrice, and the first true one wins
        // even if later ones are also true.
        if (paolo)
            actor = Actors.Paolo;
        else if (dea)
            actor = Actors.Dea;
        else if (gio)
            actor = Actors.Gio;
        else if (beatrice)
            actor = Actors.Beatrice;

        return actor;   
    }
}
