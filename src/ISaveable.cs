/// <summary>
/// OnSave returns an IData and OnLoad takes an IData back.
/// </summary>
public interface ISaveable
{
    IData OnSave();
    void OnLoad(IData data);
}
