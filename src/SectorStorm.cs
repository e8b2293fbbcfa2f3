/// <summary>
/// A storm over a sector. Bow shots and fireballs hurt it; it ends when its live runs out, and the
/// view then plays its death (StormViewAnimation reads live 3 down to 0).
/// </summary>
public class SectorStorm {
	private const int liveMax = 3;

	private Sector sector;

	public bool isStorm { get; private set; }
	public int live { get; private set; }

	public SectorStorm(Sector sector) {
		this.sector = sector;
	}

	public void Setup(lSector loadedSector) {
		isStorm = loadedSector.isStorm;
		live = loadedSector.stormLive;
	}

	/// <summary>
	/// A new storm at full live, shown with its opening.
	/// </summary>
	public void StartStorm() {
		isStorm = true;
		live = liveMax;
		sector.view.ShowStorm();
	}

	public void Hurt() {
		if (!isStorm) {
			return;
		}
		live--;
		if (live <= 0) {
			live = 0;
			isStorm = false;
			LevelManager.Instance.ProcessAction(LevelTargetActions.StormDestroyed);
		}
	}
}
