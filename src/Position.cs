/// <summary>
/// Three positions with explicit values 0, 1 and 2, keeping stored numbers stable.
/// </summary>
public enum Position
{
    Middle = 0,
    Bottom = 1,
    Bottom02 = 2,
}
