/*
 * Abstract base for cell controllers. It holds the cell's type, state and required find kind and
 * wires the CellPlace and CellView on the same game object. Subclasses decide the state in
 * CheckState and handle placing and removing. Every SetState redraws the view, which reads type,
 * state and requirement back from here.
 */
using UnityEngine;

public abstract class ICellController : MonoBehaviour
{
    public CellTypes cellType;
    public CellStates state;

    public FindKinds requFind { get; protected set; } //требуемый объект

	protected CellView           cellView;
    protected CellPlace          cellPlace;
    protected CellTouchController cellTouchController;
	
    /// <summary>
    /// The requirement is reset and the components wired before CheckState, since subclasses read
    /// cellPlace there.
    /// </summary>
    public virtual void Initialize()
	{
        requFind = FindKinds.None;
        InitializeCellPlace();
        InitializeCellView();
        
        CheckState();
    }
    protected void InitializeCellPlace()
    {
        cellPlace = GetComponent<CellPlace>();
        cellPlace.Initialize();
    }
    protected void InitializeCellView()
    {
        cellView = GetComponent<CellView>();
        cellView.Initialize();
    }

    public virtual void SetState(CellStates state)
    {
        this.state = state;
        // The null check lets SetState run before InitializeCellView has.
        if (cellView != null) cellView.UpdateView();
    }

    public void DestroyFind()
    {
        if(IsFree() == false)
        {
            cellPlace.DestroyFind();
            CheckState();
        }
    }
    public bool IsFree()
    {
        return cellPlace.IsFree();
    }
  
    public Find GetFind()
    {
        return cellPlace.find;
    }

    /// <summary>
    /// This overload only reads the current state; IsAvailable(Find) is the subclass rule for
    /// accepting a given find.
    /// </summary>
    public bool IsAvailable()
    {
        return state == CellStates.AVAILABLE;
    }

    public void SetRequirementFind(FindKinds kind)
    {
        requFind = kind;
        cellView.UpdateView();
    }

    public void CheckAvailability(Find f)
    {
        if(IsAvailable(f))
        {
            SetState(state = CellStates.AVAILABLE);
        }
       
    }

    public void UpdateView()
    {
        cellView.UpdateView();
    }

    public bool IsOpenedMenu()
    {
        return cellPlace != null && cellPlace.find != null && cellPlace.find.IsOpenedMenu();
    }
    public abstract void CheckState();

    public abstract void PlaceFind(Find find);
    
    public abstract void RemoveFind();

    public abstract bool IsAvailable(Find f);

    public virtual bool IsAvDropFind()
    {
        return true;
    }
}
