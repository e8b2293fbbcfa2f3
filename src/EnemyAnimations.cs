/*
 * Moves an enemy across the map and plays the matching sprite animations. Three movement
 * components each slide the enemy transform toward a target in Update using Vector3.MoveTowards.
 * When the enemy arrives, Stop deactivates the component and reports to the walker's
 * EnemyActionsProcessor. EnemyAnimations is the entry point that other code calls: it pairs each
 * movement with a sprite sequence from EnemyImageAnimationController and can stop all of them at
 * once. Initialize must run before any Play, because it caches the processor and the transform.
 * The image controller chains the die, fade-out and destroy steps through completion callbacks.
 */
using UnityEngine;

/// <summary>
/// Moves the enemy toward the opponent's walker place. It can center the camera first and can
/// trigger the opponent's reflection attack. On arrival it reports FinishAttackTroll with the
/// opponent sector.
/// </summary>
public class EnemyAnimationAttackTroll : IWalkerViewAnimation 
{
	[SerializeField] Enemy enemy;

	EnemyActionsProcessor actionsProcessor;
	float speed = Settings.trollWalkSpeed;
	Transform _transform;

	Sector opponentSector;
	Vector3 targetPosition;
	bool isNeedToCallOpponentAttack;

	public override void Initialize ()
	{
		actionsProcessor = enemy.walker.actionProcessor;
		_transform = enemy.transform;
		isMove = false;
	}

	/// <summary>
	/// Update runs only while this GameObject is active, and Stop deactivates it, so the else
	/// branch only matters for an object left active without a move.
	/// </summary>
	void Update()
	{
		if (isMove) {
			ProcessMoveToCenter();
		}
		else
		{
			Stop();
		}
	}

	void ProcessMoveToCenter()
	{
		Vector3 pos = _transform.localPosition;
		Vector3 target = targetPosition;

		// The step is in units per frame: speed 2 at a 0.02 s frame moves 0.04. MoveTowards never
		// overshoots the target.
		float step = 	 Time.deltaTime * speed;

		_transform.localPosition = Vector3.MoveTowards(pos, target, step);
		if (IsReachedCenter())
		{
			Stop();
		}
	}

	bool IsReachedCenter()
	{
		// The arrival tolerance is 1 unit, so the attack ends short of the exact target, unlike
		// the 0.001 check in EnemyAnimationGoToSector.
		return Vector3.Distance(_transform.localPosition, targetPosition) < 1f;
	}

	public override void Play ()
	{
		
	}

	/// <summary>
	/// The info panel is hidden for the whole move and shown again by Stop. When centering, the
	/// move starts only when CenterMap invokes StartMove as its callback.
	/// </summary>
	public void Play(Sector sector, bool isNeedToCenterOnOpponent, bool isNeedToCallOpponentAttack)
	{
		this.isNeedToCallOpponentAttack = isNeedToCallOpponentAttack;

		enemy.view.HideInfo();

		opponentSector = sector;
		targetPosition = GetTarget(sector);

		enemy.view.Look(GetLookDir(enemy.walker.sector.view.transform.position, sector.view.transform.position));

		if (isNeedToCenterOnOpponent)
		{
			CenterAtOpponent(sector);
		}
		else
		{
			StartMove();
		}
	}

	void CenterAtOpponent(Sector sector)
	{
		ScreenManager.Instance.mapScreen.CenterMap(sector.view.GetLocalPosition(), StartMove);
	}

	void StartMove()
	{
		if (isNeedToCallOpponentAttack) {
			// The cloud sits midway between the two sectors, at the average of their local
			// positions: (0,0) and (4,2) give (2,1).
			ScreenManager.Instance.mapScreen.ShowFightCloud((opponentSector.view.GetLocalPosition() + enemy.walker.sector.view.GetLocalPosition ()) / 2, FightCloudTypes.Swords);
			opponentSector.walkPlace.walker.PlayReflectionAttackOnSector (enemy.walker.sector);
		}
		enemy.animations.PlayImageAttack();

		isMove = true;
		gameObject.SetActive(true);
	}

	Vector3 GetTarget(Sector sector)
	{
		Vector3 target = sector.view.GetParentPlaceForWalker(enemy.walker).position;
		Vector3 pos = _transform.position;

		Vector3 delta = target - pos;;

		return delta;
	}

	/// <summary>
	/// The isMove check makes ShowInfo and FinishAttackTroll run once per move. Later calls,
	/// including those from EnemyAnimations.Stop, only deactivate the object.
	/// </summary>
	public override void Stop ()
	{
		if (isMove) {
			enemy.view.ShowInfo();
			actionsProcessor.FinishAttackTroll(opponentSector);
		}

		isMove = false;
		gameObject.SetActive(false);
	}
}

/// <summary>
/// Moves toward a sector view's position and reports FinishAttackVillage on arrival. The
/// parameterless Play shows a cloud on the central sector and faces it, but it sets no target, so
/// it moves toward whatever targetPosition was last stored.
/// </summary>
public class EnemyAnimationAttackVillage : IWalkerViewAnimation 
{
	[SerializeField] Enemy enemy;

	Transform _transform;
	EnemyActionsProcessor actionsProcessor;
	float speed = Settings.trollWalkSpeed;

	Sector targetSector;
	Vector3 targetPosition;

	public override void Initialize ()
	{
		actionsProcessor = enemy.walker.actionProcessor;
		_transform = enemy.transform;
		isMove = false;
	}

	void Update()
	{
		if (isMove) {
			ProcessMove();
		}
		else
		{
			Stop();
		}
	}

	void ProcessMove()
	{
		Vector3 pos = _transform.localPosition;
		Vector3 target = targetPosition;
		
		float step = 	 Time.deltaTime * speed;

		_transform.localPosition = Vector3.MoveTowards(pos, target, step);

		if (IsReachedCenter())
		{
			Stop();
		}
	}

	bool IsReachedCenter()
	{
		return Vector3.Distance(_transform.localPosition, targetPosition) < 1f;
	}

	public override void Play ()
	{
		ScreenManager.Instance.mapScreen.ShowFightCloud(MapManager.Instance.sectorsStructure.GetCentralSector().view.GetLocalPosition(), FightCloudTypes.Swords);

		enemy.view.Look(GetLookDir( MapManager.Instance.sectorsStructure.GetCentralSector().view.GetLocalPosition()));
	
		isMove = true;
		gameObject.SetActive(true);
	}

	/// <summary>
	/// Unlike the troll attack, this path does no camera centering and no counter-attack, and the
	/// cloud is drawn on the target sector itself.
	/// </summary>
	public void Play(Sector sector)
	{
		enemy.view.HideInfo();

		ShowFightCloud(sector);

		targetSector = sector;
		targetPosition = GetTarget(sector);

		enemy.view.Look(GetLookDir(enemy.walker.sector.view.transform.position, sector.view.transform.position));

		isMove = true;
		gameObject.SetActive(true);
	}

	void ShowFightCloud(Sector sector)
	{
		Vector3 localPos = Vector3.zero;
		localPos = sector.view.GetLocalPosition();

		ScreenManager.Instance.mapScreen.ShowFightCloud(localPos, FightCloudTypes.Swords);
		
	}

	Vector3 GetTarget(Sector sector)
	{
		Vector3 target = sector.view.transform.position;
		Vector3 pos = _transform.position;

		Vector3 delta = target - pos;

		return delta;
	}

	/// <summary>
	/// Both branches deactivate the object. Only a running move notifies the processor, so repeated
	/// stops do not finish the attack twice. The info panel is not shown again here.
	/// </summary>
	public override void Stop()
	{
		if (isMove)
		{
			isMove = false;
			gameObject.SetActive(false);
			actionsProcessor.FinishAttackVillage();
		}
		else
		{
			isMove = false;
			gameObject.SetActive(false);
		}
	}
}

/// <summary>
/// Walks the enemy back to local zero of its parent. On arrival it calls PlaceToZeroPosition and
/// reports FinishGoToSectorAnimation with the stored after-attack flag.
/// </summary>
public class EnemyAnimationGoToSector : IWalkerViewAnimation 
{
	[SerializeField] Enemy enemy;

	EnemyActionsProcessor actionsProcessor;
	float speed = Settings.trollWalkSpeed;
	protected Transform _transform;

	bool isAfterAttack;

	public override void Initialize ()
	{
		actionsProcessor = enemy.walker.actionProcessor;
		_transform = enemy.transform;
		isMove = false;
	}

	void Update()
	{
		if (isMove) {
			ProcessMoveToCenter();
		}
		else
		{
			Stop();
		}
	}

	/// <summary>
	/// Fast mode multiplies the base walk speed by 10, so 2 becomes 20. Play calls this every time,
	/// so a fast speed never carries over to the next walk.
	/// </summary>
	public void SetupSpeed(bool isFast)
	{
		if (isFast) {
			speed = Settings.trollWalkSpeed * 10;
		}
		else
		{
			speed = Settings.trollWalkSpeed;
		}
	}

	void ProcessMoveToCenter()
	{
		Vector3 pos = _transform.localPosition;
		Vector3 target = Vector3.zero;

		float step = 	 Time.deltaTime * speed;

		_transform.localPosition = Vector3.MoveTowards(pos, target, step);
		if (IsReachedCenter())
		{
			Stop();
		}
	}

	bool IsReachedCenter()
	{
		return Vector3.Distance(_transform.localPosition, Vector3.zero) < 0.001f;
	}

	public override void Play ()
	{
		Play(true, false, false);
	}

	/// <summary>
	/// isAfterAttack is kept for Stop to pass to the processor. The enemy turns toward local zero
	/// only when isChangeLook is true.
	/// </summary>
	public virtual void Play (bool isChangeLook, bool isAfterAttack, bool isFast)
	{
		SetupSpeed (isFast);

		enemy.view.HideInfo ();
		
		isMove = true;
		this.isAfterAttack = isAfterAttack;

		gameObject.SetActive (true);
		if (isChangeLook) {
			enemy.view.Look (GetLookDir (_transform.localPosition));
		}
	}
	
	/// <summary>
	/// As with the other movers, ShowInfo, placement and the processor callback run only for a move
	/// that is in progress.
	/// </summary>
	public override void Stop ()
	{
		if (isMove) {
			enemy.view.ShowInfo();
			isMove = false;
			gameObject.SetActive (false);
			enemy.walker.PlaceToZeroPosition();
			actionsProcessor.FinishGoToSectorAnimation (isAfterAttack);
		}
		else
		{
			isMove = false;
			gameObject.SetActive(false);
		}
	}
}

/// <summary>
/// Entry point for an enemy's animations. Each Play pairs a sprite sequence with a mover, and Stop
/// halts every one of them.
/// </summary>
public class EnemyAnimations : MonoBehaviour 
{
	[SerializeField] EnemyAnimationGoToSector goToSector;
	[SerializeField] EnemyAnimationAttackTroll attackTroll;
	[SerializeField] EnemyAnimationAttackVillage attackVillage;
	[SerializeField] EnemyAnimationGrenade grenade;

	[SerializeField] EnemyImageAnimationController imageAnimations;

	public Enemy enemy { get; protected set; }

	public virtual void Initialize(Enemy enemy)
	{
		this.enemy = enemy;
		goToSector.Initialize();
		attackTroll.Initialize();
		attackVillage.Initialize();
		// The grenade is optional during setup and in Stop.
		if (grenade != null) {
			grenade.Initialize (enemy);
		}
		imageAnimations.Initialize();
	}

	#region Animations

	public void ThrowGrenade(Sector to)
	{
		imageAnimations.PlayRange();
		grenade.Play(to);
	}

	public virtual void PlayDie()
	{
		imageAnimations.PlayDie();
	}
	
	public void PlayWin()
	{
		SoundManager.Instance.Play(MapManager.Instance.walkersManager.GetEnemyManager().GetEnemySoundWin(enemy.properties.kind), 0.5f);
		imageAnimations.PlayWin();
	}
	
	public void PlayWinAfterAttack()
	{
		imageAnimations.PlayWinAfterAttack();
	}

	public void PlayAttackVillage(Sector sector)
	{
		imageAnimations.PlayMove();
		attackVillage.Play(sector);
	}

	public void StopAttackVillage()
	{
		attackVillage.Stop ();
	}

	public void PlayGoToSector()
	{
		PlayGoToSector (true, false);
	}

	public void PlayGoToSector(bool isChangeLook, bool isFast)
	{
		imageAnimations.PlayMove();
		goToSector.Play (isChangeLook, false, isFast);
	}

	/// <summary>
	/// Returning after an attack keeps the current facing, uses normal speed and flags
	/// isAfterAttack for the processor.
	/// </summary>
	public void PlayGoToSectorAfterAttack()
	{
		imageAnimations.PlayMove();
		goToSector.Play (false, true, false);
	}

	public void StopGoToSector()
	{
		goToSector.Stop ();
	}

	/// <summary>
	/// No sprite animation starts here. attackTroll's StartMove calls PlayImageAttack once the move
	/// begins, which may come after camera centering.
	/// </summary>
	public void PlayAttackWalker(Sector sector, bool isNeedToCenterOnOpponent, bool isNeedToCallOpponentAttack)
	{
		attackTroll.Play(sector, isNeedToCenterOnOpponent, isNeedToCallOpponentAttack);
	}

	public void StopAttackTroll()
	{
		attackTroll.Stop();
	}

	/// <summary>
	/// Every mover is stopped even if idle. Idle Stop calls only deactivate, so no Finish callback
	/// fires for a mover that was not running.
	/// </summary>
	public virtual void Stop()
	{
		StopGoToSector ();
		StopAttackVillage ();
		StopAttackTroll ();

		imageAnimations.Stop();
		if (grenade != null) {
			grenade.Stop();
		}
	}

	public void PlayImageAttack()
	{
		imageAnimations.PlayAttack ();
	}

	#endregion
}

public class EnemyImageAnimationController : MonoBehaviour 
{
	[SerializeField] WalkerImageAnimation animation;
	[SerializeField] Enemy enemy;
	[SerializeField] SmoothlyShowControl smoothlyShowControl;

	float speedVisMove = 0.06f;

	public virtual void Initialize()
	{
		smoothlyShowControl.Initialize();
	}

	/// <summary>
	/// Bees and other kinds use the same move sprites and differ only in the first argument passed
	/// to animation.Show.
	/// </summary>
	public virtual void PlayMove()
	{
		if (enemy.properties.kind == EnemyKinds.Bee) {
			PlayFly();
		}
		else
		{
			PlayGroundMove();
		}
	}

	void PlayFly()
	{
		animation.Show(1, speedVisMove, enemy.localAssets.GetMoveSprites(), null);
	}
	
	void PlayGroundMove()
	{
		animation.Show(2, speedVisMove, enemy.localAssets.GetMoveSprites(), null);
	}

	/// <summary>
	/// Set at death during the player's turn and read after the enemy is destroyed, to show that
	/// troll's actions again.
	/// </summary>
	ITroll ciller;

	public void PlayAttack()
	{
		animation.Show(1, speedVisMove, enemy.localAssets.GetMoveSprites(), null);
	}

	/// <summary>
	/// Death runs as a chain of callbacks: the die sprites play, then AfterDie fades the enemy out,
	/// then DestroyEnemy runs.
	/// </summary>
	public void PlayDie()
	{
		if (GameManager.Instance.gameState == GameStates.PlayerTurn) {
			ciller = ScreenManager.Instance.mapScreen.GetCurTroll ();
		}

		SoundManager.Instance.Play(MapManager.Instance.walkersManager.GetEnemyManager().GetEnemySoundDeath(enemy.properties.kind), 0.7f);
		animation.Show(1, 0.1f, enemy.localAssets.GetDieSprites(), () => AfterDie ());
	}

	void AfterDie()
	{
		smoothlyShowControl.Hide(() => DestroyEnemy());
	}

	/// <summary>
	/// isFinallyDead is set first. If this enemy holds the current step, its turn is finished
	/// before the enemy is removed from the walkers manager.
	/// </summary>
	void DestroyEnemy()
	{
		enemy.properties.isFinallyDead = true;

		if (enemy.walker.actionProcessor.isMyStep) {
			enemy.walker.actionProcessor.FinishTurn ();
		}

		MapManager.Instance.walkersManager.DestroyEnemy (enemy);

		if (GameManager.Instance.gameState == GameStates.PlayerTurn) {
			if (ciller != null) {
				ScreenManager.Instance.mapScreen.ShowActionsIfSelected (ciller);
			}
		}
	}

	public void PlayWin()
	{
		animation.Show(1, 0.1f, enemy.localAssets.GetWinSprites(), null);
	}

	/// <summary>
	/// When the win sprites finish, AfterAttack starts the walk back without turning and at normal
	/// speed.
	/// </summary>
	public void PlayWinAfterAttack()
	{
		animation.Show(1, 0.1f, enemy.localAssets.GetWinSprites(), () => AfterAttack());
	}

	public void PlayRange()
	{
		animation.Show(1, 0.1f, enemy.localAssets.GetRangeSprites(), null);
	}

	void AfterAttack()
	{
		enemy.animations.PlayGoToSector(false, false);
	}

	/// <summary>
	/// The view refresh puts the main sprite back in place of the last animation frame, unless the
	/// enemy is dead.
	/// </summary>
	public void Stop()
	{
		animation.Stop ();
		enemy.view.UpdateView ();
	}
}
