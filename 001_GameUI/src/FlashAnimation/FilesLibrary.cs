/*
 * Contract for testing whether a named file exists and opening it as a Stream.
 */
using System.IO;

namespace FlashAnimation
{
	public interface FilesLibrary
	{
		bool exists(string filename);
		
		Stream get(string filename);
	}
}
