using UnityEngine;

public class PozadinaParalax : MonoBehaviour 
{
    public Transform Igrac;
    // Set by PomerajBrusa while the hero is dead, cleared on revival.
    public bool smrtutoku;
	void Start () 
    {
        
	}
	
	/// <summary>
	/// Background follows at 0.7 of the player's x, clamped to ±52, moving at most 0.25 units per
	/// frame.
	/// </summary>
	void Update () 
    {
        if (Prati.ziiivje)
        {
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, new Vector3(Mathf.Clamp(Igrac.position.x * 0.7f, -52.0f, 52.0f),transform.position.y,transform.position.z),0.25f);
       
        }
	}
}
