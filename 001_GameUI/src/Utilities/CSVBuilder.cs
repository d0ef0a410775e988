/*
 * Buffers lines of text and writes them to the Unity log in batches of maxLines, clearing the
 * buffer after each batch.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

namespace Utilities
{
	public class CSVBuilder
	{
		public int lines = 0;

		public StringBuilder sb = new StringBuilder();

		public int maxLines = 30;

		public void setMaxLines( int maxLines )
		{
			this.maxLines = maxLines;
		}

		public void reset()
		{
			sb.Remove( 0, sb.Length );
			lines = 0;
		}
		public void addLine( string line )
		{
			sb.AppendLine( line );
			lines++;

			// Lines left below the limit stay buffered until reset; a maxLines of 0 or less
			// flushes on every line.
			if ( lines >= maxLines )
			{
				Debug.Log( "\n" + ToString() + "\n" );
				reset();
			}
		}

		public override string ToString()
		{
			return sb.ToString();
		}
	}
}
