/*
 * Assigns the same atlas-cell rectangle as the other atlas scripts, then removes itself. Only the
 * corner order differs: 1, 3, 2, 4. This suits a mesh whose vertices are laid out in that order.
 */
using UnityEngine;

public class Atlas1 : MonoBehaviour {
	public int red;
	private Vector2 uvv1;
	private Vector2 uvv2;
	private Vector2 uvv3;
	private Vector2 uvv4;
	public float Tiles = 8;
	public int kolona;
	public int duzina=1;
	public int visina=1;
	void Start () {
		uvv1.x = kolona * (1 / Tiles);
		uvv1.y = red * (1 / Tiles);
		uvv2.x = (kolona+duzina) * (1 / Tiles);
		uvv2.y = red * (1 / Tiles);
	
		uvv3.x = (kolona+duzina) * (1 / Tiles);
		uvv3.y = (red+visina) * (1 / Tiles);
	
		uvv4.x = kolona * (1 / Tiles);
		uvv4.y = (red+visina) * (1 / Tiles);
	
		
			MeshFilter meshF = (MeshFilter)gameObject.GetComponent ("MeshFilter");
			Mesh mesh = meshF.mesh;
		
			// With Tiles 8, kolona 0 and red 0, this writes (0,0), (0.125,0.125), (0.125,0),
			// (0,0.125).
			mesh.uv = new Vector2[] {
					uvv1,
					uvv3,
					uvv2,
					uvv4
			};
		Destroy(this);
	}
	
}
