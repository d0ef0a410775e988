/*
 * Tells the server that an offer pack with the given id was shown as an offer; the okay reply
 * needs no handling.
 */
using ProtoBuf;
using Model;


namespace ClientConnection
{

	public class MessageOfferpackOffered : MessageQuery<OfferpackOffered, OkayResponse>
	{
		public MessageOfferpackOffered(int offerpackId)
			: base(EnumTypes.EMessageCode.OfferpackOffered, EnumTypes.EMessageCode.OkayResponse)
		{
			m_data = new OfferpackOffered();
			m_data.offerpackId = offerpackId;
			return;
		}
			 
		override protected void HandleExpectedResponse(OkayResponse msg)
		{
		}

	}
}
