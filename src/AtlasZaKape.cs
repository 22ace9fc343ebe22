/*
 * Chooses an atlas cell from the device's local date, maps the mesh onto it, then removes itself.
 * The date checks run top to bottom and the first match sets red and kolona; one match also sets
 * the cell size. The corner math and vertex order are the same as in the plain atlas scripts.
 */
using UnityEngine;
using System;
public class AtlasZaKape : MonoBehaviour {
	int red;
	private Vector2 uvv1;
	private Vector2 uvv2;
	private Vector2 uvv3;
	private Vector2 uvv4;
	public float Tiles = 8;
	int kolona;
	public int duzina=1;
	public int visina=1;
	
	
	
	void Start () {
		int y=DateTime.Now.Year;
		int m=DateTime.Now.Month;
		int d=DateTime.Now.Day;
		// These checks are year-specific, so they match only in the years written here; in any
		// other year, control passes to the next check.
		if(
			//THANKSGIVING
			(y==2020&&m==11&&d==26)||(y==2019&&m==11&&d==28)||(y==2018&&m==11&&d==22)||(y==2017&&m==11&&d==23)||(y==2016&&m==11&&d==24)||(y==2015&&m==11&&d==26)||(y==2014&&m==11&&d==27)){
			red=0;kolona=0;
		}
		//ST. PATRICK'S DAY
		else if( (m==3&&d==15)||(m==3&&d==16)||(m==3&&d==17)||(m==3&&d==18)||(m==3&&d==19)){
			red=2;kolona=3;
		}
		//Valentines
		else if(   (m==2&&d==13)||(m==2&&d==14)||(m==2&&d==15)){
			// This is the only branch that widens the cell to 2 by 2 tiles. With Tiles 8 the
			// rectangle runs from 0.75 to 1.0 across and 0.5 to 0.75 up.
			red=4;kolona=6;duzina=2;visina=2;
		}
		//Halloween
		else if(  (m==10&&d>27)||(m==11&&d==1)){
			red=4;kolona=3;
		}
		//FOURTH OF JULY
		else if(m==7&&d==4){
			red=2;kolona=0;
		}
		//HOLIDAYS
		else if(  (m==12&&d>23)||(m==1&&d<3)){
			red=4;kolona=0;
		}
		//EASTER DAY
		else if(  (y==2020&&m==4&&d>8&&d<15)||(y==2019&&m==4&&d>17&&d<24)||(y==2018&&((m==3&&d>28)||(m==4&&d<4)))||(y==2017&&m==4&&d>12&&d<19)||(y==2016&&m==3&&d>23&&d<30)||(y==2015&&m==4&&d<8)||(y==2014&&m==4&&d>16&&d<23)){
			red=0;kolona=3;
		}
		
		
		
		
		else{
		
		
		}
		
		
		
		// If no branch matched, red and kolona keep their default of 0, which is the same cell the
		// first branch picks.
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
		
			mesh.uv = new Vector2[] {
					uvv1,
					uvv2,
					uvv4,
					uvv3
			};
		Destroy(this);
	}
	
}
