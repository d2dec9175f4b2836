/// <summary>
/// Marker for the data objects saved and loaded through DataSerializer by ISaveable components.
/// </summary>
public interface IData
{
}
