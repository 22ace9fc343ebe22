using UnityEngine;
using System.Collections;

/// <summary>
/// Every 5.67 s it emits one particle from par1, then one from par2 0.67 s later.
/// </summary>
public class testParticli : MonoBehaviour {
	public ParticleSystem par1,par2;
	bool moze=true;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
		// While moze is false, Update does not start another overlapping coroutine each frame.
		if (moze) {
			StartCoroutine (pusti ());
		}
	}
	IEnumerator pusti()
	{
		moze=false;
		par1.Emit(1);
		yield return new WaitForSeconds(0.67f);
		par2.Emit(1);

		yield return new WaitForSeconds(5f);
		moze = true;
	}
}
