/*
 * Wraps a sibling TrollWalkerBuilder to make walker views, and passes view updates and animation
 * closing to every serialized walker. Initialize must run before CreateWalkerView, since it
 * fetches the builder with GetComponent.
 */
using UnityEngine;

public class TrollWalkersManager : MonoBehaviour 
{
	private TrollWalkerBuilder builder;
	[SerializeField]
	private TrollWalker[] walkers;

    public TrollWalkersManager()
    {
        
    }

	public void Initialize()
	{
		this.builder = GetComponent<TrollWalkerBuilder>();
		this.builder.Initialize();
	}

	public TrollWalkerView CreateWalkerView()
	{
		return this.builder.CreateWalkerView();
	}

	public void FinishAnimations()
	{
		
	}

	public void UpdateView()
	{
		for(int i = 0; i < this.walkers.Length; i++)
		{
			this.walkers[i].UpdateView();
		}
	}
	public void CloseAnimations()
	{
		for (int i = 0; i < this.walkers.Length; i++)
			this.walkers[i].GetView().CloseAnimations();
	}
}
