/*
 * Keeps a 50-slot status table; the static copy survives scene reloads. Start copies the static
 * table into the instance, and Saved copies the instance table back. Reset zeroes only the static
 * copy, so it affects the next load rather than the current one.
 */
using UnityEngine;

public class ItemStatus : MonoBehaviour {
	
	public int[] itemStatus = new int[50] ;
	static int[] StaticItemStatus = new int[50]; 
	// Use this for initialization
	void Start () {
		
		for(int i = 0 ; i < itemStatus.Length ; i++) {
			itemStatus[i] = StaticItemStatus[i]; 
		}	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// The index must be 0 to 49.
	/// </summary>
	public int GetStatus(int index) 
	{
		
		return itemStatus[index] ; 
	}
	
	public void SetStatus(int index, int status) 
	{
		
		itemStatus[index] = status ;  
	}
	
	public void Reset() {
		for(int i = 0 ; i < StaticItemStatus.Length ; i++) {
			StaticItemStatus[i] = 0; 
		}
	}

	
	public void Saved() {
			for(int i = 0 ; i < itemStatus.Length ; i++) {
			StaticItemStatus[i] = itemStatus[i]; 
			}
	}
	
}
