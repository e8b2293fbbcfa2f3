/*
 * Animates a troll's melee lunge at a target sector. Play(Sector) records the target, turns the
 * view toward it, shows a fight cloud and starts moving. Update steps the view by trollWalkSpeed
 * times frame time until it is within minDistance, and Stop then tells the view that the attack
 * finished.
 */
using UnityEngine;

public class TrollWalkerViewAnimationAttackEnemy : IWalkerViewAnimation
{
    protected TrollWalkerView trollView;

    protected Transform _transform;
    protected Sector trollSector;
    protected Vector3 targetPosition;
    protected FightCloudTypes fightCloudType;
    protected Sector eSector;
    protected float minDistance = 1;

    public virtual void Initialize(TrollWalkerView trollView)
    {
        this.trollView = trollView;
        _transform = trollView.GetComponent<Transform>();
        isMove = false;
        fightCloudType = FightCloudTypes.Swords;
    }

    void Update()
    {
        // When the view is not moving, Stop only hides the object again.
        if (isMove)
        {
            ProcessMoveToCenter();
        }
        else
        {
            Stop();
        }
    }

    void ProcessMoveToCenter()
    {
        Vector3 origin = _transform.localPosition;
        Vector3 destination = targetPosition;
        float step = Time.deltaTime * Settings.trollWalkSpeed;

        _transform.localPosition = Vector3.MoveTowards(origin, destination, step);

        if (IsReachedCenter())
        {
            Stop();
        }
    }

    protected virtual bool IsReachedCenter()
    {
        return Vector3.Distance(_transform.localPosition, targetPosition) < minDistance;
    }

    /// <summary>
    /// Reuses the target and the distance from the last Play(Sector) call.
    /// </summary>
    public override void Play()
    {
        isMove = true;
        trollView.LookDir(GetLookDir(_transform.localPosition));
        gameObject.SetActive(true);
    }

    public void Play(Sector sector)
    {
        eSector = sector;
        SelectMinDistance(sector);
        trollView.GetAnimations().PlayWiggle(GetLookDir(_transform.localPosition));
        // The view faces the target using the world positions of both sectors.
        trollView.LookDir(GetLookDir(trollView.sector.view.transform.position, sector.view.transform.position));
        ShowFightCloud(sector);
        trollSector = sector;
        targetPosition = GetTarget(sector);
        isMove = true;
        gameObject.SetActive(true);
    }

    protected virtual void SelectMinDistance(Sector sector)
    {
        // A target that cannot move is approached to 0.5 instead of 1.
        if (sector.walkPlace.walker.IsCanMove())
            minDistance = 1;
        else
            minDistance = 0.5f;
    }

    protected virtual void ShowFightCloud(Sector sector)
    {
        Vector3 localPos = Vector3.zero;
        // The cloud sits halfway between the sectors when the target can move, so (0,0) and (2,0)
        // give (1,0). Otherwise it sits on the target.
        if (sector.walkPlace.walker.IsCanMove())
            localPos = (sector.view.GetLocalPosition() + trollView.sector.view.GetLocalPosition()) / 2;
        else
            localPos = sector.view.GetLocalPosition();
        ScreenManager.Instance.mapScreen.ShowFightCloud(localPos, fightCloudType);
    }

    Vector3 GetTarget(Sector sector)
    {
        Vector3 pos1 = sector.view.transform.position;
        Vector3 pos2 = trollView.sector.view.transform.position;
        // The target is the enemy sector's offset from the troll's sector in world space, applied
        // as the view's local position.
        Vector3 returnedValue = pos1 - pos2;

        return returnedValue;
    }

    public override void Stop()
    {
        // FinishAttackEnemy fires only for a running animation, so it is reported once per Play.
        if (isMove)
        {
            isMove = false;
            trollView.FinishAttackEnemy(trollSector);
        }
        isMove = false;
        gameObject.SetActive(false);
    }

    protected TrollWalkerView GetWalker()
    {
        return trollView;
    }
}
