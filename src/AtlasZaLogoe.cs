/*
 * Maps this object's four-vertex mesh onto the atlas cell set in the inspector by kolona, red,
 * duzina and visina, using Tiles cells per side. It then removes the script, so the UVs are
 * written only once.
 */
using UnityEngine;

public class AtlasZaLogoe : MonoBehaviour {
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
		
			// The corner order pairs with the mesh's vertex order; the array length must equal the
			// vertex count.
			mesh.uv = new Vector2[] {
					uvv1,
					uvv2,
					uvv4,
					uvv3
			};
		Destroy(this);
	}
	
}
