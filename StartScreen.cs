/*
 * Draws the start screen: a full-screen background, a start button that loads MainLevel, three
 * instruction labels along the bottom, and a cursor texture drawn at the mouse in place of the
 * hidden system cursor.
 */
using UnityEngine;

[System.Serializable]
public enum theLevels {
	StartMenu,
	MainLevel,
	Platformer,
	FinalLevel
}

[System.Serializable]
public class StartScreen : MonoBehaviour {
	public string instructionsA = "WASD and arrow keys to move \nand strafe\nMouse to Look and Turn\nSpacebar to jump";
	public string instructionsB = "'i' to view Inventory\nEscape to pause and\nBring up main menu";
	public string instructionsC = "Gear:\nUse number pad '0'\nto cycle through\nweapon and flashlight ";
	public Texture background;
	public GUIStyle newStyle;
	public GUIStyle newStyle1;
	public Texture pointer;
	public Color cursorColor = Color.green;
	
	
	public void Start () {
		Screen.showCursor=false;
	}
	
	public void OnGUI () {
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),background);
		// The 180-wide button starts 85 left of center, so on a 1024-wide screen it spans x 427 to
		// 607, with its top 175 below the middle.
		if(GUI.Button(new Rect(((Screen.width/2)-85),(Screen.height/2)+175,180,65),"",newStyle1)) {
			Application.LoadLevel("MainLevel");
		}

		GUI.Label(new Rect(50,Screen.height-100,400,300),instructionsA,newStyle);
		GUI.Label(new Rect(380,Screen.height-100,400,300),instructionsB,newStyle);
		GUI.Label(new Rect(710,Screen.height-100,400,300),instructionsC,newStyle);
		
		GUI.color=cursorColor;
			Vector2 mouse = Event.current.mousePosition;
			GUI.Label(new Rect(mouse.x,mouse.y,32,32),pointer);
			
	}
}
