/// <summary>
/// Finishes a running text animation at once, or replaces its text.
/// </summary>
public interface ITextAnimation
{
    void CompleteTextAnimation();
    void ChangeText(string aNewText);
}
