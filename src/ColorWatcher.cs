using UnityEngine;
using UnityEngine.UI;

public class ColorWatcher : MonoBehaviour {
	private Color lastColor; 
	private Image img;
	// Use this for initialization
	void Start () {

		img = GetComponent<Image> ();
		lastColor = img.color;
	}
	
	// Update is called once per frame
	void LateUpdate () {
		//工参如果改变的话，就重新赋值
		if (img.color != lastColor ) {
			
			lastColor = img.color;
			// A different value goes first, because an equal reassignment is skipped and would not
			// redraw.
			img.color = new Color();
			img.color = lastColor;
		}
		
	}
}
