/*
 * Stores a chain of cubic Bezier curves as one flat control-point array, with one continuity mode
 * per anchor, and keeps the handles consistent as points are moved, added, deleted or reversed.
 * Each edit marks the cached distance tables dirty, and the arc-length queries rebuild them on
 * first use: 32 world-space samples per curve, per-curve lengths and running totals. Position and
 * direction at a travelled distance come from a binary search over those tables, wrapping when the
 * path loops. Random start offsets and sums of sines give a follower a bobbing, weaving deviation
 * around the path. Gizmos draw the curve, its drop lines to the ground and, when enabled, one
 * sample deviated path.
 */
using UnityEngine;
using System;

public class BirdsWaypoints : MonoBehaviour {

	[SerializeField]
	private Vector3[] points;

	[SerializeField]
	private BezierControlPointMode[] modes;

	[SerializeField]
	private bool loop;

	/// <summary>
	/// Starts true so the first distance query builds the tables.
	/// </summary>
	private bool m_dirtyDistances = true;
	/// <summary>
	/// Running total of curve lengths; curve lengths 5 and 3 give [5, 8].
	/// </summary>
	private float[] m_absoluteDistances;
	private float[] m_relativeDistances;
	private SampledCurve[] m_sampledCurves;

	public bool Loop {
		get {
			return loop;
		}
		set {

			// With a delta of zero, SetControlPoint leaves the handles in place but snaps the last
			// anchor onto point 0 and reapplies the mode there.
			loop = value;
			if (value == true) {
				modes[modes.Length - 1] = modes[0];
				SetControlPoint(0, points[0]);
			}
		}
	}

	public int ControlPointCount {
		get {
			return points.Length;
		}
	}

	public Vector3 GetControlPoint (int index) {
		return points[index];
	}

	public void SetControlPoint (int index, Vector3 point) {
		m_dirtyDistances = true;
		// Moving an anchor carries both of its handles by the same delta, so the local shape
		// around it is kept.
		if (index % 3 == 0) {
			Vector3 delta = point - points[index];
			// In a loop the first and last anchors are one point, so moving either moves both,
			// plus handle 1 and the handle at Length-2.
			if (loop) {
				if (index == 0) {
					points[1] += delta;
					points[points.Length - 2] += delta;
					points[points.Length - 1] = point;
				} else if (index == points.Length - 1) {
					points[0] = point;
					points[1] += delta;
					points[index - 1] += delta;
				} else {
					points[index - 1] += delta;
					points[index + 1] += delta;
				}
			}
			else {
				if (index > 0) {
					points[index - 1] += delta;
				}
				if (index + 1 < points.Length) {
					points[index + 1] += delta;
				}
			}
		}
		points[index] = point;
		// Runs after the move so the opposite handle is rebuilt from the new positions.
		EnforceMode(index);
	}

	public BezierControlPointMode GetControlPointMode (int index) {
		return modes[(index + 1) / 3];
	}

	public void SetControlPointMode (int index, BezierControlPointMode mode) {
		m_dirtyDistances = true;
		int modeIndex = (index + 1) / 3;
		modes[modeIndex] = mode;
		// A loop shares one mode between its first and last anchor, so writing either end writes
		// both.
		if (loop) {
			if (modeIndex == 0) {
				modes[modes.Length - 1] = mode;
			}
			else if (modeIndex == modes.Length - 1) {
				modes[0] = mode;
			}
		}
		EnforceMode(index);
	}
	
	/// <summary>
	/// Rewrites the handle opposite the edited one; Free modes and the two ends of an open path are
	/// left alone.
	/// </summary>
	private void EnforceMode (int index) {
		int modeIndex = (index + 1) / 3;
		BezierControlPointMode mode = modes[modeIndex];
		if (mode == BezierControlPointMode.Free ||
			!loop && (modeIndex == 0 || modeIndex == modes.Length - 1)) {
			return;
		}

		int middleIndex = modeIndex * 3;
		int fixedIndex, enforcedIndex;
		// Editing the anchor itself counts as this side, so the preceding handle stays fixed and
		// the following one is rewritten; out-of-range indices wrap across the loop seam.
		if (index <= middleIndex) {
			fixedIndex = middleIndex - 1;
			if (fixedIndex < 0) {
				fixedIndex = points.Length - 2;
			}
			enforcedIndex = middleIndex + 1;
			if (enforcedIndex >= points.Length) {
				enforcedIndex = 1;
			}
		}
		else {
			fixedIndex = middleIndex + 1;
			if (fixedIndex >= points.Length) {
				fixedIndex = 1;
			}
			enforcedIndex = middleIndex - 1;
			if (enforcedIndex < 0) {
				enforcedIndex = points.Length - 2;
			}
		}

		Vector3 middle = points[middleIndex];
		Vector3 enforcedTangent = middle - points[fixedIndex];
		// Mirrored reflects the fixed handle through the anchor; Aligned keeps that direction but
		// the enforced handle's own length. For example, with anchor 3 and edited index 2,
		// Mirrored sets points[4] to 2·points[3] − points[2].
		if (mode == BezierControlPointMode.Aligned) {
			enforcedTangent = enforcedTangent.normalized * Vector3.Distance(middle, points[enforcedIndex]);
		}
		points[enforcedIndex] = middle + enforcedTangent;
	}

	public int CurveCount {
		get {
			// Seven points give (7−1)/3 = 2 curves.
			return (points.Length - 1) / 3;
		}
	}

	public Vector3 GetPoint (float t) {
		int i;
		// Without this branch, t = 1 would select curve index CurveCount, which reads past the
		// array.
		if (t >= 1f) {
			t = 1f;
			i = points.Length - 4;
		}
		else {
			// Maps t across all curves: t = 0.6 with 2 curves gives 1.2, so curve 1 at local t
			// 0.2, starting at point 3.
			t = Mathf.Clamp01(t) * CurveCount;
			i = (int)t;
			t -= i;
			i *= 3;
		}
		return transform.TransformPoint(Bezier.GetPoint(points[i], points[i + 1], points[i + 2], points[i + 3], t));
	}
	
	public Vector3 GetVelocity (float t) {
		int i;
		if (t >= 1f) {
			t = 1f;
			i = points.Length - 4;
		}
		else {
			t = Mathf.Clamp01(t) * CurveCount;
			i = (int)t;
			t -= i;
			i *= 3;
		}
		// Subtracting the transform position leaves only rotation and scale applied to the
		// derivative, so the result is a direction, not a place.
		return transform.TransformPoint(Bezier.GetFirstDerivative(points[i], points[i + 1], points[i + 2], points[i + 3], t)) - transform.position;
	}

	public Vector3 GetDirection (float t) {
		return GetVelocity(t).normalized;
	}
	
	public void AddPoint (int index) {

		// Any negative index appends at the end.
		m_dirtyDistances = true;

		if (index < 0) {
			// default to end
			index = points.Length-1;
		}

		// get the middle point and the middle point index with the provided point index
		index = ((((index + 1) / 3) * 3));

		// means we just keep adding to the end of the list
		if (index == points.Length - 1) {

			// Appending extends the path 2 world units along the end tangent; the new first handle
			// mirrors the old last handle through the old end anchor.
			int lastCurve = CurveCount - 1;
			Vector3 point = getVelocityOnCurve(lastCurve, 1f).normalized;
			Vector3 position = getPositionOnCurve(lastCurve, 1f) + (point * 2f);
			
			Array.Resize(ref points, points.Length + 3);
			points[points.Length - 3] = points[points.Length - 4] * 2f - points[points.Length - 5];
			
			// The new end handle sits 1 world unit back along the tangent; both are converted to
			// local space to match the stored points.
			points[points.Length - 2] = (transform.InverseTransformPoint(position - point) );
			points[points.Length - 1] = ( transform.InverseTransformPoint(position) );

			Array.Resize(ref modes, modes.Length + 1);
			modes[modes.Length - 1] = modes[modes.Length - 2];
			// Points.Length-4 is the old end anchor, now interior, so its copied mode is applied
			// across it.
			EnforceMode(points.Length - 4);

			// A loop keeps the appended end welded to the start.
			if (loop) {
				this.points[points.Length - 1] = this.points[0];
				modes[modes.Length - 1] = modes[0];
				EnforceMode(0);
			}

		}
		else {
			// Index is an anchor multiple 3k here, so curve is k. A new anchor is placed at that
			// curve's midpoint, with handles 3 world units either side, and the points after
			// index+1 shift by three; for example, 7 points and index 0 become 10, with the new
			// points at 2 to 4.
			int curve = ((index + 1) / 3);
			Vector3 position = getPositionOnCurve(curve, 0.5f);
			Vector3 tangent = getVelocityOnCurve(curve, 0.5f).normalized * 3f;

			Vector3[] points = new Vector3[this.points.Length + 3];
			BezierControlPointMode[] modes = new BezierControlPointMode[this.modes.Length + 1];

			Array.Copy(this.points, 0, points, 0, index + 2);
			Array.Copy(this.modes, 0, modes, 0, curve + 1);
			
			points[index + 2] = transform.InverseTransformPoint(position - tangent);
			points[index + 3] = transform.InverseTransformPoint(position);
			points[index + 4] = transform.InverseTransformPoint(position + tangent);
			Array.Copy(this.points, index + 2, points, index + 5, this.points.Length - (index + 2));

			modes[curve + 1] = BezierControlPointMode.Mirrored;
			Array.Copy(this.modes, curve + 1, modes, curve + 2, this.modes.Length - (curve + 1));
			
			this.points = points;
			this.modes = modes;
		}
	}

	public void DeletePoint(int index) {

		// ignore invalid
		if (index < 0) {
			return;
		}

		// don't delete if its only the start and the end left
		if (modes.Length <= 2) {
			return;
		}

		m_dirtyDistances = true;

		// delete the first point
		if (index == 0) {
			
			// Drops points 0 to 2, so the old anchor 3 becomes the start.
			Vector3[] newpoints = new Vector3[points.Length - 3];
			Array.Copy(points, 3, newpoints, 0, points.Length - 3);

			BezierControlPointMode[] newmodes = new BezierControlPointMode[modes.Length - 1];
			Array.Copy(modes, 1, newmodes, 0, modes.Length - 1);

			this.modes = newmodes;
			this.points = newpoints;
			
			// Re-welds the loop end to the new start anchor.
			if (loop) {
				SetControlPoint(0, this.points[0]);
			}
		}

		// delete the last point
		else if (index == points.Length - 1) {
			
			Array.Resize(ref points, points.Length - 3);
			Array.Resize(ref modes, modes.Length - 1);
			
			if (loop) {
				SetControlPoint(0, this.points[0]);
			}
		}

		// delete anywhere in the middle of the curves
		else {

			Vector3[] newpoints = new Vector3[points.Length - 3];
			// Removes the handle, anchor, handle group centred on index, which assumes index is an
			// anchor.
			Array.Copy(points, 0, newpoints, 0, index-1);
			Array.Copy(points, index + 2, newpoints, index - 1, newpoints.Length - (index - 1));

			BezierControlPointMode[] newmodes = new BezierControlPointMode[modes.Length - 1];
			int curve = ( (index + 1) / 3 );
			Array.Copy(modes, 0, newmodes, 0, curve);
			Array.Copy(modes, curve + 1, newmodes, curve, newmodes.Length - curve);
			
			this.points = newpoints;
			this.modes = newmodes;

			// Reapplies the move and mode rules to the point that now sits at the removed
			// position.
			SetControlPoint(index, this.points[index]);
		}
	}

	public void Reset () {

		m_dirtyDistances = true;
		
		// One straight curve along local x, with both anchors mirrored.
		points = new Vector3[] {
			new Vector3(1f, 0f, 0f),
			new Vector3(2f, 0f, 0f),
			new Vector3(3f, 0f, 0f),
			new Vector3(4f, 0f, 0f)
		};
		modes = new BezierControlPointMode[] {
			BezierControlPointMode.Mirrored,
			BezierControlPointMode.Mirrored
		};
	}

	/// <summary>
	/// Reverse the order of all the bezier curve control points
	/// </summary>
	public void reverse() {

		m_dirtyDistances = true;

		Array.Reverse(points);
		// Reversing both arrays keeps each mode with its anchor, since anchor k moves to the
		// mirrored slot in both.
		Array.Reverse(modes);
	}

	/** START OF DISTANCE PARSING **/

	[SerializeField]
	public float initialDeviation;

	/// <summary>
	/// Scales only the x and z parts of the random initial offset.
	/// </summary>
	[SerializeField]
	public float initialDeviationHorizontalMultiplier = 1;

	[SerializeField]
	public float verticalOscillationRadius;

	[SerializeField]
	public float verticalOscillationLength;

	[SerializeField]
	public float horizontalOscillationRadius;

	[SerializeField]
	public float horizontalOscillationLength;

	private bool m_showDebug;

	public Vector3 debug_initialDeviation;
	public float debug_verticalOscillationPhase;
	public float debug_horizontalOscillationPhase;

	private float[] absoluteDistances {
		get {
			if (m_dirtyDistances) {
				buildDistances();
			}
			return m_absoluteDistances;
		}
	}

	private float[] relativeDistances
	{
		get
		{
			if (m_dirtyDistances) {
				buildDistances();
			}
			return m_relativeDistances;
		}
	}

	private SampledCurve[] sampledCurves {
		get {
			// Also rebuilds if the sample array has never been built.
			if (m_dirtyDistances || m_sampledCurves == null) {
				buildDistances();
			}
			return m_sampledCurves;
		}
	}
	
	/// <summary>
	/// Build up our total path distances
	/// </summary>
	private void buildDistances() {

		int n = CurveCount;

		m_absoluteDistances = new float[n];
		m_relativeDistances = new float[n];
		m_sampledCurves = new SampledCurve[n];

		float totalAbsolute = 0;

        for (int i = 0; i < n; i++) {
			SampledCurve discreteCurve = sampleCurve(i);
			m_sampledCurves[i] = discreteCurve;
			// The last cumulative sample is that curve's full length.
			float curveTotal = discreteCurve.distances[discreteCurve.distances.Length-1];
			m_relativeDistances[i] = curveTotal;
			totalAbsolute += curveTotal;
			m_absoluteDistances[i] = totalAbsolute;
        }

		m_dirtyDistances = false;
	}

	private class SampledCurve {

		public float[] distances;
		public Vector3[] positions;
		public Vector3[] directions;

		public SampledCurve() {
		}

		public int findIndexAtDistance(float distance) {

			// BinarySearch returns the complement of the insertion point on a miss, and
			// Abs(result) − 1 recovers it; distances [0, 2, 5] searched for 3 give 2, the first
			// larger sample.
			int index = Array.BinarySearch(distances, distance);
			if (index < 0) {
				index = Mathf.Abs(index)-1;   
			}

			return Mathf.Min(index, distances.Length - 1);
		}

		public void getPositionAndDirectionAtDistance(float distance, out Vector3 position, out Vector3 direction) {


			// find the closest index to our distance
			int afterIndex = findIndexAtDistance(distance);

			// A distance at or below the first sample gives afterIndex 0, so both indices match
			// and the first sample is returned as is.
			int beforeIndex = Mathf.Max(0, afterIndex - 1);

			Vector3 beforePosition = positions[beforeIndex];
			Vector3 beforeDirection = directions[beforeIndex];
			float beforeDistance = distances[beforeIndex];

			// if we are on the first element, just return those values
			if (afterIndex == beforeIndex) {
				position = beforePosition;
				direction = beforeDirection;
			}

			// otherwise lets interpolate those down to the element we're at
			else {

				Vector3 afterPosition = positions[afterIndex];
				Vector3 afterDirection = directions[afterIndex];
				float afterDistance = distances[afterIndex];

				// Between samples at 2 and 5, a distance of 3 gives a ratio of 1/3.
				float ratio = (distance - beforeDistance) / (afterDistance - beforeDistance);

				position = Vector3.Lerp(beforePosition, afterPosition, ratio);
				direction = Vector3.Slerp(beforeDirection, afterDirection, ratio).normalized;
			}
		}
	}

	private int findCurveAtDistance(float distance) {
		// Finds the first curve whose running total reaches the distance; totals [5, 8] and
		// distance 6 give curve 1.
		int curve = Array.BinarySearch(absoluteDistances, distance);
		if (curve < 0) {
			curve = Mathf.Abs(curve) - 1;
		}

		return Mathf.Min(curve, absoluteDistances.Length - 1);
	}

	public void getPositionAndDirectionAtDistance(float distance, out Vector3 position, out Vector3 direction) {

		distance = Mathf.Max(0, distance);
		// Looping wraps the distance, so a total of 8 and a distance of 10 give 2; an open path
		// clamps to the range 0 to total.
		if (Loop) {
			distance = distance % getTotalDistance();
		}
		else {
			distance = Mathf.Min(getTotalDistance(), Mathf.Max(0, distance));
		}
		
		// find the curve we are on with our distance
		int curve = findCurveAtDistance(distance);

		// get the appropriate previous last distance
		float relativeDistance = curve == 0 ? distance : distance - absoluteDistances[curve - 1];

		SampledCurve discreteCurve = sampledCurves[curve];

		discreteCurve.getPositionAndDirectionAtDistance(relativeDistance, out position, out direction);
	}
	
	/// <summary>
	/// This is how we sample the points, currently at 32 resolution across each curve.
	/// </summary>
	private SampledCurve sampleCurve(int curve) {

		SampledCurve discreteCurve = new SampledCurve();
		discreteCurve.distances = new float[32];
		discreteCurve.directions = new Vector3[32];
		discreteCurve.positions = new Vector3[32];

		float total = 0;

		// Thirty-two samples at t = k/31 reach t ≈ 1 at the last step; the first step adds zero
		// length because both positions are equal.
		const float increRes = 0.032258064f; // 1 / 31
		float t = 0;

		// start at t=0
		int i = 0;
		Vector3 curPos = getPositionOnCurve(curve, t), nextPos = curPos;

		// get the samples
		for (i = 0; i < 32; i++) {
			nextPos = getPositionOnCurve(curve, t);
			total += (nextPos - curPos).magnitude;
			curPos = nextPos;
			discreteCurve.distances[i] = total;
			discreteCurve.positions[i] = nextPos;
			discreteCurve.directions[i] = getVelocityOnCurve(curve, t).normalized;
			t += increRes;
		}

		return discreteCurve;
	}

	/// <summary>
	/// get a position on a curve in the world space
	/// </summary>
	public Vector3 getPositionOnCurve(int curve, float t) {

		// Out-of-range curve indices and t values are clamped rather than rejected.
		curve = Mathf.Min( CurveCount - 1, Mathf.Max( 0, curve ));
		t = Mathf.Clamp01(t);

		int cs = (curve * 3);
		return transform.TransformPoint(Bezier.GetPoint(points[cs], points[cs + 1], points[cs + 2], points[cs + 3], t));
	}

	/// <summary>
	/// get the velocity on a specific curve in world space. This is used for the 
	/// discrete curve sampling as well
	/// </summary>
	public Vector3 getVelocityOnCurve(int curve, float t) {

		curve = Mathf.Min( CurveCount - 1, Mathf.Max( 0, curve ));
		t = Mathf.Clamp01(t);

		int i = (curve * 3);
		return transform.TransformPoint(Bezier.GetFirstDerivative(points[i], points[i + 1], points[i + 2], points[i + 3], t)) - transform.position;
	}

	/// <summary>
	/// Return the total path distance
	/// </summary>
	public float getTotalDistance(){
		// The last running total is the length of the whole path.
		return absoluteDistances[absoluteDistances.Length-1];
	}

	/** END OF DISTANCE PARSING **/
	
	void OnDrawGizmos() {
	}

	void OnDrawGizmosSelected() {

		// draw the curves
		Gizmos.color = Color.green;

		int n = CurveCount;
        for (int i = 0; i < n; i++) {
			drawInterpolatedBezier(i);
        }

		// show the path in a gray, as a 2d representation
		Gizmos.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		for (int i = 0; i < n; i++) {
			drawInterpolatedBezierPath(i);
		}

		// draw the end
		Gizmos.color = Color.red;
		// Marks the path end with a sphere of radius 5.
		Gizmos.DrawWireSphere(getPositionOnCurve(n-1, 1), 5);


		/** Attempt to show what it looks like with the debug waypoints as well **/

		if (showDebug) {
			drawInterpolatedDebugWaypoints();
		}
	}

	private void drawInterpolatedDebugWaypoints(){

		Gizmos.color = Color.red;

		const int num = 512;
		// Walks the whole path in 512 equal distance steps, drawing a line between each deviated
		// position and the next.
		float increment = getTotalDistance() / num;
		float d = 0;

		Vector3 dir;
		Vector3 lastPos;
		getPositionAndDirectionAtDistance(d, out lastPos, out dir);
		lastPos += debug_initialDeviation + combineBothDeviations(dir, calculateHorizontalDeviation(d, debug_verticalOscillationPhase), calculateVerticalDeviation(d, debug_horizontalOscillationPhase));

		for (int i = 0; i < num; i++) {

			d += increment;

			Vector3 pos;
			getPositionAndDirectionAtDistance(d, out pos, out dir);
			pos += debug_initialDeviation + combineBothDeviations(dir, calculateHorizontalDeviation(d, debug_verticalOscillationPhase), calculateVerticalDeviation(d, debug_horizontalOscillationPhase));

			// draw a line between them
			Gizmos.DrawLine(lastPos, pos);
			lastPos = pos;
		}
	}

	/// <summary>
	/// Helper to show what the actual bezier is drawing out
	/// </summary>
	private void drawInterpolatedBezier(int curve){

		const int num = 32;
		float increment = 1.0f / num;
		float t = 0;

		Vector3 c0 = getPositionOnCurve(curve, t), c1;

		for (int i = 0; i < num; i++) {

			t += increment;

			c1 = getPositionOnCurve(curve, t);

			Gizmos.DrawLine(c0, c1);

			c0 = c1;
		}
	}
	
	/// <summary>
	/// Helper to show what the actual bezier is drawing out, in a 2d representation
	/// </summary>
	private void drawInterpolatedBezierPath(int curve){

		const int num = 32;
		float increment = 1.0f / num;
		float t = 0;

		Vector3 c0 = getPositionOnCurve(curve, t), c1;

		for (int i = 0; i < num; i++) {
			
			t += increment;

			c1 = getPositionOnCurve(curve, t);

			// draw the path on the ground
			Gizmos.DrawLine(c0, new Vector3( c0.x, 0, c0.z));

			c0 = c1;
		}
	}

	public bool showDebug {
		set {
			// New random debug values are drawn only when this switches from off to on.
			if (m_showDebug != value) {
				m_showDebug = value;
				if (m_showDebug == true) {
					initializeDebug();
				}
			}
		}
		get {
			return m_showDebug;
		}
	}
	private void initializeDebug() {
		debug_initialDeviation = getInitialDeviation();
		// Random phase in the range 0 to the oscillation length.
		debug_verticalOscillationPhase = UnityEngine.Random.Range(0, verticalOscillationLength);
		debug_horizontalOscillationPhase = UnityEngine.Random.Range(0, horizontalOscillationLength);
	}


	public Vector3 getInitialDeviation() {
		// A random point in a sphere of radius initialDeviation, with x and z scaled by the
		// horizontal multiplier.
		Vector3 o = UnityEngine.Random.insideUnitSphere * initialDeviation;
		o.x *= initialDeviationHorizontalMultiplier;
		o.z *= initialDeviationHorizontalMultiplier;
		return o;
	}

	/// <summary>
	/// Given distance and offset, find our offset on the vertical axis
	/// </summary>
	public float calculateVerticalDeviation(float distance, float offset) {
		// One oscillation length of distance advances the first sine by one radian. Four terms
		// each in the range −1 to 1, times 0.25, keep the result within
		// ±verticalOscillationRadius.
		float offsetMult = offset + distance / verticalOscillationLength;
		return ((
			Mathf.Sin( offsetMult ) +
			Mathf.Sin( offsetMult * .5f ) +
			Mathf.Sin( offsetMult * .3f ) -
			Mathf.Cos( offsetMult * .11f )
			) *.25f) * verticalOscillationRadius;
	}

	/// <summary>
	/// Given distance and offset, find our offset on the horizontal axis
	/// </summary>
	public float calculateHorizontalDeviation(float distance, float offset){
		// Same bound as the vertical case, here within ±horizontalOscillationRadius.
		float offsetMult = offset + distance / horizontalOscillationLength;
		return ((
			Mathf.Cos( offsetMult ) +
			Mathf.Sin( offsetMult * .51f) +
			Mathf.Sin( offsetMult * .29f) -
			Mathf.Cos( offsetMult * .09f)
			)*.25f) * horizontalOscillationRadius;
	}

	/// <summary>
	/// Given a specific distance and offset, combine our vertical and horizontal rotation together
	/// </summary>
	public Vector3 combineBothDeviations( Vector3 direction, float horizontal, float vertical ){

		// combine the vertical and horizontal axis correctly to bob and weave the 3d plane
		Vector3 horiz = Vector3.Cross(direction, Vector3.up).normalized * horizontal;
		// The horizontal part lies on the level axis perpendicular to travel, while vertical is
		// added along world up; a direction parallel to up gives no horizontal offset.
		horiz.y += vertical;
		return horiz;
	}
}
