/*
 * Each frame sets every child MeshRenderer and the first child Light to match the Disabled flag,
 * so Cannon and EndPoint switch visibility just by setting Disabled.
 */
using UnityEngine;

public class DisableAllMesh : MonoBehaviour {

	public string objectName;
	public bool Disabled; 
	Component[] renderers; 

	void Start () {
		// The renderers are collected once here, so children added later are not affected.
		renderers = GetComponentsInChildren<MeshRenderer>(); 	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Disabled) {
			foreach(MeshRenderer renderer in renderers) 
			{
				renderer.enabled = false ;    
			}
			
			if(GetComponentInChildren<Light>() != null) 
			{
				GetComponentInChildren<Light>().enabled = false ; 
			}
		}
		
		else {
			foreach(MeshRenderer renderer in renderers)
			{
				renderer.enabled = true  ; 
			}
			
			if(GetComponentInChildren<Light>() != null) 
			{
				GetComponentInChildren<Light>().enabled = true ; 
			}
			
		}
	}
}
