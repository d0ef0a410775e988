/*
 * Named kinds of URL in the LHNetwork namespace, one per purpose.
 */
namespace LHNetwork
{
	public enum UrlType
	{
		EXCEPTION_REPORT,
		GOLDPACKS,
		INIT_TRANSACTION,
		MODEL_RESPONSE,
		COMPRESSED_MODEL_RESPONSE,
		FINISH_TRANSACTION,
		FINISH_TRANSACTION_IOS,
		MINIMAL_APK_VERSION
	}
}
