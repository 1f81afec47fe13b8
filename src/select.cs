/*
 * Lets the player select troops by dragging a box or clicking with the left mouse button, tinting
 * selected troops green and released ones blue. Update tracks the press, drag and release of the
 * button. While dragging it builds one rect for hit testing and one for drawing, and OnGUI draws
 * the box while drawRect is set. Holding left ctrl adds to the selection instead of replacing it.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class select : MonoBehaviour {

	public List <Transform> selectables;
	private List <Transform> selected = new List<Transform>();
	public List<Vector3> positionsOnScreen;
	private Rect selectionRect;
	private float rayDistance = 100f;
	private Vector2 originalPos;
	private Vector2 finalPos;
	
	private Rect displayRect;
	private bool drawRect = false;
	private RaycastHit hit;
	private Ray ray;
	public Texture2D texture;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			originalPos.x = Input.mousePosition.x;           
			originalPos.y = Input.mousePosition.y;                                                              
		}		
		else if (Input.GetMouseButton(0))
		{
			finalPos.x = Input.mousePosition.x;
			finalPos.y = Input.mousePosition.y;
			selectionRect = new Rect(Mathf.Min(originalPos.x, finalPos.x), Mathf.Min(originalPos.y, finalPos.y), Mathf.Abs(originalPos.x - finalPos.x), Mathf.Abs(originalPos.y - finalPos.y));
			// The y values are flipped because GUI space starts at the top-left while mouse space
			// starts at the bottom-left; with Screen.height 600 and y of 100 and 300, the box
			// starts at 300 and is 200 tall.
			displayRect = new Rect(Mathf.Min(originalPos.x, finalPos.x), Mathf.Min(Screen.height - originalPos.y, Screen.height - finalPos.y), Mathf.Abs(originalPos.x - finalPos.x), Mathf.Abs(Screen.height - originalPos.y - (Screen.height - finalPos.y)));
			drawRect = true;
		}
		else if(Input.GetMouseButtonUp(0))
		{
			// Without ctrl, earlier troops turn blue again and the list is emptied before the box
			// test.
			if(selected.Count > 0 && !Input.GetKey("left ctrl")){
				 foreach(Transform troop in selected)
				{
					troop.renderer.material.color = Color.blue;
				}
				selected.Clear();
			}
			
			foreach (Transform troop in selectables)
			{
				// WorldToScreenPoint gives bottom-left pixels, the same space as selectionRect.
				if (selectionRect.Contains(camera.WorldToScreenPoint(troop.position)))
				{
					selected.Add(troop);
					troop.renderer.material.color = Color.green;	
				}
			}
			// A click that hits a "troop" within rayDistance clears the selection without ctrl, so
			// only the clicked troop stays selected.
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			//Check if the ray hits any collider + must have troop tag
			if(Physics.Raycast(ray, out hit, this.rayDistance) && hit.transform.tag == "troop")
			{
				//if not holding ctrl, clear selected
				if(!Input.GetKey("left ctrl")){
					foreach(Transform troop in selected)
					{
						troop.renderer.material.color = Color.blue;
					}
					selected.Clear();
				}
				//add to selected
				selected.Add(hit.transform);
				hit.transform.renderer.material.color = Color.green;
			}
			drawRect = false;
		} 
		
	}
	
	//Content to be drawn onto GUI
	private void DrawQuad(Rect position, Color color){
		texture.Apply();
		// This sets the shared box style, and the 6-pixel border keeps the texture edges from
		// stretching as the box grows.
		GUI.skin.box.normal.background = texture;
		GUI.skin.box.border = new RectOffset(6,6,6,6);
		GUI.Box(position, GUIContent.none);
	}
	
	//Displays Selection Window 
	private void OnGUI(){
		if(drawRect)
		{
			DrawQuad(displayRect, Color.red);
		}
	}
}
