using UnityEngine;

/// <summary>
/// On the health HUD: shows the health that PomerajBrusa sends on every hit, heal, death and
/// revival, in this object's TextMesh.
/// </summary>
public class MenjanjeHealthHud : MonoBehaviour {

	void PromeniHealth(int health)
	{
		gameObject.GetComponent<TextMesh>().text = health.ToString();
	}
}
