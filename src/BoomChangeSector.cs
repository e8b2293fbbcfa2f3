/*
 * Explosion that rebuilds a sector: Play stores the sector and options, detaches from its parent,
 * shows the effect and starts DestroyCor. The sector view hides at once, is rebuilt after 1.5
 * seconds, and the effect destroys itself 4 seconds later.
 */
using UnityEngine;
using System.Collections;

public class BoomChangeSector : MonoBehaviour {
	[SerializeField] GameObject boom;
	Sector s;
	EnemyKinds enemy;
	bool isDeleteFindKind;
	float timeTillCnange = 1.5f;
	float timeTillDestroy = 4f;
	SurfaceTypes surface;
	
	public void Initialize()
	{

	}

	public void Play(Sector s, SurfaceTypes surface, EnemyKinds enemy, bool isDeleteFindKind)
	{
		this.s = s;
		this.surface = surface;
		this.enemy = enemy;
		this.isDeleteFindKind = isDeleteFindKind;
		transform.parent = null;
		boom.SetActive(true);
		StartCoroutine(DestroyCor());
	}

	IEnumerator DestroyCor()
	{
		s.view.smoothlyShowControl.Hide();
		yield return new WaitForSeconds(timeTillCnange);
		ChangeSector();
		yield return new WaitForSeconds(timeTillDestroy);
		Destroy(gameObject);
	}

	void ChangeSector()
	{
		// Setup runs first so the later event, enemy and find-kind changes and the redraw apply to
		// the new surface.
		s.Setup(surface);
		if (s.resource.IsMapEvent())
			s.resource.ClearEvent();
		if (enemy != EnemyKinds.None)
			MapManager.Instance.walkersManager.CreateEnemy(s, enemy);
		if (isDeleteFindKind)
			s.resource.SetFindKind(FindKinds.None);
		s.UpdateView();
		s.view.smoothlyShowControl.Show();
	}



}
