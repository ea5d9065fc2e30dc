/// <summary>
/// The data of one level.
/// </summary>
public class LevelData
{
}
