/*
 * Base store processor: LoadToStore translates an achievement kind to its code and uploads it
 * through the store service only when IsActive, which defaults to false.
 */
using UnityEngine;

public class IAchivProc
{
    protected AchivMapping mapping;


    public virtual bool IsActive()
    {
        return false;
    }

    public virtual void LoadToStore(AchivKinds achiv, System.Action OnLoad)
    {
        if (IsActive())
        {
            IStoreServices service = ServicesManager.Instance.GetManager();
            service.UploadAchive(mapping.GetCode(achiv), OnLoad);
        }
    }
}
