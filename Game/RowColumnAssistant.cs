/*
 * A MonoBehaviour tied to a Match3 state, with three column and three row VertexColour references
 * and show flags. Private press and release times and three alpha values are driven from Start and
 * Update.
 */
using UnityEngine;

public class RowColumnAssistant : MonoBehaviour
{
	public Match3 mainState;

	public VertexColour col1;
	public VertexColour col2;
	public VertexColour col3;
	public VertexColour row1;
	public VertexColour row2;
	public VertexColour row3;

	
	public bool showCol;
	public bool showRow;
	
	private float mouseDown;
	private float mouseUp;
	private float mouseUp2;
	
	private float alpha;
	private float alpha2;
	private float alpha3;
	
	/// <summary>
	/// lambda starts at 0.75f, while the alpha fields start at 0.
	/// </summary>
	private float lambda = 0.75f;
	
	private bool isOutside;
	
	void Start ()
	{
	}
	
	void Update ()
	{
	}
}
