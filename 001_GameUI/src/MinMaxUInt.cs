using UnityEngine;
using System;

/// <summary>
/// Simple class 
/// Just put MinMaxUInt minMaxNumber = new MinMaxUInt() to use it
/// Calling minMaxNumber.Random() will produce a new number between Min and Max
/// </summary>
[System.Serializable]
public struct MinMaxUInt
{
	public MinMaxUInt( MinMaxUInt source )
	{
		  this.Min = source.Min;
		  this.Max = source.Max;
	}

	 public uint Min;
	 public uint Max;
	
	 public uint Random()
	 {
		 // Adding one makes Max inclusive for the integer overload; the casts assume both bounds
		 // fit in an int.
		 return (uint)UnityEngine.Random.Range((int)this.Min, (int)this.Max + 1);
	 }

	
	 public override string ToString()
	 {
		  return "MinMaxUInt[" + this.Min + "," + this.Max + "]";
	 }

	public bool contains(uint t)
	{
		return Min <= t && !(t > Max);
	}
}
