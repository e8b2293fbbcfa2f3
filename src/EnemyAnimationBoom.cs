/// <summary>
/// Winterella's explosion on death: a Boom (detach, show, destroy after its time).
/// </summary>
public class EnemyAnimationBoom : Boom
{
}
