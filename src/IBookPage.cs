/*
 * A base for book pages that the recipe dialog can redraw, show and close.
 */
using UnityEngine;

public abstract class IBookPage : MonoBehaviour {

	public abstract void UpdateView();
	public abstract void Show();
	public abstract void Close();
}
