/*
 * Draws a two-point line from this object to the object tagged Launcher. It adds the LineRenderer
 * in Start and moves both ends every frame, so the line follows the moving hook and launcher.
 */
using UnityEngine;

public class GrappleLine : MonoBehaviour {

public Material material; 
GameObject player;

public Color c1 = Color.yellow ;
public Color c2 = Color.red ; 
	// Use this for initialization
	void Start () {
	
		// The field named player holds the Launcher-tagged object, which must exist before Start
		// reads its position.
		player = GameObject.FindWithTag("Launcher");
		
		
 		LineRenderer lineRenderer = gameObject.AddComponent<LineRenderer>();
         	lineRenderer.material = material;
        	lineRenderer.SetColors(c1, c2);
        	// The width is a fixed 0.05 at both ends, and the colour blends from c1 at this end to
        	// c2 at the launcher.
        	lineRenderer.SetWidth(0.05f, 0.05f);
        	lineRenderer.SetVertexCount(2);
			lineRenderer.SetPosition(0, transform.position);
			lineRenderer.SetPosition(1, player.transform.position);
	
	}
	
	// Update is called once per frame
	void Update () { 

	
		LineRenderer lineRenderer = gameObject.GetComponent<LineRenderer>();
		lineRenderer.SetPosition(0, transform.position);
		lineRenderer.SetPosition(1, player.transform.position);
	
	}
}
