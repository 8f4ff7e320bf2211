/*
 * Draws a frameWidth by frameHeight rectangular outline from four LineRenderers, once in Start.
 * Each line runs along the centre of its edge strip, inset by half the thickness, so the outer
 * side of each stroke lies on the frame size. Stroke width is frameThickness times lossyScale.x.
 * The fields are read only in Start, so changing them later does not redraw the frame.
 */
using UnityEngine;

public class UIFrame : MonoBehaviour {
	public float frameWidth;
	public float frameHeight;
	public float frameThickness;

	public Color frameColor;

	public LineRenderer leftLine;
	public LineRenderer topLine;
	public LineRenderer rightLine;
	public LineRenderer bottomLine;

	// Use this for initialization
	void Start () {
		float halfThickness = frameThickness/2;
		float halfWidth = frameWidth/2;
		float halfHeight = frameHeight/2;
		
		leftLine.SetVertexCount( 2);
		// The left line spans the full height. Example: width 100 and thickness 4 put it at x -48.
		leftLine.SetPositions( new Vector3[]
		                       { 
				new Vector3( -halfWidth + halfThickness, -halfHeight, 0),
				new Vector3( - halfWidth + halfThickness, halfHeight, 0),
			});
		leftLine.SetWidth( frameThickness * transform.lossyScale.x, frameThickness * transform.lossyScale.x);
		leftLine.SetColors( frameColor, frameColor);

		rightLine.SetVertexCount( 2);
		rightLine.SetPositions( new Vector3[]
		                        { 
				new Vector3( halfWidth - halfThickness, -halfHeight, 0),
				new Vector3( halfWidth - halfThickness, halfHeight, 0),
			});
		rightLine.SetWidth( frameThickness * transform.lossyScale.x, frameThickness* transform.lossyScale.x);
		rightLine.SetColors( frameColor, frameColor);
		

		topLine.SetVertexCount( 2);
		// Top and bottom lines stop half a thickness short of each side, ending on the centres of
		// the vertical lines.
		topLine.SetPositions( new Vector3[]
		                      { 
				new Vector3( -halfWidth + halfThickness, halfHeight - halfThickness, 0),
				new Vector3( halfWidth - halfThickness, halfHeight - halfThickness, 0),
			});
		topLine.SetWidth(frameThickness * transform.lossyScale.x, frameThickness* transform.lossyScale.x);
		topLine.SetColors( frameColor, frameColor);

		bottomLine.SetVertexCount( 2);
		bottomLine.SetPositions( new Vector3[]
		                         { 
				new Vector3( -halfWidth + halfThickness, -halfHeight + halfThickness, 0),
				new Vector3( halfWidth - halfThickness, -halfHeight + halfThickness, 0),
			});
		bottomLine.SetWidth(frameThickness * transform.lossyScale.x, frameThickness* transform.lossyScale.x);
		bottomLine.SetColors( frameColor, frameColor);

	}
	
    // Update is called once per frame
    void Update () {
    }
}
