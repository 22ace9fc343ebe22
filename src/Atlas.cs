/*
 * Maps this object's four-vertex mesh onto one rectangle of a texture atlas cut into Tiles cells
 * per side, then removes the script. With Tiles 8, kolona 2 and red 1, the corners span 0.25 to
 * 0.375 across and 0.125 to 0.25 up.
 */
using UnityEngine;

public class Atlas : MonoBehaviour {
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
		
			// The corner order must match the mesh's vertex order, and the array needs one entry
			// per vertex.
			mesh.uv = new Vector2[] {
					uvv1,
					uvv2,
					uvv4,
					uvv3
			};
		Destroy(this);
	}
	
}
