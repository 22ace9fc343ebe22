using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Lights its children one at a time, forward and then back, at 0.06 s per step. It expects at
/// least one child.
/// </summary>
public class TrepkanjeHealth : MonoBehaviour {
	
	
	void OnEnable()
	{
		// Unity stops the coroutine when the object is disabled, but not when only this component is;
		// the old blink is stopped here, so enabling it again restarts one blink from the first child.
		StopAllCoroutines();
		StartCoroutine(Trepkaj());
	}
	
	
	IEnumerator Trepkaj()
	{
		while(true)
		{
			for(int i=0; i<gameObject.transform.childCount; i++)
			{
				if(i!=0)
				{
					gameObject.transform.GetChild(i-1).gameObject.SetActive(false);
				}
				
				gameObject.transform.GetChild(i).gameObject.SetActive(true);	
				yield return new WaitForSeconds(0.06f);
			}
			

			// The backward pass leaves child 0 lit, and it stays lit into the next forward pass.
			gameObject.transform.GetChild(gameObject.transform.childCount-1).gameObject.SetActive(false);		
			for(int i=gameObject.transform.childCount-1; i>0; i--)
			{

				gameObject.transform.GetChild(i).gameObject.SetActive(false);	
				gameObject.transform.GetChild(i-1).gameObject.SetActive(true);
				yield return new WaitForSeconds(0.06f);
			}		
		}
		
	}
}
