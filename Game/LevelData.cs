/// <summary>
/// The data of one level. Its members are not in this part of the game.
/// </summary>
public class LevelData
{
}
