/*
 * Downloads the game's texts in compressed form and rebuilds the shared text table from them. The
 * data is decompressed with QuickLZ and deserialized, the table is cleared, and each entry is
 * stored by id and checked for balanced delimiters.
 */
using Model;

namespace ClientConnection
{
public class MessageCompressedTexts : MessageQuery<CompressedTextsRequest,CompressedTextsResponse>
{
    public MessageCompressedTexts():base(EnumTypes.EMessageCode.CompressedTextsRequest,EnumTypes.EMessageCode.CompressedTextsResponse)
    {
        m_data = new CompressedTextsRequest ();
    }
    
    protected override void HandleExpectedResponse( CompressedTextsResponse msg )
    {
        ObjectDumper.log(msg);

        byte[] data = QuickLZ.decompress(msg.data);
        TextsResponse texts = Serialization.Deserialize<TextsResponse>(data);
        // Cleared before refilling, so texts missing from the reply disappear. If the reply's
        // array is null, the table is left empty.
        Model.Common.Texts.Clear();
        if(texts.texts != null)
        {
            for(int i=0;i<texts.texts.Length;i++)
            {
                TextsResponse.Text item = texts.texts[i];
                // Assigning through the indexer means that a duplicate id keeps the value that
                // comes last.
                Model.Common.Texts[item.id] = item.value;

				// Check if translations are correct and balanced
				checkTextCorrectness(item.id, item.value);
            }
        }
    }

	/// <summary>
	/// Only the net count is compared, not the order. For example, "{0}" gives 0 and passes, "{0"
	/// gives 1 and warns, and "}{" also gives 0 and passes. The check only logs a warning; the text
	/// is stored either way.
	/// </summary>
	private void checkTextCorrectness(string id, string text)
	{
		int braces = 0;
		int brackets = 0;
		for (int i = 0; i < text.Length; i++) {
			if(text[i] == '{')
			{ braces++; }
			if( text[i] == '}')
			{ braces--; }
			if(text[i] == '<')
			{ brackets++; }
			if( text[i] == '>')
			{ brackets--; }
		}
		if( braces != 0)
		{
			Log.Warning("Invalid braces count in translations.xml, id: " + id);
		}
		if (brackets != 0) {
			Log.Warning("Invalid bracket count in translations.xml, id: " + id);
		}
	}
}
}
