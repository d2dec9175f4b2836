/// <summary>
/// Two parameterless callbacks: step a cutscene dialog forward, and handle its end.
/// </summary>
public interface ICutsceneDialogHandler
{
  void DialogStepForward();
  void HandleCutsceneEndend();
}
