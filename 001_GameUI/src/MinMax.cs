using UnityEngine;
using System;

/// <summary>
/// Simple class 
/// Just put MinMax minMaxNumber = new MinMax() to use it
/// Calling minMaxNumber.Random() will produce a new number between Min and Max
/// </summary>
[System.Serializable]
public struct MinMax
{
	public MinMax(float min = 0, float max = 0)
	{
		  // Max starts at min and Include widens it, so reversed arguments still give Min <= Max,
		  // e.g. (5, 2) becomes [2, 5].
		  this.Min = min;
		  this.Max = min;
		  this.Include( max );
	}


	public MinMax( MinMax source )
	{
		  this.Min = source.Min;
		  this.Max = source.Min;
		  this.Include( source.Max );
	}

	 public float Min;
	 public float Max;
	
	 public float Random()
	 {
		  return UnityEngine.Random.Range(this.Min, this.Max);
	 }


	public void Include( float value )
	{
		
		  // The else-if is sound only while Min <= Max, which the constructors establish.
		  if ( value < Min )
		  {
		   Min = value;
		  }
		  else if ( value > Max )
		  {
		   Max = value;
		  }
	}

	public float Length()
	{
		return Max - Min;
	}

	public int segment(int segmentCount, float value)
	{
		// Values outside the range clamp to the first or last segment, e.g. [0, 10] with 4
		// segments puts 11 in segment 3.
		return Mathf.Clamp( (int)( ( value - Min ) / ( ( Max - Min ) / segmentCount ) ), 0, segmentCount - 1 ); 
	}

	public float segmentBorderDistance(int segmentCount, float value)
	{
		float segmentSize = ( Max - Min ) / segmentCount;
		// Unlike segment(), this is not clamped, so outside values measure against an imaginary
		// segment beyond the range.
		int segment = (int)( ( value - Min ) / segmentSize ); 
		float relativeValue = ( value - Min - segment * segmentSize );
		// Result is the distance to the nearer border of the segment, at most half a segment size.
		if (relativeValue > (segmentSize * 0.5f)) 
		{
			relativeValue = segmentSize - relativeValue;		
		}
		return relativeValue;
	}

	/// <summary>
	/// Get current segment and its neighbor in the directions to Min or Max
	/// </summary>
	public void segmentAndNeighbor(int segmentCount, float value, out int current, out int? neighbor)
	{
		float segmentSize = ( Max - Min ) / segmentCount;
		float valueWithinSegment = ( value - Min ) / segmentSize; 

		current = (int)valueWithinSegment;
		// The fraction is taken before clamping, so a value above Max may still choose the upper
		// side.
		valueWithinSegment -= current;
		current = Mathf.Clamp(current, 0, segmentCount - 1); 

		// The lower half of a segment points to the neighbour towards Min, the upper half towards
		// Max; none past an end.
		if ( valueWithinSegment < 0.5f ) 
		{
			if ( current > 0 )
			{
				neighbor = current - 1;
			} 
			else 
			{
				neighbor = null;
			}
		} 
		else 
		{
			if ( current < segmentCount - 1 )
			{
				neighbor = current + 1;
			} 
			else 
			{
				neighbor = null;
			}
		}
	}
	
	 public override string ToString()
	 {
		  return "MinMax[" + this.Min + "," + this.Max + "]";
	 }
	
	public float Average
	{
		get 
		{
			return ( Min + Max ) / 2;
		}
	}
	
	public static void IncludeOptional(ref MinMax? range, float value)
	{
		if (range.HasValue)
		{
			MinMax newRange = range.Value;
			newRange.Include(value);
			range = newRange;
		}
		else
		{
			// The first value gives a zero-length range instead of including it in a default [0,
			// 0].
			range = new MinMax()
			{
				Min = value,
				Max = value
			};
		}
		
	}

	public float Lerp(float t)
	{
		return Mathf.Lerp( Min, Max, t );
	}

	public bool contains(float t)
	{
		return Min <= t && t <= Max;
	}

	/// <summary>
	/// The bound with the smaller absolute value
	/// </summary>
	public float absMin
	{
		get
		{
			if ( Mathf.Abs( Min ) < Mathf.Abs( Max ) )
			{
				return Min;
			} else {
				return Max;
			}
		}
	}
	
	/// <summary>
	/// The bound with the larger absolute value
	/// </summary>
	public float absMax
	{
		get
		{
			if ( Mathf.Abs( Min ) >= Mathf.Abs( Max ) )
			{
				return Min;
			} else {
				return Max;
			}
		}
	}
}
