/*
 * Base for room components: stores the owning building passed to Initialize, which subclasses
 * read, and a news flag that Reset clears.
 */
using UnityEngine;

public abstract class IBuildingRoom : MonoBehaviour {

    protected Building building;

    public bool isNews = false;

    public virtual void Initialize(Building building)
    {
		this.building = building;
    }

    public bool IsNews()
    {
        return this.isNews;
    }

    public virtual void ProcessLevelChange()
    {
        
    }

    public virtual void Reset()
    {
        this.isNews = false;
    }
}
