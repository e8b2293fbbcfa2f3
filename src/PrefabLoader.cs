/*
 * Static Resources helpers: GetPrefab returns a new instance, GetSprite returns the loaded sprite
 * itself, and ClearMemory unloads unused assets and forces garbage collection.
 */
using UnityEngine;

public class PrefabLoader : MonoBehaviour
{
	public static GameObject GetPrefab(string path ) 
	{
		Object go = Resources.Load(path, typeof(GameObject));
		GameObject ret = Instantiate(go) as GameObject;
		go = null;
		return ret; 
	} 

	public static Sprite GetSprite(string path)  
	{
		return  Resources.Load<Sprite>(path); 
	}
	
	public static void ClearMemory()
	{
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
	}
}
