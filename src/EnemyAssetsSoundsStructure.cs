/// <summary>
/// Value type bundling one enemy kind's death, eat, move and win sounds, built once per kind.
/// </summary>
public struct EnemyAssetsSoundsStructure
{
	public Sounds death;

	public Sounds eat;

	public Sounds move;

	public Sounds win;

	public EnemyAssetsSoundsStructure(Sounds death, Sounds eat, Sounds move, Sounds win)
	{
		this.death = death;
		this.eat = eat;
		this.move = move;
		this.win = win;
	}
}
