/// <summary>
/// Base of the dialog scripts that show a walker the dialog speaks of: when fewer than count of
/// that kind live on the map, the missing ones are created (on the given ring or as near to it as
/// there is room); then the map opens on one of them. Running it again creates nothing more while
/// enough of them live, so a dialog played twice or a level's Fix does not double them. A count of
/// 0 only shows one that is already there, or just opens the map.
/// </summary>
public class IMessageScriptShowEnemy : IMessageScriptMap {
	private EnemyKinds kind;
	private int ring;
	private int count;

	public IMessageScriptShowEnemy(EnemyKinds kind, int ring, int count) {
		this.kind = kind;
		this.ring = ring;
		this.count = count;
	}

	public override void Do() {
		for (int i = GetEnemies(kind).Count; i < count; i++) {
			if (!CreateEnemy(kind, ring)) {
				break;
			}
		}
		Enemy enemy = GetEnemy(kind);
		ShowSector(enemy != null ? enemy.walker.sector : null);
	}
}
