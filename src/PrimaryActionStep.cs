/*
 * Holds a step's name, effect path and a comma-separated list of start percents. AddPercent
 * returns that list with a new entry appended, without storing it.
 */
using UnityEngine;

public class PrimaryActionStep : MonoBehaviour {
	public string stepName = string.Empty;
	public string startPercent = string.Empty;
	public string effectPath = string.Empty;
	
	
	public string AddPercent(string percent){
		if(string.IsNullOrEmpty(percent)){
			return this.startPercent;
		}
		// Duplicates are found by exact match among the comma-split entries: "10,50" with "50"
		// comes back unchanged.
		if(this.startPercent != null && System.Array.IndexOf(this.startPercent.Split(','), percent) >= 0){
			return this.startPercent;
		}
		return this.startPercent+","+percent;
	}
	
	public void ClearData(){
		this.stepName = string.Empty;
		this.effectPath = string.Empty;
		// After this, AddPercent("30") returns ",30" and AddPercent("") returns null.
		this.startPercent = null;
	}
}
