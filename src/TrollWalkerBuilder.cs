/*
 * Produces new walker views by cloning the serialized trollView prefab; Initialize does nothing.
 */
using UnityEngine;

public class TrollWalkerBuilder : MonoBehaviour 
{
    [SerializeField]
    private TrollWalkerView trollView;
    public TrollWalkerBuilder()
    {
        
    }
    
    public void Initialize()
    {
        
    }

    public TrollWalkerView CreateWalkerView()
    {
		TrollWalkerView view = Instantiate(trollView) as TrollWalkerView;
		return view;
    }
}
