/// <summary>
/// Speed of the clock's moon animation at the end of the enemies' turn.
/// </summary>
public static class ClockViewSpeedCalc
{
    /// <summary>
    /// 1 plays the animation at its own speed.
    /// </summary>
    const float clockSpeed = 1f;

    public static float GetClockSpeed()
    {
        return clockSpeed;
    }
}
